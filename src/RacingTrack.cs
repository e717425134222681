/*
 * Spawns the player's car when the track loads. Awake reads selectedPlayerCar from the shared
 * BrainScript and instantiates CarPrefab1, 2 or 3 at (xpos1, ypos1, zpos1), turned 70 degrees
 * about the vertical axis; any other value spawns no car.
 */
using System;
using UnityEngine;

[Serializable]
public class RacingTrack : MonoBehaviour
{
	private BrainScript theBrain;

	public Transform CarPrefab1;

	public Transform CarPrefab2;

	public Transform CarPrefab3;

	public float xpos1;

	public float ypos1;

	public float zpos1;

	public virtual void Awake()
	{
		// If the scene has no BrainScript, theBrain is null and the next line throws.
		theBrain = (BrainScript)UnityEngine.Object.FindObjectOfType(typeof(BrainScript));
		if ((theBrain.selectedPlayerCar == 1))
		{
			UnityEngine.Object.Instantiate(CarPrefab1, new Vector3(xpos1, ypos1, zpos1), Quaternion.Euler(0, 70, 0));
		}

		if ((theBrain.selectedPlayerCar == 2))
		{
			UnityEngine.Object.Instantiate(CarPrefab2, new Vector3(xpos1, ypos1, zpos1), Quaternion.Euler(0, 70, 0));
		}

		if ((theBrain.selectedPlayerCar == 3))
		{
			UnityEngine.Object.Instantiate(CarPrefab3, new Vector3(xpos1, ypos1, zpos1), Quaternion.Euler(0, 70, 0));
		}
	}

	public virtual void Main()
	{
	}
}
