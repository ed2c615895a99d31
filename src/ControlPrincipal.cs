/*
 * Runs one level of a conveyor game. Two rows of food (padre1, padre2) are filled by their
 * PadreComida scripts and carried along by translating `move` every frame. Each frame it scans
 * each row's deactivated children: ingredient items reveal the matching recipe slot, and other
 * items count as mistakes. Mistakes in ContadorNoIngredientes drive the counter sprite and the
 * rabbit's reactions, and five of them call gameOver. Once every recipe slot is active, win shows
 * a one-to-three rating and records it in level.xml. A row left with no children is refilled and
 * placed 48 units behind the other row.
 */
using UnityEngine;
using System.Xml;
using System.IO;

public class ControlPrincipal : MonoBehaviour {
	
	public Sprite[] ContNoIngSprite;
	public SpriteRenderer ContNoIngSpriteTarget;
	
	public Animator tiempoInicio;
	public Transform move;
	public Transform padre1;
	public Transform padre2;
	public Animator bandaTransporte;
	public Animator conejo;
	/// <summary>
	/// Recipe slots start inactive and are turned on as matching items are collected; a slot
	/// matches when its object name, lowercased, equals the item's sprite name.
	/// </summary>
	public Transform[] ingredientes;		// los ingredientes que se necesitan para cumplir la receta

	public SpriteRenderer contadorIng;		// el sprite renderer de la UI de la imagen de los contandores  
	public Sprite[] contadorIngSprites;		// las imagenes q se van a usar para el contador.

	public SpriteRenderer receta;
	public Sprite recetaOcultaSprite;		// Esta es la imagen de la receta cuando está oculta.
	
	public Transform menu;
	public Sprite[] menuSpriteEs;
	public Sprite[] menuSpriteIn;
	
	/// <summary>
	/// Hidden by both gameOver and win so that only the menu stays visible.
	/// </summary>
	public Transform[] elementos;		// Este array es el que tiene que apagarse al final del juego

	/// <summary>
	/// Set to 8 in Start; it moves `move` at 8 units per second and sets the belt animation speed
	/// to 8/3.4, about 2.35.
	/// </summary>
	private float velocidad;					// la velocidad a la que se mueven las banda	
	/// <summary>
	/// Mistake count; values 1 to 5 index ContNoIngSprite, and 5 or more ends the game.
	/// </summary>
	private int ContadorNoIngredientes;
	/// <summary>
	/// Highest non-ingredient count seen so far in padre1's current batch (control1 for padre2), so
	/// that a mistake is only counted when that count rises.
	/// </summary>
	private int control;						// estas dos variables control sirven para crear condiciones de parada.
	private int control1;
	
	private bool todosLosIngresientes = false;	//El bool que usare de test para saber si todos los ingredientes han sido añadidos a la receta.
	private bool animacionInicio;				// bool que uso durante la animacion de inicio para sincronizar eventos.
	private bool recetaVisible;					
	
	/// <summary>
	/// leerXMLLevel and escribirXMLLevel let writeXMLFile read and write level.xml at most once,
	/// even though win runs every frame after the level is won. estados lets Update keep picking
	/// random rabbit states until the game ends.
	/// </summary>
	private bool leerXMLLevel = true;
	private bool escribirXMLLevel = true;
	private bool estados = true;
	
	void Start () {
		// The menu starts on sprite 0 of the Spanish set when the language is "Es", and of the
		// other set otherwise.
		SceneLanguage scene = this.gameObject.GetComponent<SceneLanguage>();
		string language = scene.getLanguageScene();
		SpriteRenderer spManager = menu.gameObject.GetComponent<SpriteRenderer>();
		
		if (language == "Es"){
			spManager.sprite = menuSpriteEs[0];
		}else {
			spManager.sprite = menuSpriteIn[0];
		}

		velocidad = 8f;
		ContadorNoIngredientes = 0;
		control = 0;
		control1 = 0;
		animacionInicio = true;
		

		conejo.Play ("ConejoInicioJuego", -1, float.NegativeInfinity);
		tiempoInicio.Play ("TiempoInicio3", -1, float.NegativeInfinity);
		recetaVisible = true;

		// The rows start 48 units apart, the same gap moveObject uses when it refills a row.
		padre1.position = new Vector3 (-90, -15.25f, 0);
		PadreComida1 p1 = padre1.GetComponent<PadreComida1> ();
		p1.crearHijos ();

		padre2.position = new Vector3 (-138, -15.25f, 0);
		PadreComida2 p2 = padre2.GetComponent<PadreComida2> ();
		p2.crearHijos ();
	}
	

