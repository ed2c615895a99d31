using UnityEngine;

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
