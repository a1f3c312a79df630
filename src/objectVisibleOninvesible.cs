/*
 * Holds only a public GameObject and an integer, with no behaviour of its own.
 */
using UnityEngine;

public class objectVisibleOninvesible : MonoBehaviour {
	public GameObject go;
	public int visible;
}
