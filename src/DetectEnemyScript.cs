/*
 * Each frame, this reads the saved level number to decide how many numbered enemy slots are in
 * play (two, three, four, five, seven or eight). For each slot whose GameManager flag is set, it
 * turns a pointer toward the object tagged with that slot's name and casts a ray from the slot's
 * emitter to set or clear the matching static firing flag on GameManager. The same pass swaps
 * ground and air map markers: when air control is on and MapMarker's static instance has
 * GroundMarkeNotAppear at 1, it disables each flagged slot's MapMarker and queues a delayed call
 * that enables AirMapMarker components. When air control is off and x has already been set to 1,
 * it re-enables the MapMarker components and queues a delayed call that sets MapMarker's isActive.
 * GameManager.ins and MapMarker.MapMIns must already be set by the first Update whose level number
 * matches a block.
 */
using UnityEngine;

public class DetectEnemyScript : MonoBehaviour 
{
	
	/// <summary>
	/// Holds Time.time plus fireRate, written at the start of the firing methods for slots 2 to 8;
	/// slot 1 never writes it.
	/// </summary>
	private float nextFire;
	/// <summary>
	/// Seconds added to Time.time to form nextFire; with the default 0.25, a call at time 10 stores
	/// 10.25.
	/// </summary>
	public float fireRate = 0.25f;
	/// <summary>
	/// Maximum length of every slot's raycast; with the default 50, a target 60 units away gives no
	/// hit, which clears that slot's firing flag.
	/// </summary>
	public float weaponRange = 50f;
	/// <summary>
	/// Force applied along the reversed surface normal to any rigidbody the ray hits, once per
	/// call, so with one call per frame the push repeats on every frame the ray stays on that body.
	/// </summary>
	public float hitForce = 50f;
	/// <summary>
	/// Hit distance at or below which a slot's firing flag turns on. The int is compared with the
	/// float hit.distance, so with 23 a hit at 23.0 fires and one at 23.01 does not. The 30.0
	/// override in the firing methods blocks firing only while this stays below 30.
	/// </summary>
	public int ShootingDistance = 23;
	/// <summary>
	/// Assigned in Start, so it is null until this component's Start has run.
	/// </summary>
	public static DetectEnemyScript ins;

	/// <summary>
	/// Emitters for slots 1 to 8: each gives the world origin and forward direction of that slot's
	/// raycast, and slot N's emitter is read only by EnemyN_Firing_Method.
	/// </summary>
	public GameObject Enemy1Emit;
	public GameObject Enemy2Emit;
	public GameObject Enemy3Emit;
	public GameObject Enemy4Emit;
	public GameObject Enemy5Emit;
	public GameObject Enemy6Emit;
	public GameObject Enemy7Emit;
	public GameObject Enemy8Emit;

	/// <summary>
	/// Pointers for slots 1 to 8: each is rotated on every call to face the object tagged EnemyN,
	/// and its position is where the debug ray is drawn from.
	/// </summary>
	public Transform Enemy1Pointer;
	public Transform Enemy2Pointer;
	public Transform Enemy3Pointer;
	public Transform Enemy4Pointer;
	public Transform Enemy5Pointer;
	public Transform Enemy6Pointer;
	public Transform Enemy7Pointer;
	public Transform Enemy8Pointer;

	/// <summary>
	/// Starts at 0 and is set to 1 on the first frame any level block takes its air branch; this
	/// class never sets it back, so after that every frame with air control off takes the ground
	/// branch.
	/// </summary>
	public int x;


	void  Start()
	{
		// If more than one instance exists, the one whose Start ran last is kept.
		ins = this;
	}

	/// <summary>
	/// This is called through Invoke by its method name as a string. Renaming it breaks the call
	/// without a compile error. Each AppearNInAirControll method looks up the tags from Enemy1 up
	/// to EnemyN whose GettingEnemyN_Tag flag is still set, as Update does.
	/// </summary>
	public void AppearInAirControll()
	{
		// If a flag is set but no active object carries the tag, or that object has no
		// AirMapMarker, the lookup yields null and the .enabled access throws, which stops the
		// rest of this invoked call.
		if (GameManager.ins.GettingEnemy1_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy1").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy2_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy2").GetComponent<AirMapMarker>().enabled = true;
	}

	/// <summary>
	/// Same lookup for tags Enemy1 to Enemy3; Update invokes it by name for levels 1 and 5, so a
	/// rename breaks that call silently.
	/// </summary>
	public void Appear3InAirControll()
	{
		if (GameManager.ins.GettingEnemy1_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy1").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy2_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy2").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy3_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy3").GetComponent<AirMapMarker>().enabled = true;
	}

