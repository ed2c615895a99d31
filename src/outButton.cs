using UnityEngine;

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
