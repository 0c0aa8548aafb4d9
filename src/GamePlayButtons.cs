/*
 * Flies an airplane model from on-screen controls and keeps a plane sound looping. The four
 * movement handlers set flags, and Update reads those flags and a vertical slider each frame to
 * move the model. SliderUpDown climbs in world space while the slider is below zero, up to height
 * 150, and descends while it is above zero, down to height 15. Three more behaviours live here: a
 * projectile that is swapped for a wall when it hits a "Tunnel" collider, a shooter that spawns
 * shots at a set rate while firing is on, and a camera helper that draws a debug ray from the view
 * centre.
 */
using UnityEngine;
using UnityEngine.UI;


public class GamePlayButtons : MonoBehaviour
{
	public GameObject AirPlane_Model;
	public float moveSpeed = 10f, Fwd_moveSpeed = 30f;
	public float turnSpeed = 50f;
	public float Up_Speed = 5f;
	public Slider Up_DownSlider;
	public float bottom_height,Sky_Height;
	public bool Fwd_Update,Back_Update,Right_Update,Left_Update;
	private AudioSource AudioSource;
	public  AudioClip PlaneSound;

		void Awake ()
		{
			AudioSource = GetComponent<AudioSource>();

		}
		 
		// Update is called once per frame
		void Update ()
		{
		// The plane clip restarts whenever the source stops, so the sound loops; this needs an
		// AudioSource on the same object, fetched in Awake.
		if (!AudioSource.isPlaying) { AudioSource.clip = PlaneSound; AudioSource.Play(); }
			if(Back_Update)
			{
				AirPlane_Model.transform.Translate (-Vector3.forward * moveSpeed * Time.deltaTime);
			}
			if(Left_Update)
			{
				AirPlane_Model.transform.Rotate (Vector3.up, -turnSpeed * Time.deltaTime);
			}
			if(Right_Update)
			{

				AirPlane_Model.transform.Rotate (Vector3.up, turnSpeed * Time.deltaTime);
			}
			// Forward input moves at Fwd_moveSpeed. Without it, any nonzero slider value still
			// moves the model forward at 5 units per second while it climbs or descends.
			if(Fwd_Update)
			{
				AirPlane_Model.transform.Translate (Vector3.forward * Fwd_moveSpeed * Time.deltaTime);
			}
			else if(Up_DownSlider.value !=0)
			{
				AirPlane_Model.transform.Translate (Vector3.forward *5 * Time.deltaTime);
			}
			SliderUpDown ();

		}

	/// <summary>
	/// Sets the flag that Update reads each frame; like the three handlers below, it stays set
	/// until called with false.
	/// </summary>
	public void ForwardMovement(bool FwdB)
	{
		if(FwdB)
		{
			Fwd_Update =true;
		}
		else
		{
			Fwd_Update =false;
		}
	}
	public void BackwardMovement(bool backB)
	{
		if(backB)
		{
			Back_Update =true;
		}
		else
		{
			Back_Update =false;
		}
	}
		public void LeftMovement(bool LeftB)
		{
			if(LeftB)
			{
			Left_Update =true;
			}
		else
		{
			Left_Update =false;
		}
	}
	public void RightMovement(bool RightB)
	{
		if(RightB)
		{
			Right_Update =true;
		}
		else
		{
			Right_Update =false;
		}
	}

	//////Moving Plane Up On slider Down///////

	public void SliderUpDown()
	{
		Debug.Log ("Slider Value at start : : " +Up_DownSlider.value);
		if (Up_DownSlider.value < 0) {
			Debug.Log ("Slider Value Going Up : : " +Up_DownSlider.value);
			Sky_Height = AirPlane_Model.transform.position.y;
			// Climbing only checks the height before each step, so the model can end up one
			// frame's step above 150, e.g. Up_Speed 5 at 60 fps gives about 0.083.
			if (Sky_Height <= 150) {
				Debug.Log("Height = "+Sky_Height);
				AirPlane_Model.transform.Translate (Vector3.up * Up_Speed * Time.deltaTime, Space.World);
			}
		}
		if (Up_DownSlider.value > 0) {
			Debug.Log ("Slider Value Going Down : : " +Up_DownSlider.value);
			bottom_height = AirPlane_Model.transform.position.y;
			// Descent stops once the height drops below 15, again with an overshoot of up to one
			// frame's step.
			if (bottom_height >= 15) {
				Debug.Log (" Down Height = "+bottom_height);
				AirPlane_Model.transform.Translate (-Vector3.up * Up_Speed * Time.deltaTime, Space.World);
			}
		}
	}

	}
	
	


public class BulletOld : MonoBehaviour
{
	public float speed;
	Vector3 userdirection = Vector3.forward;

	public Transform shootSpawn;
	public GameObject wall;
	void Start()
	{
		

	}
	void Update()
	{
		transform.Translate(userdirection * speed * Time.deltaTime);


	}
	void FixedUpdate()
	{
		
	}

	/// <summary>
	/// Only a collider tagged "Tunnel" counts: a wall copy is left at the projectile's pose and the
	/// projectile is removed.
	/// </summary>
	void OnCollisionEnter(Collision obj)
	{
		if (obj.collider.tag=="Tunnel") {
			Instantiate (wall, transform.position, transform.rotation);
			Destroy (gameObject);
		}
	}

}
public class Player_Controller : MonoBehaviour
{
	public GameObject shot;             // The type of projectile that the player spawns
	public Transform shotspawn;         // Where the projectiles are spawned from.
	private bool Firing;
	public float firerate;        // How fast the player can shoot in seconds.
	private float nextfire;             // Within the code, the time at which the player can next fire


	void Start()
	{
		
	}


	public void FixedUpdate()
	{
		// Example: with firerate 0.5, a shot at time 2.0 sets nextfire to 2.5, so the next shot
		// comes on the first fixed step after 2.5.
		if (Firing && Time.time > nextfire)
		{
			nextfire = Time.time + firerate;
			Instantiate(shot, shotspawn.position, shotspawn.rotation);
		}

	}
	public void FiringCheck(bool x)
	{
		
		Firing = x;
	}
}
/////Ray Viewer

public class Ray_Viewer : MonoBehaviour
{
	public Camera fpsCam;
	public float weaponRange = 50f;                        

	void Start()
	{
	}
	void Update()
	{
		Vector3 rayOrigin = fpsCam.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, 0f));
		Debug.DrawRay(rayOrigin, fpsCam.transform.forward * weaponRange, Color.green);
	}
}
