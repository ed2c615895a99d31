using UnityEngine;
using System.Xml;
using System.IO;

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
		string textSonidos = string.Empty;
		// playSounds starts false, so no feedback sounds play if sounds.xml is missing or its
		// value is not exactly "On".
		if(LeerSoundsXML()) {		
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
				
				//Controlar si los sonidos estan activados
				if(textSonidos == "On")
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
