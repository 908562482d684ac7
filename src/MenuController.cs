/*
 * Switches menu screens. clickGestor hides the current screen, moves the index back one for
 * atras_pantalla or forward one for continuar_pantalla, and then shows the new current screen.
 */
using UnityEngine;

[System.Serializable]
public class MenuController : MonoBehaviour {
	//PANTALLES: only the current one is active
	public GameObject[] pantalles;
	public int pantallaActual;
	public int numPersoEscollit;

	/// <summary>
	/// Any other button name leaves the index unchanged, so the same screen is shown again.
	/// </summary>
	virtual public void clickGestor(string boto) {
		pantalles[pantallaActual].SetActive(false);
		switch (boto) {
			case "atras_pantalla":
				pantallaActual--;
			break;

			case "continuar_pantalla":
				pantallaActual++;
			break;
		}
		pantalles[pantallaActual].SetActive(true);
	}

	virtual public void setnumPersoEscollit(int num) {
		numPersoEscollit = num;
	}
}
