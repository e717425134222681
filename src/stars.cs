/*
 * MonoBehaviour component whose only member is an empty Main method.
 */
using UnityEngine;

[System.Serializable]
	
public class stars : MonoBehaviour {
	public override void Main () {}
}
