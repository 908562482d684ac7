using UnityEngine;

[System.Serializable]
public class ClickSimplePersos : MonoBehaviour {

	virtual public void resetClick () {
		transform.localScale = new Vector3(1,1,1);
	}

	/// <summary>
	/// Clears the enlarged character, enlarges this object as persoSelector.Start does for
	/// perso1 and hands its name to persoSelector on "perso".
	/// </summary>
	virtual public void OnMouseDown () {
		persoSelector selector = GameObject.Find("perso").GetComponent<persoSelector>();
		selector.clickComprover();
		transform.localScale = new Vector3(1.25f,1.25f,1.25f);
		selector.clickGestor(this.name);
	}
}