	/// <summary>
	/// Same lookup for tags Enemy1 to Enemy4, invoked by name from the level 2 block.
	/// </summary>
	public void Appear4InAirControll()
	{
		if (GameManager.ins.GettingEnemy1_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy1").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy2_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy2").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy3_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy3").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy4_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy4").GetComponent<AirMapMarker>().enabled = true;
	}

	/// <summary>
	/// Same lookup for tags Enemy1 to Enemy5, invoked by name for levels 3, 4, 8, 9, 10 and 12.
	/// </summary>
	public void Appear5InAirControll()
	{
		if (GameManager.ins.GettingEnemy1_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy1").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy2_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy2").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy3_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy3").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy4_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy4").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy5_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy5").GetComponent<AirMapMarker>().enabled = true;
	}

	/// <summary>
	/// Same lookup for tags Enemy1 to Enemy7, invoked by name for levels 6 and 11; no level block
	/// uses exactly six slots.
	/// </summary>
	public void Appear7InAirControll()
	{
		if (GameManager.ins.GettingEnemy1_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy1").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy2_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy2").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy3_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy3").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy4_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy4").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy5_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy5").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy6_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy6").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy7_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy7").GetComponent<AirMapMarker>().enabled = true;
	}

	/// <summary>
	/// Same lookup for all eight tags, invoked by name for levels 7, 13 and 14.
	/// </summary>
	public void Appear8InAirControll()
	{
		if (GameManager.ins.GettingEnemy1_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy1").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy2_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy2").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy3_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy3").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy4_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy4").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy5_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy5").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy6_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy6").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy7_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy7").GetComponent<AirMapMarker>().enabled = true;
		if (GameManager.ins.GettingEnemy8_Tag == true)
		GameObject.FindGameObjectWithTag("Enemy8").GetComponent<AirMapMarker>().enabled = true;
	}


	/// <summary>
	/// Invoked by name 3 seconds after each frame that takes a ground branch. It only sets isActive
	/// on MapMarker's static instance, leaving the per-enemy components as the ground branch set
	/// them.
	/// </summary>
	public void AppearInGroundControll()
	{
		MapMarker.MapMIns.isActive = true;
	}
	

	public void Update () 
	{
		// PlayerPrefs.GetInt returns 0 when the key is missing, so an unsaved level number runs
		// this two-slot block. The level blocks cover 0 to 14 as separate if statements, and any
		// other value skips all marker and firing work for that frame.
		if (PlayerPrefs.GetInt ("LevelNumber_PPrefs") == 0) 
		{
			// The air branch needs both conditions. Otherwise the else branch runs only when air
			// control is off and x is already 1, so a frame with air control on and
			// GroundMarkeNotAppear not 1 changes no markers here.
			if(MapMarker.MapMIns.GroundMarkeNotAppear == 1 && GameManager.ins.Controll_Active_Air == true)
			{
				// Each lookup expects an active object with the tag and a MapMarker component
				// while its flag is set; if one is missing, the access throws and ends this Update
				// before the Invoke and the firing calls below.
				if (GameManager.ins.GettingEnemy1_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy1").GetComponent<MapMarker>().enabled = false;

				if (GameManager.ins.GettingEnemy2_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy2").GetComponent<MapMarker>().enabled = false;

				// Invoke is called again on every frame while both conditions hold, so many
				// delayed calls can be queued at once. Each one turns the air markers on 2 seconds
				// after its own frame. The air marker methods enable markers for every enemy tag
				// in the set whose GettingEnemyN_Tag flag is set, so each such object needs an
				// AirMapMarker component.
				Invoke("AppearInAirControll" , 2);
				// Records that air markers were requested, which arms the ground branch for when
				// air control turns off.
				x = 1;
			}
			else if (GameManager.ins.Controll_Active_Air == false && x == 1  )
			{
				// The ground branch restores MapMarker on each flagged slot. It runs on every
				// frame while air control stays off, not once, and each run queues another
				// AppearInGroundControll.
				if (GameManager.ins.GettingEnemy1_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy1").GetComponent<MapMarker>().enabled = true;

				if (GameManager.ins.GettingEnemy2_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy2").GetComponent<MapMarker>().enabled = true;

				Invoke("AppearInGroundControll" , 3);
			}

			// Firing checks run every frame in both modes; during air control the firing methods
			// clear their own flags.
			if (GameManager.ins.GettingEnemy1_Tag == true)
			Enemy1_Firing_Method();

			if (GameManager.ins.GettingEnemy2_Tag == true)
			Enemy2_Firing_Method();
		}




		// Levels 1 and 5 repeat the level 0 steps with a third slot and call Appear3InAirControll
		// instead.
		if (PlayerPrefs.GetInt ("LevelNumber_PPrefs") == 1 || PlayerPrefs.GetInt ("LevelNumber_PPrefs") == 5) 
		{
			if(MapMarker.MapMIns.GroundMarkeNotAppear == 1 && GameManager.ins.Controll_Active_Air == true)
			{
				if (GameManager.ins.GettingEnemy1_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy1").GetComponent<MapMarker>().enabled = false;
				
				if (GameManager.ins.GettingEnemy2_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy2").GetComponent<MapMarker>().enabled = false;

				if (GameManager.ins.GettingEnemy3_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy3").GetComponent<MapMarker>().enabled = false;

				Invoke("Appear3InAirControll" , 2);
				x = 1;
			}
			else if (GameManager.ins.Controll_Active_Air == false && x == 1  )
			{
				if (GameManager.ins.GettingEnemy1_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy1").GetComponent<MapMarker>().enabled = true;

				if (GameManager.ins.GettingEnemy2_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy2").GetComponent<MapMarker>().enabled = true;

				if (GameManager.ins.GettingEnemy3_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy3").GetComponent<MapMarker>().enabled = true;

				Invoke("AppearInGroundControll" , 3);
			}

			if (GameManager.ins.GettingEnemy1_Tag == true)
			Enemy1_Firing_Method();

			if (GameManager.ins.GettingEnemy2_Tag == true)
			Enemy2_Firing_Method();

			if (GameManager.ins.GettingEnemy3_Tag == true)
			Enemy3_Firing_Method();
		}




		// Level 2 repeats the same steps for slots 1 to 4 with Appear4InAirControll.
		if (PlayerPrefs.GetInt ("LevelNumber_PPrefs") == 2) 
		{
			if(MapMarker.MapMIns.GroundMarkeNotAppear == 1 && GameManager.ins.Controll_Active_Air == true)
			{
				if (GameManager.ins.GettingEnemy1_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy1").GetComponent<MapMarker>().enabled = false;
				
				if (GameManager.ins.GettingEnemy2_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy2").GetComponent<MapMarker>().enabled = false;
				
				if (GameManager.ins.GettingEnemy3_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy3").GetComponent<MapMarker>().enabled = false;

				if (GameManager.ins.GettingEnemy4_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy4").GetComponent<MapMarker>().enabled = false;
				

				Invoke("Appear4InAirControll" , 2);
				x = 1;
			}
			else if (GameManager.ins.Controll_Active_Air == false && x == 1  )
			{
				if (GameManager.ins.GettingEnemy1_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy1").GetComponent<MapMarker>().enabled = true;
				
				if (GameManager.ins.GettingEnemy2_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy2").GetComponent<MapMarker>().enabled = true;

				if (GameManager.ins.GettingEnemy3_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy3").GetComponent<MapMarker>().enabled = true;

				if (GameManager.ins.GettingEnemy4_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy4").GetComponent<MapMarker>().enabled = true;

				Invoke("AppearInGroundControll" , 3);
			}
			
			if (GameManager.ins.GettingEnemy1_Tag == true)
			Enemy1_Firing_Method();
			
			if (GameManager.ins.GettingEnemy2_Tag == true)
			Enemy2_Firing_Method();

			if (GameManager.ins.GettingEnemy3_Tag == true)
			Enemy3_Firing_Method();

			if (GameManager.ins.GettingEnemy4_Tag == true)
			Enemy4_Firing_Method();
		}




		// These six levels use slots 1 to 5 and Appear5InAirControll.
		if (PlayerPrefs.GetInt ("LevelNumber_PPrefs") == 3 || PlayerPrefs.GetInt ("LevelNumber_PPrefs") == 4 || PlayerPrefs.GetInt ("LevelNumber_PPrefs") == 8 || PlayerPrefs.GetInt ("LevelNumber_PPrefs") == 9 || PlayerPrefs.GetInt ("LevelNumber_PPrefs") == 10 || PlayerPrefs.GetInt ("LevelNumber_PPrefs") == 12) 
		{
			if(MapMarker.MapMIns.GroundMarkeNotAppear == 1 && GameManager.ins.Controll_Active_Air == true)
			{ 
				if (GameManager.ins.GettingEnemy1_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy1").GetComponent<MapMarker>().enabled = false;
				
				if (GameManager.ins.GettingEnemy2_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy2").GetComponent<MapMarker>().enabled = false;
				
				if (GameManager.ins.GettingEnemy3_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy3").GetComponent<MapMarker>().enabled = false;
				
				if (GameManager.ins.GettingEnemy4_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy4").GetComponent<MapMarker>().enabled = false;

				if (GameManager.ins.GettingEnemy5_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy5").GetComponent<MapMarker>().enabled = false;

				Invoke("Appear5InAirControll" , 2);
				x = 1;
			}
			else if (GameManager.ins.Controll_Active_Air == false && x == 1  )
			{
				if (GameManager.ins.GettingEnemy1_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy1").GetComponent<MapMarker>().enabled = true;
				
				if (GameManager.ins.GettingEnemy2_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy2").GetComponent<MapMarker>().enabled = true;
				
				if (GameManager.ins.GettingEnemy3_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy3").GetComponent<MapMarker>().enabled = true;
				
				if (GameManager.ins.GettingEnemy4_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy4").GetComponent<MapMarker>().enabled = true;

				if (GameManager.ins.GettingEnemy5_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy5").GetComponent<MapMarker>().enabled = true;

				Invoke("AppearInGroundControll" , 3);
			}
			
			if (GameManager.ins.GettingEnemy1_Tag == true)
			Enemy1_Firing_Method();
			
			if (GameManager.ins.GettingEnemy2_Tag == true)
			Enemy2_Firing_Method();
			
			if (GameManager.ins.GettingEnemy3_Tag == true)
			Enemy3_Firing_Method();
			
			if (GameManager.ins.GettingEnemy4_Tag == true)
			Enemy4_Firing_Method();

			if (GameManager.ins.GettingEnemy5_Tag == true)
			Enemy5_Firing_Method();
		}




		// Levels 6 and 11 use slots 1 to 7 and Appear7InAirControll.
		if (PlayerPrefs.GetInt ("LevelNumber_PPrefs") == 6 || PlayerPrefs.GetInt ("LevelNumber_PPrefs") == 11) 
		{
			if(MapMarker.MapMIns.GroundMarkeNotAppear == 1 && GameManager.ins.Controll_Active_Air == true)
			{
				if (GameManager.ins.GettingEnemy1_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy1").GetComponent<MapMarker>().enabled = false;
				
				if (GameManager.ins.GettingEnemy2_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy2").GetComponent<MapMarker>().enabled = false;
				
				if (GameManager.ins.GettingEnemy3_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy3").GetComponent<MapMarker>().enabled = false;
				
				if (GameManager.ins.GettingEnemy4_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy4").GetComponent<MapMarker>().enabled = false;

				if (GameManager.ins.GettingEnemy5_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy5").GetComponent<MapMarker>().enabled = false;

				if (GameManager.ins.GettingEnemy6_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy6").GetComponent<MapMarker>().enabled = false;

				if (GameManager.ins.GettingEnemy7_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy7").GetComponent<MapMarker>().enabled = false;

				Invoke("Appear7InAirControll" , 2);
				x = 1;
			}
			else if (GameManager.ins.Controll_Active_Air == false && x == 1  )
			{
				if (GameManager.ins.GettingEnemy1_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy1").GetComponent<MapMarker>().enabled = true;
				
				if (GameManager.ins.GettingEnemy2_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy2").GetComponent<MapMarker>().enabled = true;
				
				if (GameManager.ins.GettingEnemy3_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy3").GetComponent<MapMarker>().enabled = true;
				
				if (GameManager.ins.GettingEnemy4_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy4").GetComponent<MapMarker>().enabled = true;

				if (GameManager.ins.GettingEnemy5_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy5").GetComponent<MapMarker>().enabled = true;

				if (GameManager.ins.GettingEnemy6_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy6").GetComponent<MapMarker>().enabled = true;

				if (GameManager.ins.GettingEnemy7_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy7").GetComponent<MapMarker>().enabled = true;

				Invoke("AppearInGroundControll" , 3);
			}
			
			if (GameManager.ins.GettingEnemy1_Tag == true)
			Enemy1_Firing_Method();
			
			if (GameManager.ins.GettingEnemy2_Tag == true)
			Enemy2_Firing_Method();
			
			if (GameManager.ins.GettingEnemy3_Tag == true)
			Enemy3_Firing_Method();
			
			if (GameManager.ins.GettingEnemy4_Tag == true)
			Enemy4_Firing_Method();

			if (GameManager.ins.GettingEnemy5_Tag == true)
			Enemy5_Firing_Method();

			if (GameManager.ins.GettingEnemy6_Tag == true)
			Enemy6_Firing_Method();

			if (GameManager.ins.GettingEnemy7_Tag == true)
			Enemy7_Firing_Method();
		}




		// Levels 7, 13 and 14 use all eight slots; this is the only block in Update that reaches
		// Enemy8_Firing_Method.
		if (PlayerPrefs.GetInt ("LevelNumber_PPrefs") == 7 || PlayerPrefs.GetInt ("LevelNumber_PPrefs") == 13 || PlayerPrefs.GetInt ("LevelNumber_PPrefs") == 14) 
		{
			if(MapMarker.MapMIns.GroundMarkeNotAppear == 1 && GameManager.ins.Controll_Active_Air == true)
			{
				if (GameManager.ins.GettingEnemy1_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy1").GetComponent<MapMarker>().enabled = false;
				
				if (GameManager.ins.GettingEnemy2_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy2").GetComponent<MapMarker>().enabled = false;
				
				if (GameManager.ins.GettingEnemy3_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy3").GetComponent<MapMarker>().enabled = false;
				
				if (GameManager.ins.GettingEnemy4_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy4").GetComponent<MapMarker>().enabled = false;
				
				if (GameManager.ins.GettingEnemy5_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy5").GetComponent<MapMarker>().enabled = false;
				
				if (GameManager.ins.GettingEnemy6_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy6").GetComponent<MapMarker>().enabled = false;
				
				if (GameManager.ins.GettingEnemy7_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy7").GetComponent<MapMarker>().enabled = false;

				if (GameManager.ins.GettingEnemy8_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy8").GetComponent<MapMarker>().enabled = false;
				
				Invoke("Appear8InAirControll" , 2);
				x = 1;
			}
			else if (GameManager.ins.Controll_Active_Air == false && x == 1  )
			{
				if (GameManager.ins.GettingEnemy1_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy1").GetComponent<MapMarker>().enabled = true;
				
				if (GameManager.ins.GettingEnemy2_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy2").GetComponent<MapMarker>().enabled = true;
				
				if (GameManager.ins.GettingEnemy3_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy3").GetComponent<MapMarker>().enabled = true;
				
				if (GameManager.ins.GettingEnemy4_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy4").GetComponent<MapMarker>().enabled = true;
				
				if (GameManager.ins.GettingEnemy5_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy5").GetComponent<MapMarker>().enabled = true;
				
				if (GameManager.ins.GettingEnemy6_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy6").GetComponent<MapMarker>().enabled = true;
				
				if (GameManager.ins.GettingEnemy7_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy7").GetComponent<MapMarker>().enabled = true;

				if (GameManager.ins.GettingEnemy8_Tag == true)
				GameObject.FindGameObjectWithTag("Enemy8").GetComponent<MapMarker>().enabled = true;
 
				Invoke("AppearInGroundControll" , 3);
			}
			
			if (GameManager.ins.GettingEnemy1_Tag == true)
			Enemy1_Firing_Method();
			
			if (GameManager.ins.GettingEnemy2_Tag == true)
			Enemy2_Firing_Method();
			
			if (GameManager.ins.GettingEnemy3_Tag == true)
			Enemy3_Firing_Method();
			
			if (GameManager.ins.GettingEnemy4_Tag == true)
			Enemy4_Firing_Method();
			
			if (GameManager.ins.GettingEnemy5_Tag == true)
			Enemy5_Firing_Method();
			
			if (GameManager.ins.GettingEnemy6_Tag == true)
			Enemy6_Firing_Method();
			
			if (GameManager.ins.GettingEnemy7_Tag == true)
			Enemy7_Firing_Method();

			if (GameManager.ins.GettingEnemy8_Tag == true)
			Enemy8_Firing_Method();
		}
	}



	// Ememy 1.  Firing Raycast and Pointer Method

	public void Enemy1_Firing_Method()
	{
		// The direction is the emitter's forward axis in world space, read before the pointer
		// turns on this call, so if the LookAt below moves the emitter, the ray follows that turn
		// only from the next call.
		Vector3 fwd = Enemy1Emit.transform.TransformDirection(Vector3.forward);
		// FindGameObjectWithTag returns null when no active object has the tag, and .transform on
		// null throws, so the slot's flag must be set only while its tagged object exists.
		Enemy1Pointer.LookAt(GameObject.FindGameObjectWithTag("Enemy1").transform);
		// Scene-view aid only: it starts at the pointer's position, not at the ray's origin, and
		// is always 50 units long whatever weaponRange is.
		Debug.DrawRay(Enemy1Pointer.position, fwd*50, Color.cyan);

		RaycastHit hit;
		// When the ray hits nothing within weaponRange, the firing flag is cleared, so an enemy
		// that was firing stops once the ray loses its target.
		if (Physics.Raycast(Enemy1Emit.transform.position, fwd, out hit, weaponRange))
		{	


			// Any of three states forces the flag off: this enemy's health below 0, player health
			// below -0.1, or air control. Setting hit.distance to 30 makes the tag check below see
			// 30 > 23 and clear the flag again rather than set it.
			if (HealthSliderEnemy.ins.Enemy1_Health < 0 || HealthSliderPlayer.ins.Player_Health < -0.1 || GameManager.ins.Controll_Active_Air == true)
			{hit.distance = 30.0f; GameManager.enemy1firing = false;}
			
			// Only a first hit on a collider tagged Enemy1 changes the flag here. If something
			// else blocks the ray within range, the flag keeps its previous value unless the
			// override above cleared it. Example: a hit at 18 sets it and a hit at 40 clears it.
			if(hit.collider.tag == "Enemy1")
			{
				if(hit.distance <= ShootingDistance)
				{
					GameManager.enemy1firing = true;
				}
				else if (hit.distance > ShootingDistance)
				{
					GameManager.enemy1firing = false;
				}
			}
			
			// The push happens on every hit on a rigidbody, whether or not the flag was set.
			if (hit.rigidbody != null)
			{
				hit.rigidbody.AddForce(-hit.normal * hitForce); 
			}
		}
		else GameManager.enemy1firing = false;
	}


	
	// Ememy 2.  Firing Raycast and Pointer Method
	
	public void Enemy2_Firing_Method()
	{
		nextFire = Time.time + fireRate;

		Vector3 fwd = Enemy2Emit.transform.TransformDirection(Vector3.forward);
		// Same steps as slot 1, using the Enemy2 tag, Enemy2Emit, Enemy2Pointer and
		// HealthSliderEnemy2.
		Enemy2Pointer.LookAt(GameObject.FindGameObjectWithTag("Enemy2").transform);
		Debug.DrawRay(Enemy2Pointer.position, fwd*50, Color.cyan);

		RaycastHit hit;
		if (Physics.Raycast(Enemy2Emit.transform.position, fwd, out hit, weaponRange))
		{	

			// HealthSliderEnemy2.ins is read only when the ray hits something, so a missing slider
			// instance throws only on a hit.
			if (HealthSliderEnemy2.ins.Enemy2_Health < 0 || HealthSliderPlayer.ins.Player_Health < -0.1 || GameManager.ins.Controll_Active_Air == true)
			{hit.distance = 30.0f; GameManager.enemy2firing = false;}

			// Unlike slot 1, the tag check is skipped during air control, so the flag then rests
			// on the clear above rather than on the 30.0 distance.
			if (GameManager.ins.Controll_Active_Air == false)
			{
				if(hit.collider.tag == "Enemy2")
				{
					if(hit.distance <= ShootingDistance)
					{
						// Logs on every frame the slot qualifies, so the console gets one line per
						// frame while it fires.
						print ("ENEMY 2 - DISTANCE: " + hit.distance);
						GameManager.enemy2firing = true;
					}
					else if (hit.distance > ShootingDistance)
					{
						GameManager.enemy2firing = false;
					}
				}
			}
			
			if (hit.rigidbody != null)
			{
				hit.rigidbody.AddForce(-hit.normal * hitForce); 
			}
		}
		else GameManager.enemy2firing = false;
	}


	
	// Ememy 3.  Firing Raycast and Pointer Method
	
	public void Enemy3_Firing_Method()
	{
		nextFire = Time.time + fireRate;

		Vector3 fwd = Enemy3Emit.transform.TransformDirection(Vector3.forward);
		// Same steps as slot 2 for the Enemy3 tag, including the skip of the tag check during air
		// control.
		Enemy3Pointer.LookAt(GameObject.FindGameObjectWithTag("Enemy3").transform);
		Debug.DrawRay(Enemy3Pointer.position, fwd*50, Color.cyan);

		RaycastHit hit;
		if (Physics.Raycast(Enemy3Emit.transform.position, fwd, out hit, weaponRange))
		{	

			if (HealthSliderEnemy3.ins.Enemy3_Health < 0 || HealthSliderPlayer.ins.Player_Health < -0.1 || GameManager.ins.Controll_Active_Air == true)
			{hit.distance = 30.0f; GameManager.enemy3firing = false;}

			if (GameManager.ins.Controll_Active_Air == false)
			{
				if(hit.collider.tag == "Enemy3")
				{
					if(hit.distance <= ShootingDistance)
					{
						// Both outcomes log with their distance, so each frame the ray rests on
						// Enemy3 writes one line.
						print ("ENEMY 3 - DISTANCE Smaller: " + hit.distance);
						GameManager.enemy3firing = true;
					}
					else if (hit.distance > ShootingDistance)
					{
						print ("ENEMY 3 - DISTANCE Larger: " + hit.distance);
						GameManager.enemy3firing = false;
					}
				}
			}
			
			if (hit.rigidbody != null)
			{
				hit.rigidbody.AddForce(-hit.normal * hitForce); 
			}
		}
		else GameManager.enemy3firing = false;
	}


	
	// Ememy 4.  Firing Raycast and Pointer Method
	
	public void Enemy4_Firing_Method()
	{
		nextFire = Time.time + fireRate;

		Vector3 fwd = Enemy4Emit.transform.TransformDirection(Vector3.forward);
		// Slots 4 to 8 follow slot 1's order: override, tag check, and then the push, with no
		// air-control guard around the tag check.
		Enemy4Pointer.LookAt(GameObject.FindGameObjectWithTag("Enemy4").transform);
		Debug.DrawRay(Enemy4Pointer.position, fwd*50, Color.cyan);

		RaycastHit hit;
		if (Physics.Raycast(Enemy4Emit.transform.position, fwd, out hit, weaponRange))
		{	

			// Same three conditions as slot 1, with HealthSliderEnemy4 for this slot's health.
			if (HealthSliderEnemy4.ins.Enemy4_Health < 0 || HealthSliderPlayer.ins.Player_Health < -0.1 || GameManager.ins.Controll_Active_Air == true)
			{hit.distance = 30.0f; GameManager.enemy4firing = false;}

			// The flag changes only for a first hit tagged Enemy4, so a blocking object within
			// range leaves it as it was.
			if(hit.collider.tag == "Enemy4")
			{
				if(hit.distance <= ShootingDistance)
				{
					GameManager.enemy4firing = true;
				}
				else if (hit.distance > ShootingDistance)
				{
					GameManager.enemy4firing = false;
				}
			}
			
			if(GameManager.ins.Controll_Active_Air == true)
			{
				hit.distance = 30.0f;
			}
			
			if (hit.rigidbody != null)
			{
				hit.rigidbody.AddForce(-hit.normal * hitForce); 
			}
		}
		else GameManager.enemy4firing = false;
	}





	// Ememy 5.  Firing Raycast and Pointer Method
	
	public void Enemy5_Firing_Method()
	{
		nextFire = Time.time + fireRate;

		Vector3 fwd = Enemy5Emit.transform.TransformDirection(Vector3.forward);
		// Slot 5 runs for every level block that uses at least five slots: 3, 4, 6 to 14.
		Enemy5Pointer.LookAt(GameObject.FindGameObjectWithTag("Enemy5").transform);
		Debug.DrawRay(Enemy5Pointer.position, fwd*50, Color.cyan);

		RaycastHit hit;
		if (Physics.Raycast(Enemy5Emit.transform.position, fwd, out hit, weaponRange))
		{	

			// HealthSliderEnemy5.ins is read only when the ray hits, and the override clears the
			// flag before the distance test.
			if (HealthSliderEnemy5.ins.Enemy5_Health < 0 || HealthSliderPlayer.ins.Player_Health < -0.1 || GameManager.ins.Controll_Active_Air == true)
			{hit.distance = 30.0f; GameManager.enemy5firing = false;}

			if(hit.collider.tag == "Enemy5")
			{
				if(hit.distance <= ShootingDistance)
				{
					GameManager.enemy5firing = true;
				}
				else if (hit.distance > ShootingDistance)
				{
					GameManager.enemy5firing = false;
				}
			}
			
			if(GameManager.ins.Controll_Active_Air == true)
			{
				hit.distance = 30.0f;
			}
			
			if (hit.rigidbody != null)
			{
				hit.rigidbody.AddForce(-hit.normal * hitForce); 
			}
		}
		else GameManager.enemy5firing = false;
	}





	// Ememy 6.  Firing Raycast and Pointer Method
	
	public void Enemy6_Firing_Method()
	{
		nextFire = Time.time + fireRate;

		Vector3 fwd = Enemy6Emit.transform.TransformDirection(Vector3.forward);
		// Slot 6 is reached from Update only in the blocks for levels 6, 7, 11, 13 and 14.
		Enemy6Pointer.LookAt(GameObject.FindGameObjectWithTag("Enemy6").transform);
		Debug.DrawRay(Enemy6Pointer.position, fwd*50, Color.cyan);

		RaycastHit hit;
		if (Physics.Raycast(Enemy6Emit.transform.position, fwd, out hit, weaponRange))
		{	

			// The forced distance of 30 exceeds the default ShootingDistance of 23, so the tag
			// check below also leaves the flag false.
			if (HealthSliderEnemy6.ins.Enemy6_Health < 0 || HealthSliderPlayer.ins.Player_Health < -0.1 || GameManager.ins.Controll_Active_Air == true)
			{hit.distance = 30.0f; GameManager.enemy6firing = false;}

			if(hit.collider.tag == "Enemy6")
			{
				if(hit.distance <= ShootingDistance)
				{
					GameManager.enemy6firing = true;
				}
				else if (hit.distance > ShootingDistance)
				{
					GameManager.enemy6firing = false;
				}
			}
			
			if(GameManager.ins.Controll_Active_Air == true)
			{
				hit.distance = 30.0f;
			}
			
			if (hit.rigidbody != null)
			{
				hit.rigidbody.AddForce(-hit.normal * hitForce); 
			}
		}
		else GameManager.enemy6firing = false;
	}





	// Ememy 7.  Firing Raycast and Pointer Method
	
	public void Enemy7_Firing_Method()
	{
		nextFire = Time.time + fireRate;

		Vector3 fwd = Enemy7Emit.transform.TransformDirection(Vector3.forward);
		// Slot 7 is reached from the same five level blocks as slot 6.
		Enemy7Pointer.LookAt(GameObject.FindGameObjectWithTag("Enemy7").transform);
		Debug.DrawRay(Enemy7Pointer.position, fwd*50, Color.cyan);

		RaycastHit hit;
		if (Physics.Raycast(Enemy7Emit.transform.position, fwd, out hit, weaponRange))
		{	

			if (HealthSliderEnemy7.ins.Enemy7_Health < 0 || HealthSliderPlayer.ins.Player_Health < -0.1 || GameManager.ins.Controll_Active_Air == true)
			{hit.distance = 30.0f; GameManager.enemy7firing = false;}

			// A hit at or below ShootingDistance on the Enemy7 tag sets the flag; one further out,
			// up to weaponRange, clears it.
			if(hit.collider.tag == "Enemy7")
			{
				if(hit.distance <= ShootingDistance)
				{
					GameManager.enemy7firing = true;
				}
				else if (hit.distance > ShootingDistance)
				{
					GameManager.enemy7firing = false;
				}
			}
			
			if(GameManager.ins.Controll_Active_Air == true)
			{
				hit.distance = 30.0f;
			}
			
			if (hit.rigidbody != null)
			{
				hit.rigidbody.AddForce(-hit.normal * hitForce); 
			}
		}
		else GameManager.enemy7firing = false;
	}




	// Ememy 8.  Firing Raycast and Pointer Method
	
	public void Enemy8_Firing_Method()
	{
		nextFire = Time.time + fireRate;

		Vector3 fwd = Enemy8Emit.transform.TransformDirection(Vector3.forward);
		// In Update, slot 8 runs only from the block for levels 7, 13 and 14.
		Enemy8Pointer.LookAt(GameObject.FindGameObjectWithTag("Enemy8").transform);
		Debug.DrawRay(Enemy8Pointer.position, fwd*50, Color.cyan);

		RaycastHit hit;
		if (Physics.Raycast(Enemy8Emit.transform.position, fwd, out hit, weaponRange))
		{	

			// HealthSliderEnemy8.ins is read only when the ray hits something, and any of the
			// three conditions clears the flag before the tag check.
			if (HealthSliderEnemy8.ins.Enemy8_Health < 0 || HealthSliderPlayer.ins.Player_Health < -0.1 || GameManager.ins.Controll_Active_Air == true)
			{hit.distance = 30.0f; GameManager.enemy8firing = false;}

			if(hit.collider.tag == "Enemy8")
			{
				if(hit.distance <= ShootingDistance)
				{
					GameManager.enemy8firing = true;
				}
				else if (hit.distance > ShootingDistance)
				{
					GameManager.enemy8firing = false;
				}
			}
			
			if(GameManager.ins.Controll_Active_Air == true)
			{
				hit.distance = 30.0f;
			}
			
			// As in every slot, the push uses the ray's actual hit normal and applies even when
			// the flag was cleared.
			if (hit.rigidbody != null)
			{
				hit.rigidbody.AddForce(-hit.normal * hitForce); 
			}
		}
		else GameManager.enemy8firing = false;
	}
}