	void Update () {
		if (Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel("levels");
		}
		if (recetaVisible) {
			// The recipe stays visible until padre1, which starts at x -90, passes x -55.
			if (padre1.transform.position.x > -55) {
				receta.sprite = recetaOcultaSprite;
				recetaVisible = false;
			}
		}
		if (estados) {
			// A new state is chosen every frame: below 0.6 gives 1, 0.6 to 0.85 gives 2, and above
			// 0.85 gives 3, which is about 60%, 25% and 15%.
			float aux = Random.value;
			if (aux < 0.6f) {
				conejo.SetInteger ("estados", 1);
			}
			else if (aux > 0.6f && aux < 0.85f) {
				conejo.SetInteger ("estados", 2);
			}
			else if (aux > 0.85f) {
				conejo.SetInteger ("estados", 3);
			}
		}

		bandaTransporte.speed = velocidad/3.4f;

		// allIngredientsSelected runs after this check, so a win found in one frame is acted on in
		// the next. From then on win is called every frame.
		if(!todosLosIngresientes){
			countIngredientsPadre1();
			countIngredientsPadre2();
			if(ContadorNoIngredientes >= 5){		// GameOver
				gameOver();
			}

		}else {
			win();	// win!!
		}
		allIngredientsSelected();
		moveObject();
	}
	
	/*Functions*/
	
	private void countIngredientsPadre1(){

		// Counts deactivated non-ingredient items. Deactivated ingredient items instead switch on
		// every recipe slot whose lowercased name equals their sprite name.
		int contador = 0;
		
		for (int i = 0; i < padre1.childCount; i++) {

			if (padre1.GetChild (i).gameObject.activeSelf == false) {		//Compruebo todos los elementos del array de hijos

				//Comprobación de que todos los ingredientes estan llenos en la receta
				SelectImagen si = padre1.GetChild (i).gameObject.GetComponent<SelectImagen>();
				if (!si.getIngrediente()){
					contador++;
				}else if (si.getIngrediente()){
					for (int j=0; j < ingredientes.Length ; j++) {
						string str = ingredientes[j].gameObject.name.ToLower();
						if (si.getSprite ().name == str){
							ingredientes[j].gameObject.SetActive(true);
						}
					}
				}
			}																
		}

		// Adds one mistake per frame in which the count rises, however large the rise. For
		// example, with control at 1, a jump to 3 sets control to 3 and adds only one mistake. The
		// cap of 6 matches the six items crearHijos creates.
		if (contador > control && control < 6) {
			control = contador;
			ContadorNoIngredientes++;
			if (ContadorNoIngredientes > 0) {
				setSpiteContNoIng(ContadorNoIngredientes);
			}
			else{
				ContNoIngSpriteTarget.sprite = ContNoIngSprite[0];
			}
		}

		// An emptied row is refilled in moveObject, so the threshold resets for the new batch.
		if (padre1.transform.childCount < 1) {
			control = 0;
		}
	}

	private void countIngredientsPadre2(){
		
		int contador = 0;
		
		for (int i = 0; i < padre2.childCount; i++) {
			
			if (padre2.GetChild (i).gameObject.activeSelf == false) {		//Compruebo todos los elementos del array de hijos
				
				//Comprobación de que todos los ingredientes estan llenos en la receta
				SelectImagen si = padre2.GetChild (i).gameObject.GetComponent<SelectImagen>();
				if (!si.getIngrediente()){
					contador++;
				}else if (si.getIngrediente()){
					for (int j=0; j < ingredientes.Length ; j++) {
						string str = ingredientes[j].gameObject.name.ToLower();
						if (si.getSprite ().name == str){
							ingredientes[j].gameObject.SetActive(true);
						}
					}
				}
			}																
		}

		// Same rule as in countIngredientsPadre1, tracked separately for padre2 through control1.
		if (contador > control1 && control1 < 6) {
			control1 = contador;
			ContadorNoIngredientes++;
			if (ContadorNoIngredientes > 0) {
				setSpiteContNoIng(ContadorNoIngredientes);
			}
			else{
				ContNoIngSpriteTarget.sprite = ContNoIngSprite[0];
			}
		}
		
		if (padre2.transform.childCount < 1) {
			control1 = 0;
		}
	} 
	
	//Este método se usará cuando se pierda la partida
	private void gameOver(){
		// Keeps calling itself every frame while the mistake count stays at 5 or more. Each step
		// sets a fixed state, so repeating it has no further effect.
		ContNoIngSpriteTarget.sprite = ContNoIngSprite [5];

		bandaTransporte.speed = 0;

		padre1.gameObject.SetActive (false);
		padre2.gameObject.SetActive (false);

		for (int i = 0; i < elementos.Length; i ++) {
			elementos[i].gameObject.SetActive(false);
		}
		menu.gameObject.SetActive (true);

		// Both menu children are moved onto child 0's y and z, at x 3 and x -3.5, and child 2 is
		// hidden.
		menu.GetChild (0).gameObject.transform.position = new Vector3 (3f, menu.GetChild (0).gameObject.transform.position.y, menu.GetChild (0).gameObject.transform.position.z);
		menu.GetChild(1).gameObject.transform.position  = new Vector3 (-3.5f, menu.GetChild (0).gameObject.transform.position.y, menu.GetChild (0).gameObject.transform.position.z);
		menu.GetChild (2).gameObject.SetActive (false);
	
		estados = false;
		conejo.SetInteger("estados", 0);
	}
	
