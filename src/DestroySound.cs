using UnityEngine;

/// <summary>
/// Removes this object one second after it starts, so a spawned sound can finish.
/// </summary>
public class DestroySound : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Destroy (gameObject, 1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
