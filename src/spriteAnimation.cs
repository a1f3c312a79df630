/*
 * Plays a sprite sheet by scaling the shared material's texture to one cell and moving its offset
 * to the next cell every 1/framesPerSecond seconds.
 */
using UnityEngine;
using System.Collections;

public class spriteAnimation : MonoBehaviour {

	private int index = 0;
	public int columns = 2;
	public int rows = 2;
	public float framesPerSecond = 10f;
	
	void Start() {
		StartCoroutine(updateTiling());
		Vector2 size = new Vector2(1f / columns, 1f / rows);
		renderer.sharedMaterial.SetTextureScale("_MainTex", size);
	}

	IEnumerator updateTiling() {
		while (true) {
			index++;
			if (index >= rows * columns) {
				index = 0;
			}
			
			// x is the fractional part of index/columns; with 2 columns and 2 rows, index 3 gives
			// offset (0.5, 0.5).
			Vector2 offset = new Vector2((float)index / columns - (index / columns), (float)(index / columns) / rows);
			renderer.sharedMaterial.SetTextureOffset("_MainTex", offset);

			yield return new WaitForSeconds(1f / framesPerSecond);
		}
	}	
}