	//Este script sirve para cuando has conseguido la receta acabada
	private void win(){
		bandaTransporte.speed = 0;
		
		padre1.gameObject.SetActive (false);
		padre2.gameObject.SetActive (false);
		
		// Todos los elementos get child active(false)
		for (int i = 0; i < elementos.Length; i ++) {
			elementos[i].gameObject.SetActive(false);
		}
		SceneLanguage scene = this.gameObject.GetComponent<SceneLanguage>();
		string language = scene.getLanguageScene();
		menu.gameObject.SetActive (true);
		
		SpriteRenderer spManager = menu.gameObject.GetComponent<SpriteRenderer>();
		if (language == "Es"){
			// The rating sprite is index 3 for no mistakes, 2 for one to three mistakes, and 1 for
			// four. writeXMLFile stores the same numbers as 3, 2 and 1.
			if (ContadorNoIngredientes < 1){
				spManager.sprite = menuSpriteEs[3];
			}else if (ContadorNoIngredientes >= 1 && ContadorNoIngredientes <= 3) {
				spManager.sprite = menuSpriteEs[2];
			}else if (ContadorNoIngredientes >= 4 && ContadorNoIngredientes < 5) {
				spManager.sprite = menuSpriteEs[1];
			}
			
		}else {
			if (ContadorNoIngredientes < 1){
				spManager.sprite = menuSpriteIn[3];
			}else if (ContadorNoIngredientes >= 1 && ContadorNoIngredientes <= 3) {
				spManager.sprite = menuSpriteIn[2];
			}else if (ContadorNoIngredientes >= 4 && ContadorNoIngredientes < 5) {
				spManager.sprite = menuSpriteIn[1];
			}
		}

		writeXMLFile ();

		estados = false;
		conejo.SetInteger("estados", 0);
	}
	
	private void allIngredientsSelected(){
		// This local hides the field of the same name. It counts the recipe slots that are active.
		int control = 0;
		
		for (int i = 0; i < ingredientes.Length; i++){
			if (ingredientes[i].gameObject.activeSelf == true){ // contador de cuantos estan true.
				control++;
				// Shows the running count. With three of four slots active, the last assignment
				// uses index 2.
				contadorIng.sprite = contadorIngSprites[control-1]; 
			}

		}
		
		// Once set, this flag is never cleared, so the level stays won.
		if (control == ingredientes.Length){
			todosLosIngresientes = true;
		}
	}
		
	private void moveObject(){
		// padre1 is refilled first. If both rows are empty, padre2 is placed relative to padre1's
		// new position.
		if (padre1.transform.childCount < 1) {
			// The row is placed 48 units left of the other row, which puts it behind that row
			// because `move` travels toward +x.
			padre1.position = new Vector3(padre2.position.x-48, -15.25f, 0);
			PadreComida1 p1 = padre1.GetComponent<PadreComida1>();
			p1.crearHijos();
		}
		
		if (padre2.transform.childCount < 1) {
			padre2.position = new Vector3(padre1.position.x-48, -15.25f, 0);
			PadreComida2 p2 = padre2.GetComponent<PadreComida2>();
			p2.crearHijos();
		}

		move.gameObject.transform.Translate (Vector3.right * Time.deltaTime * velocidad);
	}

	/// <summary>
	/// Counts 1 to 5 map to sprites 1 to 5, and each plays a rabbit reprimand; any other count
	/// changes nothing.
	/// </summary>
	private void setSpiteContNoIng(int ContadorNoIngredientes){
		if (ContadorNoIngredientes == 1) {
			ContNoIngSpriteTarget.sprite = ContNoIngSprite[1];
			Reprimenda();
		}else if (ContadorNoIngredientes == 2){
			ContNoIngSpriteTarget.sprite = ContNoIngSprite[2];
			Reprimenda();
		}else if (ContadorNoIngredientes == 3){
			ContNoIngSpriteTarget.sprite = ContNoIngSprite[3];
			Reprimenda();
		}else if (ContadorNoIngredientes == 4){
			ContNoIngSpriteTarget.sprite = ContNoIngSprite[4];
			Reprimenda();
		}else if (ContadorNoIngredientes == 5){
			ContNoIngSpriteTarget.sprite = ContNoIngSprite[5];
			Reprimenda();
		}
	}
	
