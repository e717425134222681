/*
 * A serializable script with no members, so messages sent to it run nothing.
 */
using UnityEngine;

[System.Serializable]
public class mission : MonoBehaviour {
}
