/*
 * Reads the language from the first child of the first `language` element in language.xml. It then
 * gives each renderer in `sprites` the sprite at the same index from Es when that language is
 * "Es", and from In otherwise, so both arrays must be at least as long as `sprites`.
 * ControlPrincipal reads the result through getLanguageScene.
 */
using UnityEngine;
using System.Xml;

public class SceneLanguage : MonoBehaviour {

	public SpriteRenderer[] sprites;
	public Sprite[] Es;
	public Sprite[] In;
	private string language = string.Empty;

	// Use this for initialization
	void Start () {
		XmlDocument doc = new XmlDocument ();
		doc.XmlResolver = null;
		string path = Application.persistentDataPath + "/language.xml";
		
		doc.Load (path);
		XmlNodeList loadedNodes = doc.GetElementsByTagName ("language");
		
		if (loadedNodes.Count > 0){
			XmlNodeList childNodes = loadedNodes[0].ChildNodes;
			language = childNodes[0].InnerText; 
		}

		for (int i = 0; i < sprites.Length; i++) {
			SpriteRenderer spManager = sprites[i].gameObject.GetComponent<SpriteRenderer>();

			if (language == "Es"){
				spManager.sprite = Es[i];
			}else {
				spManager.sprite = In[i];
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public string getLanguageScene(){
		return language;
	}
}
