using System;
using System.Linq;
using System.Xml;
using UnityEngine;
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
		string textLanguage = string.Empty;
		// LeerLanguageXML returns true whenever the file exists, even if it has no "language"
		// element, so only a missing file is replaced with the English default.
		if(!LeerLanguageXML()) {
			//Crear el nodo principal
			XmlElement lvlElement = doc.CreateElement("language");
			lvlElement.InnerText = "En";
			textLanguage = "En";
			
			//Añadir el nodo al documento
			doc.AppendChild(lvlElement);	
			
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
		string textMusica = string.Empty;
		// LeerMusicXML returns false when the file is missing or has no "music" element, and
		// either case overwrites the file with "On".
		if(!LeerMusicXML()) {
			//Crear el nodo principal
			XmlElement lvlElement = doc3.CreateElement("music");
			lvlElement.InnerText = "On";
			textMusica = "On";
			
			//Añadir el nodo al documento
			doc3.AppendChild(lvlElement);	
			
			//Escribir el XML en el fichero
			doc3.Save(path3);
		}
		
		
		
		
		////////////// Sounds
		
		
		//Leer xml y escribir los sonidos
		
		XmlDocument doc4 = new XmlDocument();
		string path4 = Application.persistentDataPath + "/sounds.xml";
		string textSonidos = string.Empty;
		// LeerSoundsXML only checks that a "sounds" element exists. Its value is read elsewhere,
		// for example by Comportamiento and ConfSonidoButton.
		if(!LeerSoundsXML()) {
			//Crear el nodo principal
			XmlElement lvlElement = doc4.CreateElement("sounds");
			lvlElement.InnerText = "On";
			textSonidos = "On";
			
			//Añadir el nodo al documento
			doc4.AppendChild(lvlElement);	
			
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
			XmlNodeList levelList = xmlDoc.GetElementsByTagName("music");

			// Comprobar que hay nodos
			if(levelList.Count > 0)
			{
				XmlNodeList nodeList = levelList[0].ChildNodes;	
			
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
		string text = string.Empty;
		
		if(File.Exists(Application.persistentDataPath + "/sounds.xml"))
		{
			//Cargar el xml
			xmlDoc.Load(path);
		
			// Coger la lista de nodos del fichero XML
			XmlNodeList levelList = xmlDoc.GetElementsByTagName("sounds");

			// Comprobar que hay nodos
			if(levelList.Count > 0)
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



public class Menu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}



public class cancelButton : MonoBehaviour {
	
	//Referencia transform del menú
	public Transform menu;
	
	//Referencia a los elementos a activar
	public Transform[] activar;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// This reverses ControlPrinMenu's Escape handling: it hides the menu and re-enables the
	/// objects listed in activar.
	/// </summary>
	void OnMouseDown()
	{
		//Desctivar el menu
		menu.gameObject.SetActive(false);
		
		//Recorrer la array y activar los elementos
		for(int i = 0; i<activar.Length; i++)
		{
			activar[i].gameObject.SetActive(true);
			
		}
	}//Final del OnMouseDown
}



public class fondoMenuMov : MonoBehaviour {
	
	/// <summary>
	/// The background moves back and forth between x = -11 and x = 11 at 0.3 units per second,
	/// flipping direction once it passes either edge.
	/// </summary>
	private string direction = "right";
	private float mouseDown;
	private float mouseUp;
	private bool control;
	
	//Referencia al transform a mover
	public Transform levels;
	
	//offset
	public float up;
	public float down;
	


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		//Velocidad
		float velocidad = 0.3f;
		
		//Cambiar direccion
		if(direction == "right")
		{
			//Cambiar direccion del fondo
			gameObject.transform.Translate(Vector3.right * Time.deltaTime * velocidad);
		}
		else
		{
			//Cambiar direccion del fondo
			gameObject.transform.Translate(Vector3.left * Time.deltaTime * velocidad);
		}
		
		
		//Cambiar la posicion 
		if(gameObject.transform.position.x >11)
		{
			direction = "left";
		}
		
		//Cambiar la posicion 
		if(gameObject.transform.position.x < -11)
		{
			direction = "right";
			
			
		}
		
		
		// A swipe counts only if the pointer moved more than 120 screen pixels horizontally
		// between press and release. control makes each release act only once, even though Update
		// keeps running afterwards.
		if(Mathf.Abs(mouseDown- mouseUp) > 120 && control)
		{
			// mouseDown - mouseUp is positive for a leftward swipe. It must also exceed the up
			// offset, and the list only moves up by 52 units while it is below the down limit.
			if(mouseDown- mouseUp > up && levels.position.y < down)
			{
				levels.position = new Vector2(levels.position.x,levels.position.y+ 52);
			}
			else if(mouseDown- mouseUp < 0)
			{
				// A rightward swipe moves the list back down by 52 units, but only while its y is
				// above 2. This keeps it from scrolling below its starting range.
				if( levels.position.y > 2)
				{
					levels.position= new Vector2(levels.position.x,levels.position.y-52);
				}
					
			}
		}
		
		control = false;
	}
	
	void OnMouseDown()
	{
		
		print(Input.mousePosition.x);
		mouseDown = Input.mousePosition.x;
		
		
	}
	
	void OnMouseUp()
	{
		
		print(Input.mousePosition.x);
		mouseUp = Input.mousePosition.x;
		// Update reads the gesture only once control is set, so mouseDown must already be recorded
		// by this point.
		control = true;
		
		
	}
}


public class languageButton : MonoBehaviour {

	//Imagenes para ponerlas en el boton de cambio de idioma
	public Sprite esSprite;
	public Sprite inSprite;
	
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
	
	// Use this for initialization
	void Start () {
		
		
		
	}//Final del start
	
	// Update is called once per frame
	void Update () {
	
	}
	
	// Pulsar el boton
	void OnMouseDown()
	{
		//Referencia al renderer 
		SpriteRenderer renderer = gameObject.GetComponent<SpriteRenderer>();
		
		//Controlar la imagen que hay que poner con esta simple comprobacion
		if(renderer.sprite.name == "banderaEs")
		{
			//Para idiomaXML a ingles
			writeXmlLanguage("En");
			
			//Poner la imagen del botñon a ingles
			renderer.sprite = inSprite;
			
			//Cambiar la imagen del boton de jugar
			playButton.sprite = playButtonIn;

			//Cambiar la imagen del boton de opciones
			optionsButton.sprite = optionsButtonIn;
			
			//Cambiar la imagen del boton de niveles
			levelsButton.sprite = levelsButtonIn;	
			
			
		}else
		{
			//Para idiomaXML a español
			writeXmlLanguage("Es");	
			
			//Poner la imagen del botñon a español
			renderer.sprite = esSprite;
			
			//Cambiar la imagen del boton de jugar
			playButton.sprite = playButtonEs;
			
			//Cambiar la imagen del boton de opciones
			optionsButton.sprite = optionsButtonEs;
			
			//Cambiar la imagen del boton de niveles
			levelsButton.sprite = levelsButtonEs;
		}
		
	}//Final del onMouse down
	
	//Escrbir en el xml el idioma
		
	void writeXmlLanguage(string language)
	{
		// This rewrites the whole file with a single "language" root, replacing whatever was there
		// before.
		XmlDocument doc = new XmlDocument();
		string path = Application.persistentDataPath + "/language.xml";
		
		//Crear el nodo principal
		XmlElement lvlElement = doc.CreateElement("language");
		lvlElement.InnerText = language;
		
		//Añadir el nodo al documento
		doc.AppendChild(lvlElement);	
		
		//Escribir el XML en el fichero
		doc.Save(path);
	}//Final de melo del write xml
	
}//Final de la clase



public class outButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	//Salir de la aplicación
	void OnMouseDown()
	{
		//Cerrar el juego
		Application.Quit();
		
	}//Final del onMouseDown
}



public class ConfIdiomaButton : MonoBehaviour {

	//Imagenes para ponerlas en el boton de cambio de idioma
	public Sprite confIdioBEs;
	public Sprite confIdioBIn;
	
	//Referencia al boton que volver atras
	public SpriteRenderer menuButton;
	public Sprite menuButtonEs;
	public Sprite menuButtonIn;
	
	//Referencia a el boton
	public SpriteRenderer confIdioL;
	public Sprite confIdioLEs;
	public Sprite confIdioLIn;
	
	//Referencia a el boton de musica
	public SpriteRenderer confMusicaL;
	public Sprite confMusicaEs;
	public Sprite confMusicaIn;
	
	//Referencia  a el boton
	public SpriteRenderer confSonidoL;
	public Sprite confSonidoEs;
	public Sprite confSonidoIn;
	
	
	// Use this for initialization
	void Start () {
		
	}//Final del start
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	// Pulsar el boton
	void OnMouseDown()
	{
		//Referencia al renderer 
		SpriteRenderer renderer = gameObject.GetComponent<SpriteRenderer>();
		
		//Controlar la imagen que hay que poner con esta simple comprobacion
		if(renderer.sprite.name == "confIdiomaBEs")
		{
			//Para idiomaXML a ingles
			writeXmlLanguage("En");
			
			//Poner la imagen del botñon a ingles
			renderer.sprite = confIdioBIn;
			
			//Cambiar la imagen del boton de volver
			menuButton.sprite = menuButtonIn;

			//Cambiar la imagen del texto de idioma
			confIdioL.sprite = confIdioLIn;
			
			//Cambiar la imagen del texto de musica
			confMusicaL.sprite = confMusicaIn;	
		
			confSonidoL.sprite = confSonidoIn;
			
		}else
		{
			//Para idiomaXML a español
			writeXmlLanguage("Es");	
			
			//Poner la imagen del botñon a español
			renderer.sprite = confIdioBEs;
			
			//Cambiar la imagen del boton de volver
			menuButton.sprite = menuButtonEs;
			
			//Cambiar la imagen del texto de idioma
			confIdioL.sprite = confIdioLEs;
			
			//Cambiar la imagen del texto de musica
			confMusicaL.sprite = confMusicaEs;
			
			//Cambiar la imagen del texto de sonido
			confSonidoL.sprite = confSonidoEs;
		}
		
	}//Final del onMouse down
	
	//Escrbir en el xml el idioma
		
	void writeXmlLanguage(string language)
	{
		XmlDocument doc = new XmlDocument();
		string path = Application.persistentDataPath + "/language.xml";
		
		//Crear el nodo principal
		XmlElement lvlElement = doc.CreateElement("language");
		lvlElement.InnerText = language;
		
		//Añadir el nodo al documento
		doc.AppendChild(lvlElement);	
		
		//Escribir el XML en el fichero
		doc.Save(path);
	}//Final de melo del write xml
}//Final de la clase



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
		
	void writeXmlMusic(string language)
	{
		// The whole file is replaced with a single "music" root. The parameter holds "On" or
		// "Off", whatever its name suggests.
		XmlDocument doc = new XmlDocument();
		string path = Application.persistentDataPath + "/music.xml";
		
		//Crear el nodo principal
		XmlElement lvlElement = doc.CreateElement("music");
		lvlElement.InnerText = language;
		
		//Añadir el nodo al documento
		doc.AppendChild(lvlElement);	
		
		//Escribir el XML en el fichero
		doc.Save(path);
	}//Final de melo del write xml
}//Final de la clase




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
		string textMusica = string.Empty;
		if(File.Exists(Application.persistentDataPath + "/sounds.xml"))
		{
			//Cargar el xml
			doc.Load(path);
		
			// Coger la lista de nodos del fichero XML
			XmlNodeList musicList = doc.GetElementsByTagName("sounds");

			// Comprobar que hay nodos
			if(musicList.Count > 0)
			{
				XmlNodeList nodeList = musicList[0].ChildNodes;	
			
				//Leer el texto del nodo
				textMusica = nodeList[0].InnerText;
				
				//Referencia al sprite 
				SpriteRenderer renderer = gameObject.GetComponent<SpriteRenderer>();
				
				//Controlar el estado de los sonidos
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
			//Para boton sonidos a Off
			writeXmlMusic("Off");

			
		}
		else
		{
			//Para boton sonidos a On
			writeXmlMusic("On");	
			

		}
		
	}//Final del onMouse down
	
	//Escrbir en el xml el boton sonidos
		
	void writeXmlMusic(string language)
	{
		XmlDocument doc = new XmlDocument();
		string path = Application.persistentDataPath + "/sounds.xml";
		
		//Crear el nodo principal
		XmlElement lvlElement = doc.CreateElement("sounds");
		lvlElement.InnerText = language;
		
		//Añadir el nodo al documento
		doc.AppendChild(lvlElement);	
		
		//Escribir el XML en el fichero
		doc.Save(path);
	}//Final de melo del write xml
}//Final de la clase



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
		string textMusica = string.Empty;
		// This runs every frame. Unlike the main menu version, LeerMusicXML here also stops the
		// music when the value is anything other than "On", so toggling the option takes effect
		// right away.
		if(!LeerMusicXML())
		{
			//Crear el nodo principal
			XmlElement lvlElement = doc.CreateElement("music");
			lvlElement.InnerText = "On";
			textMusica = "On";
			
			//Añadir el nodo al documento
			doc.AppendChild(lvlElement);	
			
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
			XmlNodeList levelList = xmlDoc.GetElementsByTagName("music");

			// Comprobar que hay nodos
			if(levelList.Count > 0)
			{
				XmlNodeList nodeList = levelList[0].ChildNodes;	
			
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



public class Comportamiento : MonoBehaviour {
	
	//Referencia a los marcos
	public Transform bien;
	public Transform mal;
	
	private AudioSource bienS;
	private AudioSource malS;
	
	//Si el audio de bien y mal es permitido
	private bool playSounds;
	
	// Use this for initialization
	void Start () {
		
		//Cargar sonidos ON/OFF
		XmlDocument doc = new XmlDocument();
		string path = Application.persistentDataPath + "/sounds.xml";
		string textMusica = string.Empty;
		// playSounds starts false, so no feedback sounds play if sounds.xml is missing or its
		// value is not exactly "On".
		if(LeerSoundsXML()) {		
			//Cargar el xml
			doc.Load(path);
		
			// Coger la lista de nodos del fichero XML
			XmlNodeList musicList = doc.GetElementsByTagName("sounds");

			// Comprobar que hay nodos
			if(musicList.Count > 0)
			{
				XmlNodeList nodeList = musicList[0].ChildNodes;	
			
				//Leer el texto del nodo
				textMusica = nodeList[0].InnerText;
				
				//Controlar si los sonidos estan activados
				if(textMusica == "On")
				{
					playSounds = true;
				}else
				{
					playSounds = false;
				}
				
			}
						
		}
		
		
	}//Final del metodo Start
	
	//Metodo para comprobar que hay xml creado
	private bool LeerSoundsXML()
	{
		XmlDocument xmlDoc = new XmlDocument();
		string path = Application.persistentDataPath + "/sounds.xml";
		string text = string.Empty;
		
		if(File.Exists(Application.persistentDataPath + "/sounds.xml"))
		{
			return true;
		}	
		return false;
	}//Final del leer sounds XML
	
	// Update is called once per frame
	void Update () {
		//Si este marco se queda sin padre muere
		if(transform.parent == null){
			
			//Destruir el objeto
			Destroy(gameObject);
		}
	}//Final del update
	
	void OnMouseDown()
	{
		//Referencia a la imagen seleccionada
		SelectImagen selectImg = gameObject.GetComponent<SelectImagen>();
		
		
		// The right or wrong frame is cloned at the template's own position and rotation. Its
		// AudioSource is activated and played on the clone, so the template stays untouched.
		if(selectImg.getIngrediente() && playSounds)
		{
			//Creating object
			Transform texture = (Transform)Instantiate(bien, bien.position, bien.rotation);
			bienS = texture.GetComponent<AudioSource>();
			bienS.gameObject.SetActive(true);
			bienS.Play();
			print("bien");
		}
		// When playSounds is false, neither branch runs, but the object is still deactivated
		// below.
		if(!selectImg.getIngrediente() && playSounds) {
			
			//Creating object
			Transform texture = (Transform)Instantiate(mal, mal.position, mal.rotation);
			malS = texture.GetComponent<AudioSource>();
			malS.gameObject.SetActive(true);
			malS.Play();
			print("mal");
		}
		
		//Desactivar el objeto
		gameObject.SetActive(false);
		
	}//Final del onMouse down
}//Final de la clase



public class Conejo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		
		//Pulsar el conejo
		void OnMouseDown()
		{
			//Referencia al animator
			Animator animator = gameObject.GetComponent<Animator>();
			
			//Random para cada vez que el usuario haga click en el conejo con 80% de confundido y 20% de estar enfadado
			float valorAleatorio = UnityEngine.Random.value;
			// Random.value is in [0, 1], so values below 0.8 give roughly 80% "Confundido" and the
			// rest "Bravo".
			if(valorAleatorio < 0.80f)
			{
				//Conejo confundido
				animator.Play("Confundido",-1,float.NegativeInfinity);
			}else
			{
				//Conejo Enfadado
				animator.Play("Bravo",-1,float.NegativeInfinity);
			}
			
			
			
		
		}//Final del OnMouseDown
}
