using UnityEngine;

/// <summary>
/// Empty component with no behaviour of its own; the enemy 8 firing rules are not applied here.
/// </summary>
public class Enemy8Gun2abcbull : MonoBehaviour {

	// Use this for initializationvoid
	void Start () {
	
	}
	
	// Update is called once per framevoid
	void Update () {
	
	}
}