	private void writeXMLFile(){

		// If the file is missing, this list stays empty and the saved file gets an empty `levels`
		// root.
		string[] xmlChilds = new string[0];

		XmlDocument docOld = new XmlDocument ();
		docOld.XmlResolver = null;
		string path = Application.persistentDataPath + "/level.xml";

		if (leerXMLLevel) {
			leerXMLLevel = false;
			try{
				docOld.Load (path);
				// Each child of the first `levels` element holds one level's rating, in order.
				// Only its text is kept, and the element is rebuilt as level1, level2, and so on.
				XmlNodeList xmlNodes = docOld.GetElementsByTagName ("levels");
				if (xmlNodes.Count > 0) {
					XmlNodeList childNodes = xmlNodes [0].ChildNodes;
					xmlChilds = new string[childNodes.Count];
					for (int i = 0; i <childNodes.Count; i++) {
						xmlChilds[i] = childNodes[i].InnerText;
					}
				}
			}catch (FileNotFoundException){
			}catch (XmlException){
				// An unreadable file is kept as it is rather than replaced by an empty list.
				escribirXMLLevel = false;
				throw;
			}
		}
		
		if (escribirXMLLevel) {
			string sceneStr = Application.loadedLevelName;
			// Takes the digits after the second 'e' in the scene name as the level number, e.g.
			// "scene12" gives 12.
			string[] sceneSplit = sceneStr.Split ('e');
			char[] sceneNumberChar = sceneSplit[2].ToCharArray ();
			  
			int sceneNumber = 0;
			for (int i = 0; i < sceneNumberChar.Length; i++) {
				int aux = getNumber(sceneNumberChar[i]); 
				if (i > 0){
					sceneNumber *= 10;
					sceneNumber += aux;
				}else {
					sceneNumber = aux;
				}
			}

			escribirXMLLevel = false;
			XmlDocument doc = new XmlDocument ();
			XmlElement root = doc.CreateElement ("levels");
			
			// Four or more mistakes never reach win, so num ends up as 1, 2 or 3.
			int num = 0;
			if (ContadorNoIngredientes < 1){
				num = 3;
			}else if (ContadorNoIngredientes >= 1 && ContadorNoIngredientes <= 3) {
				num = 2;
			}else if (ContadorNoIngredientes >= 4 && ContadorNoIngredientes < 5) {
				num = 1;
			}
			
			// Every stored entry is copied back, and only the entry at index sceneNumber-1 can
			// change. Example: stored ["3","0"], scene 2, num 2 gives level1 "3", level2 "2",
			// level3 "0". If sceneNumber is past the end of the list, nothing changes.
			for (int i = 0; i < xmlChilds.Length; i++) {
				// Only the first character of each stored value is read.
				int older = getNumber(xmlChilds[i].ToCharArray()[0]);
				
				if(i+1 == sceneNumber){
					// A stored 0 takes the new rating and adds a following level at "0". A lower
					// stored rating is replaced, and an equal or higher one is kept.
					if (older == 0){
						XmlElement newLevel = doc.CreateElement ("level" + (i+1));
						newLevel.InnerText = num.ToString ();
						XmlElement newLevelNext = doc.CreateElement ("level" + (i+2));
						newLevelNext.InnerText = "0";
						root.AppendChild (newLevel);
						root.AppendChild (newLevelNext);
					}else if (older < num){
						XmlElement newLevel = doc.CreateElement ("level" + (i+1));
						newLevel.InnerText = num.ToString ();
						
						root.AppendChild (newLevel);
					}else {
						XmlElement newLevel = doc.CreateElement ("level" + (i+1));
						newLevel.InnerText = xmlChilds[i];
						
						root.AppendChild (newLevel);
					} 
				}else {
					XmlElement newLevel = doc.CreateElement ("level" + (i+1));
					newLevel.InnerText = xmlChilds[i];
					
					root.AppendChild (newLevel);
				}
			}
			
			doc.AppendChild (root);
			// Overwrites level.xml with the rebuilt list.
			doc.Save (path);
		}
	}
	
	/// <summary>
	/// Maps '1' to '9' to their values; '0' and every other character give 0.
	/// </summary>
	private int getNumber(char c){
		if (c == '1') {
			return 1;
		}else if (c == '2') {
			return 2;
		}else if (c == '3') {
			return 3;
		}else if (c == '4') {
			return 4;
		}else if (c == '5') {
			return 5;
		}else if (c == '6') {
			return 6;
		}else if (c == '7') {
			return 7;
		}else if (c == '8') {
			return 8;
		}else if (c == '9') {
			return 9;
		}
		return 0;
	}

	private void Reprimenda(){
		// Plays "No" for about 80% of mistakes and "Confundido1" for the rest.
		float aux = Random.value;
		if (aux < 0.8f){
			conejo.Play("No",-1,float.NegativeInfinity);
		}else {
			conejo.Play("Confundido1",-1,float.NegativeInfinity);
		}
	}
}
