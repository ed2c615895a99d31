/*
 * Fills this transform with a row of six items copied from `comida`, 8 units apart. Each item has
 * a 49% chance of being an ingredient, whose sprite comes from a cycling index; the others get a
 * random non-ingredient sprite. Once the row passes x 26, its children are detached.
 */
using UnityEngine;

public class PadreComida1 : MonoBehaviour {

	public Transform comida;
	/// <summary>
	/// Persists across crearHijos calls, so ingredient sprites cycle through the list; with four
	/// sprites the order is 0, 1, 2, 3, 0.
	/// </summary>
	private int contador;

	void Start () {

	}

	void Update () {
		if (this.gameObject.transform.position.x > 26) {
			this.gameObject.transform.DetachChildren ();
		}
	}

	public void crearHijos(){
		int columnas = 6;
		int filas = 1;
		int centrar = 8;
		Transform padre = this.gameObject.transform;
		
		for (int j = 0; j < filas; j ++) {
			
			for (int i = 0; i < columnas; i++){
				Transform hijo = Instantiate(comida,comida.position,comida.rotation) as Transform;
				hijo.parent = padre;
				SelectImagen ing = hijo.GetComponent<SelectImagen>();
				if (Random.value < 0.49){
					ing.setIngrediente(true);
					if (contador < ing.getIngredienteLength()){
						ing.setImageNumber(contador);
						contador ++;
					}else {
						contador = 0;
						ing.setImageNumber(contador);
						contador ++;
					}
				} else {
					ing.setIngrediente(false);
					ing.setImageNoIng();
				}
				hijo.localPosition = new Vector3( i * centrar, j * centrar, 0);
			}
		}
	}
}
