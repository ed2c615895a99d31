using UnityEngine;
using System.Xml;
using System.IO;

public class ControlPrinMenu : MonoBehaviour {
	
	//Referencia al boton que cambia el idioma
	public SpriteRenderer languageButton;
	public Sprite esSprite;
	public Sprite inSprite;
	public Transform playLevel;
	
	//Referencia al boton de jugar
	public SpriteRenderer playButton;
	public Sprite playButtonEs;
	public Sprite playButtonIn;
	
	//Referencia al boton de opciones
	public SpriteRenderer optionsButton;
	public Sprite optionsButtonEs;
	public Sprite optionsButtonIn;
	
	//Referencia al boton de niveles
	public SpriteRenderer levelsButton;
	public Sprite levelsButtonEs;
	public Sprite levelsButtonIn;
	
	//Referencia al boton de salir
	public SpriteRenderer menuSalir;
	public Sprite menuSalirEs;
	public Sprite menuSalirIn;
	
	//Referencia al menu
	public Transform menu;
	
	//Referencia al objeto a desactivar en el menú principal
	public Transform[] desactivar;
	
	//Reproductor musical
	public AudioSource musica;
	
	//Número de niveles
	public int scenesCont;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		//Controlar tecla de escape o menú del dispositivo
		if(Input.GetKey(KeyCode.Escape))
		{
			//Activar el menú
			menu.gameObject.SetActive(true);
		
			//Desactivar los otros objetos
			for(int i = 0; i< desactivar.Length; i++)
			{
				desactivar[i].gameObject.SetActive(false);
			}
		}
		
		//////////////// Inicializar IdiomaXML a ingles si no existe
		
		//Leer xml y escribir el lenguaje 
		
		XmlDocument doc = new XmlDocument();
		string path = Application.persistentDataPath + "/language.xml";
		// LeerLanguageXML returns true whenever the file exists, even if it has no "language"
		// element, so only a missing file is replaced with the English default.
		if(!LeerLanguageXML()) {
			//Crear el nodo principal
			XmlElement languageElement = doc.CreateElement("language");
			languageElement.InnerText = "En";
			
			//Añadir el nodo al documento
			doc.AppendChild(languageElement);	
			
			//Escribir el XML en el fichero
			doc.Save(path);
		}
		
		
		
		
		
		
		////////////// DESBLOQUEAR NIVEL DE JUEGO
		
		
		//Leer xml y escribir los niveles
		
		XmlDocument doc2 = new XmlDocument();
		string path2 = Application.persistentDataPath + "/level.xml";
		// The default file holds one child under "levels". LeerLevelsXML turns the child count
		// into the scene name, so one child means "scene01" unless scenesCont is below 1.
		if(!LeerLevelsXML()) {
			//Crear el nodo principal
			XmlElement levelXML = doc2.CreateElement("levels");
		
			//Crear el nodo del primer nivel
			XmlElement lvlElement = doc2.CreateElement("level1");
			lvlElement.InnerText = "0";//Desbloqueando el nivel 0, que el el nivel principial
			
			//Añadir el nodo al principal
			levelXML.AppendChild(lvlElement);
			
			//Añadir el nodo principal al documento
			doc2.AppendChild(levelXML);	
			
			//Escribir el XML en el fichero
			doc2.Save(path2);
		}		
		
		
		
		
		
		///////////// Comlortar el xml de la musica
		
		
		//Leer xml y escribir la musica
		
		XmlDocument doc3 = new XmlDocument();
		string path3 = Application.persistentDataPath + "/music.xml";
		// LeerMusicXML returns false when the file is missing or has no "music" element, and
		// either case overwrites the file with "On".
		if(!LeerMusicXML()) {
			//Crear el nodo principal
			XmlElement musicElement = doc3.CreateElement("music");
			musicElement.InnerText = "On";
			
			//Añadir el nodo al documento
			doc3.AppendChild(musicElement);	
			
			//Escribir el XML en el fichero
			doc3.Save(path3);
		}
		
		
		
		
		////////////// Sounds
		
		
		//Leer xml y escribir los sonidos
		
