/*
 * Fires a hitscan shot on demand. Firing_Method is limited by fireRate, casts a 90-unit ray
 * forward from HeadRayEmit, pushes any rigidbody it hits, and logs hits on objects tagged Enemy or
 * Target. Start stores the instance in the static ins field so other code can call it.
 */
using UnityEngine;
using GoogleMobileAds.Api;

 

public class Shooting : MonoBehaviour {

	public Transform gunEnd;
	public Camera fpsCam;

	private AudioSource audioSource;
	private float nextFire;

	public static Shooting ins;

	public GameObject HeadRayEmit;
	public float gunDamage = 10f;
	public float fireRate = 0.25f;
	public float weaponRange = 50f;
	public float hitForce = 50f;
	void Start()
	{
		ins = this;
	}

	public void Firing_Method()
	{
		// With fireRate 0.25, a call at time 1.0 blocks further calls until time 1.25.
		if (Time.time < nextFire) return;
		nextFire = Time.time + fireRate;
		Debug.Log ("firing method");
		Vector3 rayOrigin = fpsCam.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, 0f));
		Vector3 fwd = HeadRayEmit.transform.TransformDirection (Vector3.forward);
		Debug.DrawRay (HeadRayEmit.transform.position, fwd* 50, Color.yellow);
		RaycastHit hit;
		if (Physics.Raycast (HeadRayEmit.transform.position, fwd, out hit,90)) {
			Debug.Log ("firing method 12345");
			if(hit.collider.tag == "Enemy"){
				Debug.Log ("firing successful");
			}
			if(hit.rigidbody != null)
			{
				// The force points against the hit normal, into the struck surface.
				hit.rigidbody.AddForce(-hit.normal * hitForce);
			}
			if (hit.collider.tag == "Target") {
				Debug.Log ("firing successful");
			}
		}




	}

	public  void  PointerExit  () {
	
	}

}
