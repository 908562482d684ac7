/*
 * Replaces a placeholder with a row of sign prefabs. The new group holds one random prefab at its
 * centre plus numLLums more spread along x. It takes the placeholder's pose, moved 13 units lower,
 * and is named nomFutur and placed under the placeholder's parent. The placeholder is then
 * destroyed, so it must have a parent.
 */
using UnityEngine;

[System.Serializable]
public class posaCartells : MonoBehaviour {
	public GameObject prefab1;
	public GameObject prefab2;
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
		// The integer range yields only 0 or 1, so each prefab has an even chance.
		double numAlea = Random.Range(0,2);
		GameObject go = null;
		if(numAlea==1){
			go = (GameObject)Instantiate(prefab1);
		}else{
			go = (GameObject)Instantiate(prefab2);
		}
		// Positions are set while the new group is still at the origin and unrotated, so they
		// become offsets once the group is moved.
		go.transform.position = new Vector3(0, 0, 0);
		go.transform.parent = otroObj.transform;

		for(int i =0;i<numLLums;i++){
			double numAlea2 = Random.Range(0,2);
			GameObject go2 = null;
			if(numAlea2==1){
				go2 = (GameObject)Instantiate(prefab1);
			}else{
				go2 = (GameObject)Instantiate(prefab2);
			}

			// The first half of the row goes to positive x; then cont resets and the rest mirror
			// to negative x. With numLLums 4 and spacing 2: x = 2, 4, -2, -4. With an odd count
			// the extra item lands on the positive side.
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
		// The whole row is lowered 13 units below the placeholder.
		float miY = otroObj.transform.position.y - 13;
		Vector3 newPosition = new Vector3(otroObj.transform.position.x, miY, otroObj.transform.position.z);
		otroObj.transform.position = newPosition;
		otroObj.transform.parent = contenidorLLums.transform;
		otroObj.name = nomFutur;

		Destroy(this.gameObject);
	}
}