		XmlDocument doc4 = new XmlDocument();
		string path4 = Application.persistentDataPath + "/sounds.xml";
		// LeerSoundsXML only checks that a "sounds" element exists. Its value is read elsewhere,
		// for example by Comportamiento and ConfSonidoButton.
		if(!LeerSoundsXML()) {
			//Crear el nodo principal
			XmlElement soundsElement = doc4.CreateElement("sounds");
			soundsElement.InnerText = "On";
			
			//Añadir el nodo al documento
			doc4.AppendChild(soundsElement);	
			
			//Escribir el XML en el fichero
			doc4.Save(path4);
		}
		
		
		
		
	}//Final del Update
	
	bool LeerLanguageXML()
	{
		XmlDocument xmlDoc = new XmlDocument();
		string path = Application.persistentDataPath + "/language.xml";
		string textLanguage = string.Empty;
		
		if(File.Exists(Application.persistentDataPath + "/language.xml"))
		{
			//Cargar el xml
			xmlDoc.Load(path);
		
			// Coger la lista de nodos del fichero XML
			XmlNodeList languageList = xmlDoc.GetElementsByTagName("language");

			// Comprobar que hay nodos
			if(languageList.Count > 0)
			{
				// This takes the first child of the root element, which is its text node, so the
				// element must contain text. An empty <language/> has no children to index.
				XmlNodeList nodeList = languageList[0].ChildNodes;	
			
				//Leer el texto del nodo
				textLanguage = nodeList[0].InnerText;
			}
			
			//Poner el texto de cada campo
			setLanguage(textLanguage);
			return true;
		}	
		return false;
	}//Final del leerXML
	
	
	// Leer el fichero para cargar el nivel
	bool LeerLevelsXML()
	{
		XmlDocument xmlDoc = new XmlDocument();
		string path = Application.persistentDataPath + "/level.xml";
		
		if(File.Exists(Application.persistentDataPath + "/level.xml"))
		{
			//Cargar el xml
			xmlDoc.Load(path);
		
			// Coger la lista de nodos del fichero XML
			XmlNodeList levelsList = xmlDoc.GetElementsByTagName("levels");

			// Comprobar que hay nodos
			if(levelsList.Count > 0)
			{
				// The level name comes from how many child elements "levels" has, not from their
				// text. Each unlocked level is expected to add one child.
				XmlNodeList nodeList = levelsList[0].ChildNodes;
				
				// The Transform assigned to playLevel must carry a LoadLevel component.
				LoadLevel level = playLevel.GetComponent<LoadLevel>();
				//Controlar que no pueda cargar un nivel que no existe
				if(nodeList.Count < 10)
				{
					//Cargar la ultima escena que se ha desbloqueado
					if( nodeList.Count > scenesCont )
					{
						level.setLevelNameToLoad("scene0"+( nodeList.Count - 1 ) );
					}
					else
					{
						level.setLevelNameToLoad("scene0"+nodeList.Count );
					}
				}
				else
				{
					//Cargar la ultima escena que se ha desbloqueado
					if( nodeList.Count > scenesCont )
					{
						level.setLevelNameToLoad("scene"+( nodeList.Count - 1).ToString("00") );
					}
					else
					{
						level.setLevelNameToLoad("scene"+nodeList.Count );
					}
				}
				
			}
			
			
			
			return true;
		}	
		return false;
	}//Final del leer levels one time XML
	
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
				
				// Only "On" starts the music here; any other value leaves the current state
				// unchanged. Play is guarded by isPlaying because this runs every frame and
				// calling Play again would restart the track.
				if(text == "On")
				{
					musica.gameObject.SetActive(true);
					if(!musica.isPlaying)
						musica.Play();
				}
				// This returns true only when a "music" element exists, so a file without one is
				// treated as missing and overwritten by Update.
				return true;
			}
		}	
		return false;
	}//Final del leerXML Settings
	
	//Metodo para comprobar que hay xml creado
	private bool LeerSoundsXML()
	{
		XmlDocument xmlDoc = new XmlDocument();
		string path = Application.persistentDataPath + "/sounds.xml";
		
		if(File.Exists(Application.persistentDataPath + "/sounds.xml"))
		{
			//Cargar el xml
			xmlDoc.Load(path);
		
			// Coger la lista de nodos del fichero XML
			XmlNodeList soundsList = xmlDoc.GetElementsByTagName("sounds");

			// Comprobar que hay nodos
			if(soundsList.Count > 0)
			{
				return true;
			}
		}	
		return false;
	}//Final del leer sounds XML
	
	/// <summary>
	/// Any value other than "En", including an empty string, shows the Spanish sprites.
	/// </summary>
	void setLanguage(string language)
	{
		//Referencia al renderer del boton de idioma 
		SpriteRenderer rendererIdioma = languageButton.gameObject.GetComponent<SpriteRenderer>();
		
		//Controlar la imagen de idioma
		if(language == "En")
		{
			
			//Cambiar la imagen del idioma
			rendererIdioma.sprite = inSprite;
		
			//Cambiar la imagen del boton de jugar
			playButton.sprite = playButtonIn;
			
			//Cambiar la imagen del boton de opciones
			optionsButton.sprite = optionsButtonIn;
			
			//Cambiar la imagen del boton de niveles
			levelsButton.sprite = levelsButtonIn;
			
			//Cambiar la imagen del boton de salir
			menuSalir.sprite = menuSalirIn;
			
			
		}else	//Controlar la imagen de idioma
		{
			
			//Cambiar la imagen del idioma
			rendererIdioma.sprite = esSprite;
			
			//Cambiar la imagen del boton de jugar
			playButton.sprite = playButtonEs;
			
			//Cambiar la imagen del boton de opciones
			optionsButton.sprite = optionsButtonEs;
			
			//Cambiar la imagen del boton de niveles
			levelsButton.sprite = levelsButtonEs;
			
			//Cambiar la imagen del boton de salir
			menuSalir.sprite = menuSalirEs;
			
		}
	}//Final del setlanguage
}
