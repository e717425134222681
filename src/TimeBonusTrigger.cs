/*
 * Requests an interstitial ad in Start, and when a collider whose GameObject is named "timeplus"
 * enters this trigger, shows that ad and loads scene 10.
 */
using System;
using UnityEngine;

[Serializable]
public class TimeBonusTrigger : MonoBehaviour
{
	private mission time;

	public int timeplus;

	public virtual void Start()
	{
		AdmobAd.Instance().LoadInterstitialAd(true); // Optional arg: autoShow
	}

	public virtual void Awake()
	{
		time = (mission)UnityEngine.Object.FindObjectOfType(typeof(mission));
	}

	public virtual void OnTriggerEnter(Collider BATTARY)
	{
		// The string comparison is exact and case-sensitive, so an instantiated copy named
		// "timeplus(Clone)" would not match.
		if (BATTARY.gameObject.name == "timeplus")
		{
			AdmobAd.Instance().ShowInterstitialAd(); // Display loaded ad
			Application.LoadLevel(10);
		}
	}

	public virtual void Main()
	{
	}
}
