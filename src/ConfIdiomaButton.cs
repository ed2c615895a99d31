using UnityEngine;
using System.Xml;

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
		XmlElement languageElement = doc.CreateElement("language");
		languageElement.InnerText = language;
		
		//Añadir el nodo al documento
		doc.AppendChild(languageElement);	
		
		//Escribir el XML en el fichero
		doc.Save(path);
	}//Final de melo del write xml
}//Final de la clase
