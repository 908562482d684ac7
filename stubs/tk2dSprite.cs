// Plain stand-in for 2D Toolkit's tk2dSprite, which can't be had here: a sprite knows its
// collection's sprite names (filled by the scene) and shows the one at spriteId. No art.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSprite : MonoBehaviour {
	public int spriteId;
	public List<string> spriteNames = new List<string>();

	public int GetSpriteIdByName(string name) {
		return spriteNames.IndexOf(name);
	}
}
