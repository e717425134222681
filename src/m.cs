/*
 * Empty behaviour whose Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class m : MonoBehaviour {

	void Start () {
	}

	void Update () {
	}

}
