/*
 * Builds a row of numLLums + 1 copies of prefab1: one at the centre and the rest mirrored along x.
 * The group takes the placeholder's pose, is named nomFutur, and goes under the placeholder's
 * parent; the placeholder is then destroyed.
 */
using UnityEngine;

[System.Serializable]
public class posaLlums : MonoBehaviour {
	public GameObject prefab1;
	public GameObject dummi_cont;

	public GameObject contenidorLLums;

	public string nomFutur;


	public double numLLums;
	public double separacioLLums;

	virtual public void Start () {
		dummi_cont = this.gameObject;
		contenidorLLums = dummi_cont.transform.parent.gameObject;
		posemObjs();
	}

	virtual public void posemObjs(){
		double distrib = 1;
		double cont = 0;
		GameObject otroObj = new GameObject();
		
		GameObject go = (GameObject)Instantiate(prefab1);
		go.transform.position = new Vector3(0, 0, 0);
		go.transform.parent = otroObj.transform;
		
		for(int i =0;i<numLLums;i++){
			GameObject go2 = (GameObject)Instantiate(prefab1);
			// Worked case: numLLums 2 with spacing 3 places copies at x = 3 and x = -3, beside the
			// centre one.
			if(cont >= numLLums/2){
				distrib = -1;//cuidao misericordia!!
				cont = 0;
			}
			go2.transform.position = new Vector3((float)(((separacioLLums*cont)+separacioLLums)*distrib), 0, 0);
			go2.transform.parent = otroObj.transform;

			cont+=1;
		}

		otroObj.transform.rotation = transform.rotation;
		otroObj.transform.position = transform.position;
		otroObj.transform.parent = contenidorLLums.transform;
		otroObj.name = nomFutur;
		// The group survives this Destroy because it was reparented to contenidorLLums.
		Destroy(this.gameObject);

	}
}
