/*
 * Aims a spawn point at the object tagged HeartSparkEnemy2 and, while GameManager allows it,
 * spawns bullet prefabs from that point, spaced at least firerate seconds apart.
 */
using UnityEngine;
using System.Collections;

public class Enemy1Gun1abcbull : MonoBehaviour {

    /// <summary>
    /// Assigned in Start, so if a scene holds several copies of this component, the last one to
    /// start is the one stored here.
    /// </summary>
    public static Enemy1Gun1abcbull instance;
    public GameObject Bullet_To_shot;
    public Transform shotspawn;
    public float firerate;
    public float nextfire = 1;
    public ParticleSystem muzzleFlash;
    AudioSource AudioSource;
    public AudioClip GunSound;
    void Awake()
    {
        AudioSource = GetComponent<AudioSource>();
    }
    void Start()
    {
        instance = this;
    }
	void Update () {

        shotspawn.Find("Player");

        // When no target exists yet, a call to WaitForFewSecondToGetPlayerTag two seconds later is
        // queued on every such frame until a target appears.
        if (GameManager.ins.GettingPlayer_Tag&& !GameManager.ins.Controll_Active_Air)
        {
            if (GameObject.FindGameObjectWithTag("HeartSparkEnemy2") == null)
            {

                Invoke("WaitForFewSecondToGetPlayerTag", 2);

            }

            else
            {

                shotspawn.LookAt(GameObject.FindGameObjectWithTag("HeartSparkEnemy2").transform);

            }


        }

        // Fires only while the static enemy1firing flag is set and Controll_Active_Air is false;
        // GameManager clears that flag after the Ground button.
        if (!GameManager.ins.Controll_Active_Air && GameManager.enemy1firing)
        {
            Dummy();


        }

	}

    public void WaitForFewSecondToGetPlayerTag()
    {


        if (GameObject.FindGameObjectWithTag("HeartSparkEnemy2") != null)
        shotspawn.LookAt(GameObject.FindGameObjectWithTag("HeartSparkEnemy2").transform);
    }
    
    
      /// <summary>
      /// Started by Dummy on every frame. The code before the first yield runs at once, so the time
      /// check and the spawn happen in that same frame.
      /// </summary>
      IEnumerator Firing()
          {

              if (Time.time > nextfire)
              {
                  muzzleFlash.Play();
                  AudioSource.PlayOneShot(GunSound);
                  // nextfire starts at 1. With firerate 0.5, the first shot comes once Time.time
                  // passes 1, say at 1.02, and the next one only after 1.52.
                  nextfire = Time.time + firerate;
                  Instantiate(Bullet_To_shot,shotspawn.position,shotspawn.rotation);

                  yield return new WaitForSeconds(1);

              }

          }
    
    void Dummy()
    {


        StartCoroutine(Firing());

    }
    
}
