using UnityEngine;

public class Reload : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Reloads the current scene to restart the level.
	/// </summary>
	void OnMouseDown() {
		Application.LoadLevel (Application.loadedLevelName);
	}
}
