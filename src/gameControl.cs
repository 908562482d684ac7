/*
 * Holds whether it is night, which is set from outside and read through getIsNight.
 */
using UnityEngine;

[System.Serializable]
public class gameControl : MonoBehaviour {
	public bool isNight;

	virtual public bool getIsNight () {
		return isNight;
	}
}
