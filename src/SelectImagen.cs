using UnityEngine;

/// <summary>
/// Holds one food item's kind and sets its sprite, either by index or at random from the ingredient
/// or non-ingredient lists. The kind flag is set separately from the sprite. ControlPrincipal reads
/// the flag and the sprite's name to match recipe slots, so ingredient sprite names must equal the
/// lowercased slot names.
/// </summary>
public class SelectImagen : MonoBehaviour {

	public Sprite[] ingrediente;
	public Sprite[] noIngrediente;
	
	private bool isIngrediente;

	void Start () {
		
	}

	void Update () {
	}

	public void setImage(){
		SpriteRenderer spManager = this.gameObject.GetComponent<SpriteRenderer>();
		// The int overload of Random.Range excludes its upper bound, so any index in the array can
		// be picked.
		spManager.sprite = this.ingrediente[Random.Range(0,ingrediente.Length)];
	}

	public void setImageNumber(int number){
		SpriteRenderer spManager = this.gameObject.GetComponent<SpriteRenderer>();
		// `number` must be a valid index; PadreComida keeps it below getIngredienteLength.
		spManager.sprite = this.ingrediente[number];
	} 

	public void setImageNoIng(){
		SpriteRenderer spManager = this.gameObject.GetComponent<SpriteRenderer>();
		spManager.sprite = this.noIngrediente[Random.Range(0,noIngrediente.Length)];
	}

	public Sprite getSprite(){
		SpriteRenderer spManager = this.gameObject.GetComponent<SpriteRenderer>();
		return spManager.sprite;
	}

	public bool getIngrediente(){
		return isIngrediente;
	}

	public void setIngrediente(bool ing){
		isIngrediente = ing;
	}

	public int getIngredienteLength(){
		return ingrediente.Length;
	}

	public int getNoIngredienteLength(){
		return noIngrediente.Length;
	}
}
