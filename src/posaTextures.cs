/*
 * On start, asks the gameControl on "GameManager" whether it is night. It then sets text1 to the
 * lit "Diffuse" shader at night or to "Unlit/Texture" by day.
 */
using UnityEngine;

[System.Serializable]
public class posaTextures : MonoBehaviour {

	

	public double NumTextures;
	public Material text1;
	public GameObject obj;
	public bool esNit;
	public GameObject gameControler;
	// Use this for initialization
	virtual public void Start () {
		gameControler = GameObject.Find ("GameManager");
		esNit = gameControler.GetComponent<gameControl> ().getIsNight ();

		if (esNit) {
			// MATERIALS per a la nit
			if(text1!=null) text1.shader = Shader.Find("Diffuse");
		} else {
			if(text1!=null) text1.shader = Shader.Find("Unlit/Texture");
		}
	}
}
