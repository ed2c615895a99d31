using UnityEngine;
using System.Xml;
using System.IO;

public class ControlPrinOptions : MonoBehaviour {
	
	//Referencia al boton que volver atras
	public SpriteRenderer menuButton;
	public Sprite menuButtonEs;
	public Sprite menuButtonIn;
	
	//Texto del idioma
	public SpriteRenderer confIdioL;
	public Sprite confIdioLEs;
	public Sprite confIdioLIn;
	
	//Boton del idioma
	public SpriteRenderer confIdio;
	public Sprite confIdioBEs;
	public Sprite confIdioBIn;
	
	//Texto de la musica
	public SpriteRenderer confMusicaL;
	public Sprite confMusicaEs;
	public Sprite confMusicaIn;
	
	//Texto de los sonidos
	public SpriteRenderer confSonidoL;
	public Sprite confSonidoEs;
	public Sprite confSonidoIn;
	
	//Reproductor musical
	public AudioSource musica;
	
	// Use this for initialization
	void Start () {
		XmlDocument doc = new XmlDocument();
		string path = Application.persistentDataPath + "/language.xml";
		string text = string.Empty;
				
		// Only FileNotFoundException is caught. If the file is missing, text stays empty and all
		// the options images show in Spanish.
		try
		{
			//Cargar el xml
			doc.Load(path);
			
			// Coger la lista de nodos del fichero XML
			XmlNodeList languageList = doc.GetElementsByTagName("language");
	
			// Comprobar que hay nodos
			if(languageList.Count > 0)
			{
				XmlNodeList nodeList = languageList[0].ChildNodes;	
			
				//Leer el texto del nodo
				text = nodeList[0].InnerText;
			}
	
		}
		catch (FileNotFoundException)
		{
		}
		
		//Referencia al renderer del boton
		SpriteRenderer renderer = menuButton.gameObject.GetComponent<SpriteRenderer>();
		
		//Controlar para que idioma es el boton
		if(text == "En"){
			
			//Poner la imagen
			renderer.sprite = menuButtonIn;
			
			//Cambiar las otras imagenes tambien
			confIdioL.sprite = confIdioLIn;
			confIdio.sprite = confIdioBIn;
			confMusicaL.sprite = confMusicaIn;
			confSonidoL.sprite = confSonidoIn;	
		}else
		{
			//Poner la imagen
			renderer.sprite = menuButtonEs;
			
			//Cambiar las otras imagenes tambien
			confIdioL.sprite = confIdioLEs;
			confIdio.sprite = confIdioBEs;
			confMusicaL.sprite = confMusicaEs;
			confSonidoL.sprite = confSonidoEs;	
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		//Controlar para que no salga del juego y cargue el menu
		if(Input.GetKey(KeyCode.Escape))
		{
			//Cargar menu
			Application.LoadLevel("menu");
		}
		
		
		//Crear el xml de la musica si no existe
		
		XmlDocument doc = new XmlDocument();
		string path = Application.persistentDataPath + "/music.xml";
		// This runs every frame. Unlike the main menu version, LeerMusicXML here also stops the
		// music when the value is anything other than "On", so toggling the option takes effect
		// right away.
		if(!LeerMusicXML())
		{
			//Crear el nodo principal
			XmlElement musicElement = doc.CreateElement("music");
			musicElement.InnerText = "On";
			
			//Añadir el nodo al documento
			doc.AppendChild(musicElement);	
			
			//Escribir el XML en el fichero
			doc.Save(path);
		}
	
	}//Final del update
	
	bool LeerMusicXML()
	{
		XmlDocument xmlDoc = new XmlDocument();
		string path = Application.persistentDataPath + "/music.xml";
		string text = string.Empty;
		
		if(File.Exists(Application.persistentDataPath + "/music.xml"))
		{
			//Cargar el xml
			xmlDoc.Load(path);
		
			// Coger la lista de nodos del fichero XML
			XmlNodeList musicList = xmlDoc.GetElementsByTagName("music");

			// Comprobar que hay nodos
			if(musicList.Count > 0)
			{
				XmlNodeList nodeList = musicList[0].ChildNodes;	
			
				//Leer el texto del nodo
				text = nodeList[0].InnerText;
				
				if(text == "On")
				{
					musica.gameObject.SetActive(true);
					if(!musica.isPlaying)
						musica.Play();
				}else
				{
					musica.Stop();
				}
				return true;
			}
		}	
		return false;
	}//Final del leerXML Settings
}
