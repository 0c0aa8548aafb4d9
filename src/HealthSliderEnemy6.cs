/*
 * Follows one enemy's health from 1 downward and eases a UI fill image toward it every frame.
 * Health falls by 0.1 for each Enemy_health_Function call with number 6 and jumps to -1 when a
 * Rocket-tagged object collides. The first time it drops below zero, the shared death steps run
 * once under Enemy6Alive: Die animation, GameManager flags and stage count, flash, sound and a
 * destroy two seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthSliderEnemy6 : MonoBehaviour
{
	public float Enemy6_Health;
	public float Enemy6_current_Damage;
    public bool Enemy6Alive = true;
	public Image EnemyHealthSlider6;
	public static HealthSliderEnemy6 ins;
	public GameObject Enemy6;
	public ParticleSystem DestroymuzzleFlash;
	AudioSource AudioSource;
	public AudioClip DestroySound;
	
	// Use this for initialization
	void Awake()
	{
		AudioSource = GetComponent<AudioSource>();
	}
	void Start()
	{
		// Assigned in Start rather than Awake, so other code that reads ins before this Start has
		// run sees null.
		ins = this;
		Enemy6_current_Damage = 0;
		EnemyHealthSlider6.fillAmount = 1;
		Enemy6_Health = 1f;
		Enemy6 = GameObject.FindGameObjectWithTag ("Enemy6");

	}
	
	// Update is called once per frame
	
	void Update()
	{
		EnemyHealthSlider6.fillAmount = Mathf.Lerp (EnemyHealthSlider6.fillAmount, Enemy6_Health, (Time.deltaTime * 10));
	}

	public void Enemy_health_Function(float Player_Gundamage,int Enemy_num)
	{

		print ("addd");
		if (Enemy_num == 6)
		{ 
			// Example: health goes 1.0, 0.9 and on down to about 0 after ten calls; the next call
			// gives about -0.1 and triggers death.
			Enemy6_Health -= 0.1f;
			print ("Enemy Health 6  " + Enemy6_Health);

			if (Enemy6_Health < 0)
            {
                if (Enemy6Alive)
                {
                    Enemy6Alive = false;
                    Enemy6.GetComponent<Animator>().SetTrigger("Die");
                    print("enemy6 taking damage");

                    GameManager.enemy6firing = false;

                    GameManager.ins.GettingEnemy6_Tag = false;



                    Invoke("DestroyEnemy", 2f);

                    DestroymuzzleFlash.Play();

                    AudioSource.PlayOneShot(DestroySound);

                    GameManager.ins.total_enemies_per_stage = GameManager.ins.total_enemies_per_stage - 1;
                }



            }



		}


	}	

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "Rocket") {
			Enemy6_Health = -1f;

		}

		if (Enemy6_Health<0) 
		{
            if (Enemy6Alive)
            {
                Enemy6Alive = false;
                Enemy6.GetComponent<Animator>().SetTrigger("Die");
                print("enemy6 taking damage");

                GameManager.enemy6firing = false;

                GameManager.ins.GettingEnemy6_Tag = false;



                // Called by name through Invoke; the flash and the sound still play in the
                // meantime.
                Invoke("DestroyEnemy", 2f);

                DestroymuzzleFlash.Play();

                AudioSource.PlayOneShot(DestroySound);

                GameManager.ins.total_enemies_per_stage = GameManager.ins.total_enemies_per_stage - 1;
            }

		}
	}

	public void DestroyEnemy()
	{
		Destroy (gameObject);


	}
}
