/*
 * Holds one enemy's health as a fraction starting at 1 and smooths a UI fill image toward it every
 * frame. Enemy_health_Function removes 0.1 for each call numbered 3, and a collision with a
 * Rocket-tagged object sets health to -1. Whichever makes health negative first runs the death
 * steps, and Enemy3Alive limits them to a single run. Those steps animate the tagged enemy's
 * death, clear its GameManager flags, lower the stage enemy count, play effects and schedule
 * destruction.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthSliderEnemy3 : MonoBehaviour
{
    public float Enemy3_Health;
    public float Enemy3_current_Damage;
    public bool Enemy3Alive = true;
    public Image EnemyHealthSlider3;
    public static HealthSliderEnemy3 ins;
    public GameObject Enemy3;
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
        // Set only in Start, so the static reference is null before then and points at the last
        // instance to start.
        ins = this;
        Enemy3_current_Damage = 0;
        EnemyHealthSlider3.fillAmount = 1;
        Enemy3_Health = 1f;
        Enemy3 = GameObject.FindGameObjectWithTag("Enemy3");

    }

    // Update is called once per frame

    void Update()
    {
        EnemyHealthSlider3.fillAmount = Mathf.Lerp(EnemyHealthSlider3.fillAmount, Enemy3_Health, (Time.deltaTime * 10));
    }

    public void Enemy_health_Function(float Player_Gundamage, int Enemy_num)
    {

        print("addd");
        if (Enemy_num == 3)
        {
            Enemy3_Health -= 0.1f;
            print("Enemy Health 3  " + Enemy3_Health);

            if (Enemy3_Health < 0)
            {
                // Without this flag, every later hit would lower the stage enemy count again.
                if (Enemy3Alive)
                {
                    Enemy3Alive = false;
                    Enemy3.GetComponent<Animator>().SetTrigger("Die");
                    print("enemy3 taking damage");

                    GameManager.enemy3firing = false;

                    GameManager.ins.GettingEnemy3_Tag = false;



                    // Invoke finds the method by name, so the string must match DestroyEnemy.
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
        if (col.gameObject.tag == "Rocket")
        {
            Enemy3_Health = -1f;

        }

        if (Enemy3_Health < 0)
        {
            if (Enemy3Alive)
            {
                Enemy3Alive = false;
                Enemy3.GetComponent<Animator>().SetTrigger("Die");
                print("enemy3 taking damage");

                GameManager.enemy3firing = false;

                GameManager.ins.GettingEnemy3_Tag = false;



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
