/*
 * Keeps this game object alive when later scenes load.
 */
using UnityEngine;

[System.Serializable]
public class dontDestroy : MonoBehaviour {
	void Awake () {
		DontDestroyOnLoad(transform.gameObject);
	}
}
