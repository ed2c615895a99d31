using UnityEngine;
using System.Xml;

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
		XmlElement languageElement = doc.CreateElement("language");
		languageElement.InnerText = language;
		
		//Añadir el nodo al documento
		doc.AppendChild(languageElement);	
		
		//Escribir el XML en el fichero
		doc.Save(path);
	}//Final de melo del write xml
	
}//Final de la clase
