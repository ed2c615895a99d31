using UnityEngine;

public class Conejo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		
		//Pulsar el conejo
		void OnMouseDown()
		{
			//Referencia al animator
			Animator animator = gameObject.GetComponent<Animator>();
			
			//Random para cada vez que el usuario haga click en el conejo con 80% de confundido y 20% de estar enfadado
			float valorAleatorio = UnityEngine.Random.value;
			// Random.value is in [0, 1], so values below 0.8 give roughly 80% "Confundido" and the
			// rest "Bravo".
			if(valorAleatorio < 0.80f)
			{
				//Conejo confundido
				animator.Play("Confundido",-1,float.NegativeInfinity);
			}else
			{
				//Conejo Enfadado
				animator.Play("Bravo",-1,float.NegativeInfinity);
			}
			
			
			
		
		}//Final del OnMouseDown
}
