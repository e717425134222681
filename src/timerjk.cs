/*
 * Runs a start countdown in slow motion, showing countMax down to 1 and then restoring normal
 * speed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class timerjk : MonoBehaviour
{
	public GUIText guiCountDown;

	public int countMax;

	private int countDown;

	public virtual void Start()
	{
		guiCountDown.enabled = true;
		StartCoroutine(GameStart());
	}

	public virtual IEnumerator GameStart()
	{
		Time.timeScale = 0.04f;
		countDown = countMax;
		while (countDown > 0)
		{
			guiCountDown.text = countDown.ToString();
			// This wait uses scaled time, so at a time scale of 0.04 each step lasts about 2.5
			// real seconds.
			yield return new WaitForSeconds(0.1f);
			countDown--;
		}
		guiCountDown.enabled = false;
		Time.timeScale = 1f;
	}
}
