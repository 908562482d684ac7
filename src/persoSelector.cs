/*
 * Character selection screen. Clicks on "perso1" to "perso4" set numPerso to 0 to 3. Back and
 * continue clicks are forwarded to the MenuController on "Controller", and continue also passes on
 * the chosen index.
 */
using UnityEngine;

[System.Serializable]
public class persoSelector : MonoBehaviour {
	//OBJECTES
	public GameObject persoObj;
	public GameObject MenuObj;
	public int numPerso;
	public GameObject persoCont;
	public GameObject perso1;

	virtual public void Start () {
		persoObj = GameObject.Find("perso");
		numPerso = 0;
		MenuObj = GameObject.Find("Controller");
		persoCont = GameObject.Find ("PivotSelected");
		perso1 = GameObject.Find ("perso1");
		// perso1 starts enlarged while numPerso starts at 0.
		perso1.transform.localScale = new Vector3(1.25f,1.25f,1.25f);
	}

	virtual public void clickGestor(string persoPicked) {
		switch (persoPicked) {
			case "perso1":
				numPerso = 0;
			break;
			
			case "perso2":
				numPerso = 1;
			break;
			
			case "perso3":
				numPerso = 2;
			break;

			case "perso4":
				numPerso = 3;
			break;

			case "atras_pantalla":
				MenuObj.GetComponent<MenuController>().clickGestor("atras_pantalla");
			break;

			case "continuar_pantalla":
				MenuObj.GetComponent<MenuController>().clickGestor("continuar_pantalla");
				// The index is handed over after the continue click has been forwarded.
				MenuObj.GetComponent<MenuController>().setnumPersoEscollit(numPerso);
			break;
		}
	}

	virtual public void clickComprover () {
		// Each child of "PivotSelected" must carry ClickSimplePersos, since resetClick is called
		// on every one.
		foreach(Transform child in persoCont.transform){
			child.GetComponent<ClickSimplePersos>().resetClick();
		}
	}
}
