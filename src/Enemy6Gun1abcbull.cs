/*
 * Sixth enemy's gun: each frame it points its spawn point at the HeartSparkEnemy2 object and, when
 * enemy6firing and ground mode permit, spawns a bullet spaced by firerate.
 */
using UnityEngine;
using System.Collections;

public class Enemy6Gun1abcbull : MonoBehaviour {

    /// <summary>
    /// Last started copy of this component, set in Start.
    /// </summary>
    public static Enemy6Gun1abcbull instance;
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

        if (GameManager.ins.GettingPlayer_Tag && !GameManager.ins.Controll_Active_Air)
        {
            if (GameObject.FindGameObjectWithTag("HeartSparkEnemy2") == null)
            {

                // With no target, a retry two seconds later is queued on every frame.
                Invoke("WaitForFewSecondToGetPlayerTag", 2);

            }

            else
            {

                shotspawn.LookAt(GameObject.FindGameObjectWithTag("HeartSparkEnemy2").transform);

            }


        }

        // Needs both enemy6firing and Controll_Active_Air false; GameManager sets the latter false
        // after the Ground button.
        if (!GameManager.ins.Controll_Active_Air && GameManager.enemy6firing)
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
      /// Started every frame; only runs in which Time.time has passed nextfire produce a shot.
      /// </summary>
      IEnumerator Firing()
          {

              if (Time.time > nextfire)
              {
                  AudioSource.PlayOneShot(GunSound);
                  muzzleFlash.Play();
                  // With firerate 0.5, a shot at Time.time 4.0 blocks further shots until after
                  // 4.5.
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
