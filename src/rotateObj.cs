/*
 * Rotates the object each frame by Xvel, Yvel and Zvel degrees about its local axes; the rate is
 * per frame, so the spin speed follows the frame rate.
 */
using UnityEngine;

[System.Serializable]
public class rotateObj : MonoBehaviour {
	public float Xvel;
	public float Yvel;
	public float Zvel;
	
	virtual public void Start () {
	
	}
	
	virtual public void Update () {
		transform.Rotate(Xvel, Yvel, Zvel);
	}
}
