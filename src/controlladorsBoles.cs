/*
 * Handles a ball's contacts. A trigger named "foratEscala" gives the ball a chance to drop
 * through, and leaving a collider tagged "plataformes" makes it solid again. Touching
 * "plataforma_00" tweens the ball over 2 seconds to "controlladorDestroy", whose trigger destroys
 * it.
 */
using UnityEngine;

[System.Serializable]
public class controlladorsBoles : MonoBehaviour {

	public double forsaCanviDireccio;
	public double posZBola;
	public double afegitX;
	public GameObject pilota;


	virtual public void Start () {
		forsaCanviDireccio = 2000;
		afegitX = 30;
		pilota = this.gameObject;
		posZBola =-2.1f;
	}

	
	virtual public void OnTriggerEnter (Collider col){
		string name = col.transform.name;
		if( name == "foratEscala" )baixarEscales();
		if( name == "controlladorDestroy")destruirBola();
	}
	virtual public void OnCollisionEnter (Collision col){
		string name = col.transform.name;
		if( name == "plataforma_00" ) moureBolaToDestroy(this.gameObject);
	}
	virtual public void moureBolaToDestroy(GameObject obj){
		iTween.MoveTo(obj, GameObject.Find("controlladorDestroy").transform.position, 2);
	}
	/// <summary>
	/// Turns the collider solid again once the ball has passed through the platform it dropped
	/// into.
	/// </summary>
	virtual public void OnTriggerExit (Collider col){if(col.GetComponent("Collider").tag == "plataformes")pilota.collider.isTrigger=false;}
	virtual public void baixarEscales(){
		// The integer overload excludes the maximum, so numAlea is 0 to 4 and the drop happens one
		// time in five.
		double numAlea = Random.Range(0,5);
		if(numAlea == 1) {
			pilota.collider.isTrigger = true;
			
			// Horizontal speed is zeroed so the ball falls straight down the opening.
			Vector3 Velocitat = pilota.rigidbody.velocity;
			Velocitat.x = 0;
			pilota.rigidbody.velocity = Velocitat;
		}
	}
	virtual public void destruirBola(){
		Destroy (this.gameObject);
	}
	virtual public void pararBola(){
		iTween.Stop(this.gameObject);
	}
}
