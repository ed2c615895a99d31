using UnityEngine;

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
