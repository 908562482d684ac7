/*
 * Picks one of two obstacle layouts at random and builds it in a new group named
 * "contenidorPiles". The group takes this object's pose and becomes its child. One layout is seven
 * tilted, scaled copies of prefab3 in a row; the other is a single prefab1 laid flat. This object
 * is kept rather than destroyed.
 */
using UnityEngine;

[System.Serializable]
public class posaDummies : MonoBehaviour {
	public GameObject prefab1;
	public GameObject prefab3;
	public GameObject contenidorDummies;
	public GameObject dummi_cont;
	public double numFregats;
	public double separacioFregats;
	public double amplePiles;
	public Material materialFregao;

	virtual public void Start () {
		numFregats = 6;
		amplePiles = 3;
		dummi_cont = this.gameObject;
		contenidorDummies = dummi_cont.transform.parent.gameObject;
		separacioFregats = 2.5f;
		posemObjs();
	}

	virtual public void posemObjs(){
		// Integer range gives 0 to 7, so the wall stack branch (numAlea 1 or 5) runs about a
		// quarter of the time.
		double numAlea = Random.Range( 0, 8 );
		double distrib = 1;
		double cont = 0;
		GameObject otroObj = new GameObject();

		if(numAlea==1||numAlea==5){
			GameObject p = (GameObject)Instantiate(prefab3);
			p.transform.position = new Vector3(0, 0, 0);
			p.transform.localScale = new Vector3(4, 4, 4);
			// The integer overload gives a whole-degree z tilt from 0 to 179.
			p.transform.eulerAngles = new Vector3(0, 0, Random.Range(0, 180));
			p.transform.name = "pilaParets";
			p.transform.parent = otroObj.transform;

			for(int i =0;i<numFregats;i++){
				GameObject go = (GameObject)Instantiate(prefab3);

				// Mirror split with numFregats 6 and spacing 2.5: x = 2.5, 5, 7.5, then cont
				// resets and x = -2.5, -5, -7.5.
				if(cont >= numFregats/2){
					distrib = -1;//cuidao misericordia!!
					cont = 0;
				}
				// Each stack also gets a random height offset between 0 and 1.
				go.transform.position = new Vector3((float)(((separacioFregats*cont)+separacioFregats)*distrib), Random.Range(0.0f,1.0f), 0);
				go.transform.eulerAngles = new Vector3(0, 0, Random.Range(0, 180));
				go.transform.name = "pilaParets";
				go.transform.localScale = new Vector3(4, 4, 4);
				go.transform.parent = otroObj.transform;
				
				cont+=1;
			}

			otroObj.transform.rotation = transform.rotation;
			otroObj.transform.position = transform.position;
			// The group's world pose is set before parenting, so it sits exactly on this object.
			otroObj.transform.parent = dummi_cont.transform;
			otroObj.name = "contenidorPiles";

		}else{
			GameObject go = (GameObject)Instantiate(prefab1);
			
			go.transform.position = new Vector3(0, 0 , 0);
			// A 90-degree turn about x lays prefab1 flat inside the group.
			go.transform.eulerAngles = new Vector3(90, 0 , 0);
			go.transform.parent = otroObj.transform;
			otroObj.transform.rotation = transform.rotation;
			otroObj.transform.position = transform.position;
			otroObj.transform.parent = dummi_cont.transform;
			otroObj.name = "contenidorPiles";
		}
	}
}
