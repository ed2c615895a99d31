/*
 * Plays `sound` on a click when the first child of the first `sounds` element in sounds.xml reads
 * "On", and deactivates the sound object once it stops playing. Update re-reads the file every
 * frame while it exists. Without the file, playSounds keeps its default of false.
 */
using UnityEngine;
using System.IO;
using System.Xml;

public class PlaySound : MonoBehaviour {
	public AudioSource sound;
	private bool playSounds;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		XmlDocument doc = new XmlDocument ();
		doc.XmlResolver = null;
		string path = Application.persistentDataPath + "/sounds.xml";
		string text = string.Empty;
		if (LeerSoundsXML ()) {
			doc.Load (path);
			XmlNodeList loadedNodes = doc.GetElementsByTagName ("sounds");
			if (loadedNodes.Count > 0){
				XmlNodeList childNodes = loadedNodes[0].ChildNodes;
				text = childNodes[0].InnerText; 
				// Any text other than "On" turns sounds off.
				if (text == "On" ){
					playSounds = true;
				}else {
					playSounds = false;
				}
			}
		}
		if (!sound.isPlaying){
			sound.gameObject.SetActive (false);
		}
	}

	private bool LeerSoundsXML(){
		if (File.Exists (Application.persistentDataPath + "/sounds.xml")) {
			return true;
		}	
		return false;
	}

	void OnMouseDown() {
		if (playSounds) {
			sound.gameObject.SetActive (true);
			sound.Play ();
		}
	}
}
