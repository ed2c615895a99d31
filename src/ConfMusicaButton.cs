using UnityEngine;
using System.Xml;
using System.IO;

public class ConfMusicaButton : MonoBehaviour {

	//Imagenes para ponerlas en el boton de musica
	public Sprite confMusicaBOn;
	public Sprite confMusicaBOff;
	
	// Use this for initialization
	void Start () {
			
		
	}//Final del start
	
	// Update is called once per frame
	void Update () {
		
		XmlDocument doc = new XmlDocument();
		string path = Application.persistentDataPath + "/music.xml";
		string textMusica = string.Empty;
		if(File.Exists(Application.persistentDataPath + "/music.xml"))
		{
			//Cargar el xml
			doc.Load(path);
		
			// Coger la lista de nodos del fichero XML
			XmlNodeList musicList = doc.GetElementsByTagName("music");

			// Comprobar que hay nodos
			if(musicList.Count > 0)
			{
				XmlNodeList nodeList = musicList[0].ChildNodes;	
			
				//Leer el texto del nodo
				textMusica = nodeList[0].InnerText;
				
				//Referencia al sprite 
				SpriteRenderer renderer = gameObject.GetComponent<SpriteRenderer>();
				
				//Controlar el estado de la musica
				if(textMusica == "On")
				{
				
					//Cambiar la imagen del boton
					renderer.sprite = confMusicaBOff;
					
				}else
				{
					
					//Cambiar la imagen del boton

					renderer.sprite = confMusicaBOn;

				}
				
			}
	
		}
		
	}//Final del update
	
	// Pulsar el boton
	void OnMouseDown()
	{
		
		
		//Referencia al renderer 
		SpriteRenderer renderer = gameObject.GetComponent<SpriteRenderer>();
		
		//Controlar la imagen que hay que poner con esta simple comprobacion
		if(renderer.sprite.name == "confMusicaBOff")
		{
			//Para boton musica a Off
			writeXmlMusic("Off");

			
		}
		else
		{
			//Para boton musica a On
			writeXmlMusic("On");	
			

		}
		
	}//Final del onMouse down
	
	//Escrbir en el xml el boton musica
		
	void writeXmlMusic(string state)
	{
		// The whole file is replaced with a single "music" root holding "On" or "Off".
		XmlDocument doc = new XmlDocument();
		string path = Application.persistentDataPath + "/music.xml";
		
		//Crear el nodo principal
		XmlElement musicElement = doc.CreateElement("music");
		musicElement.InnerText = state;
		
		//Añadir el nodo al documento
		doc.AppendChild(musicElement);	
		
		//Escribir el XML en el fichero
		doc.Save(path);
	}//Final de melo del write xml
}//Final de la clase
