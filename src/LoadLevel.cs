using UnityEngine;

public class LoadLevel : MonoBehaviour {

	//Nombre de la escena que carga el boton
	public string levelName;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	//Cambiar la escena que se va a cargar
	public void setLevelNameToLoad(string level) {
		levelName = level;
	}
	
	/// <summary>
	/// Loads the scene named by levelName.
	/// </summary>
	void OnMouseDown() {
		Application.LoadLevel (levelName);
	}
}
