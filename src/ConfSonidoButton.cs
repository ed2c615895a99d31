using UnityEngine;
using System.Xml;
using System.IO;

public class ConfSonidoButton : MonoBehaviour {

	//Imagenes para ponerlas en el boton de sonidos
	public Sprite confMusicaBOn;
	public Sprite confMusicaBOff;
	
	// Use this for initialization
	void Start () {
			
		
	}//Final del start
	
	// Update is called once per frame
	void Update () {
		
		XmlDocument doc = new XmlDocument();
		string path = Application.persistentDataPath + "/sounds.xml";
		string textSonidos = string.Empty;
		if(File.Exists(Application.persistentDataPath + "/sounds.xml"))
		{
			//Cargar el xml
			doc.Load(path);
		
			// Coger la lista de nodos del fichero XML
			XmlNodeList soundsList = doc.GetElementsByTagName("sounds");

			// Comprobar que hay nodos
			if(soundsList.Count > 0)
			{
				XmlNodeList nodeList = soundsList[0].ChildNodes;	
			
				//Leer el texto del nodo
				textSonidos = nodeList[0].InnerText;
				
				//Referencia al sprite 
				SpriteRenderer renderer = gameObject.GetComponent<SpriteRenderer>();
				
				//Controlar el estado de los sonidos
				if(textSonidos == "On")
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
			//Para boton sonidos a Off
			writeXmlSounds("Off");

			
		}
		else
		{
			//Para boton sonidos a On
			writeXmlSounds("On");	
			

		}
		
	}//Final del onMouse down
	
	//Escrbir en el xml el boton sonidos
		
	void writeXmlSounds(string state)
	{
		XmlDocument doc = new XmlDocument();
		string path = Application.persistentDataPath + "/sounds.xml";
		
		//Crear el nodo principal
		XmlElement soundsElement = doc.CreateElement("sounds");
		soundsElement.InnerText = state;
		
		//Añadir el nodo al documento
		doc.AppendChild(soundsElement);	
		
		//Escribir el XML en el fichero
		doc.Save(path);
	}//Final de melo del write xml
}//Final de la clase
