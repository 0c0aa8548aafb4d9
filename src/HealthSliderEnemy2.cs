/*
 * Keeps one enemy's health in the range 1 down to below 0 and eases a UI fill image toward it each
 * frame. Gun hits come in through Enemy_health_Function, and a collision with a Rocket-tagged
 * object drops health to -1 at once. Both paths then run the same death steps, and Enemy2Alive
 * makes sure they happen only once. Death triggers the Die animation on the tagged enemy, updates
 * GameManager flags and the stage enemy count, plays effects and destroys this object after a
 * delay.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthSliderEnemy2 : MonoBehaviour {
    public float Enemy2_Health;
    public float Enemy2_current_Damage;
    public bool Enemy2Alive = true;
    public Image EnemyHealthSlider2;
    public static HealthSliderEnemy2 ins;
    public GameObject Enemy2;
    public ParticleSystem DestroymuzzleFlash;
    AudioSource AudioSource;
    public AudioClip DestroySound;

    void Awake()
    {
        AudioSource = GetComponent<AudioSource>();
    }

    // Use this for initialization
    void Start () {
        ins = this;
        Enemy2_current_Damage = 0;
        EnemyHealthSlider2.fillAmount = 1;
        Enemy2_Health = 1f;
        Enemy2 = GameObject.FindGameObjectWithTag("Enemy2");

    }
	
	// Update is called once per frame

	void Update () {
        // At 60 fps the factor is about 0.17, so the bar closes about a sixth of the gap per
        // frame.
        EnemyHealthSlider2.fillAmount = Mathf.Lerp(EnemyHealthSlider2.fillAmount, Enemy2_Health, (Time.deltaTime * 10));
    }

    public void Enemy_health_Function(float Player_Gundamage,int Enemy_num)
    {

        print("addd");
        if (Enemy_num == 2)
        {
            // A fixed 0.1 comes off per hit: from 1.0, health is near zero after ten hits, and the
            // eleventh hit at the latest takes it below zero.
            Enemy2_Health -= 0.1f;
            print("Enemy Health 2  " + Enemy2_Health);

            if (Enemy2_Health < 0 )
            {
                if(Enemy2Alive)
                {
                    Enemy2Alive = false;
                    Enemy2.GetComponent<Animator>().SetTrigger("Die");
                    print("enemy2 taking damage");
                    GameManager.enemy2firing = false;

                    GameManager.ins.GettingEnemy2_Tag = false;



                    Invoke("DestroyEnemy", 3f);

                    DestroymuzzleFlash.Play();

                    AudioSource.PlayOneShot(DestroySound);

                    GameManager.ins.total_enemies_per_stage = GameManager.ins.total_enemies_per_stage - 1;
                }



            }



        }


    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Rocket")
        {
            Enemy2_Health = -1f;

        }

        if (Enemy2_Health < 0)
        {
            if (Enemy2Alive)
            {
                Enemy2Alive = false;
                Enemy2.GetComponent<Animator>().SetTrigger("Die");
                print("enemy2 taking damage");
                GameManager.enemy2firing = false;
                GameManager.ins.GettingEnemy2_Tag = false;

                Invoke("DestroyEnemy", 2f);

                DestroymuzzleFlash.Play();

                AudioSource.PlayOneShot(DestroySound);
                GameManager.ins.total_enemies_per_stage = GameManager.ins.total_enemies_per_stage - 1;
            }

        }
    }
    public void DestroyEnemy()
    {
        Destroy(gameObject);


    }
}
