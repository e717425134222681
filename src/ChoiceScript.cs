/*
 * Cycles through a list of preview prefabs: each arrow button destroys the shown instance, steps
 * PersonIndex with wrap-around, and spawns the next one after a short delay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ChoiceScript : MonoBehaviour
{
	public int LastPerson;

	public GameObject[] Persons;

	public int PersonIndex;

	public ChoiceScript()
	{
		// Indices run from 0 to 15, so Persons needs at least 16 entries.
		LastPerson = 15;
	}

	public virtual void Start()
	{
		PersonIndex = 0;
		StartCoroutine(Get());
	}

	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width / 1.4f, Screen.height / 2, 35f, 35f), ">"))
		{
			UnityEngine.Object.Destroy(GameObject.FindWithTag("Player"));
			PersonIndex++;
			if (PersonIndex > LastPerson)
			{
				PersonIndex = 0;
			}
			// Cancels a spawn still waiting on its delay, so quick clicks leave only one new
			// instance.
			StopAllCoroutines();
			StartCoroutine(Get());
		}
		if (GUI.Button(new Rect(Screen.width / 3.8f, Screen.height / 2, 35f, 35f), "<"))
		{
			UnityEngine.Object.Destroy(GameObject.FindWithTag("Player"));
			PersonIndex--;
			if (PersonIndex < 0)
			{
				PersonIndex = LastPerson;
			}
			StopAllCoroutines();
			StartCoroutine(Get());
		}
	}

	public virtual IEnumerator Get()
	{
		GameObject Person = Persons[PersonIndex];
		yield return new WaitForSeconds(0.2f);
		GameObject instance = UnityEngine.Object.Instantiate(Person, transform.position, transform.rotation) as GameObject;
		// The tag lets the next button press find and destroy this instance.
		instance.tag = "Player";
	}
}
