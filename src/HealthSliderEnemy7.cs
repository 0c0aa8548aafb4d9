/*
 * Manages health for one enemy as a float starting at 1 and animates a UI fill image toward it.
 * Enemy_health_Function does nothing beyond a log line for calls not numbered 7 and otherwise
 * subtracts 0.1, while a collision with a Rocket-tagged object sets health to -1. Either way, the
 * first drop below zero clears Enemy7Alive and runs the death steps once, reporting to GameManager
 * and removing this object after two seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthSliderEnemy7 : MonoBehaviour
{
    public float Enemy7_Health;
    public float Enemy7_current_Damage;
    public bool Enemy7Alive = true;
    public Image EnemyHealthSlider7;
    public static HealthSliderEnemy7 ins;
    public GameObject Enemy7;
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
        ins = this;
        Enemy7_current_Damage = 0;
        EnemyHealthSlider7.fillAmount = 1;
        Enemy7_Health = 1f;
        Enemy7 = GameObject.FindGameObjectWithTag("Enemy7");
    }

    // Update is called once per frame

    void Update()
    {
        // Mathf.Lerp clamps the factor to 1, so once a frame takes 0.1 seconds or longer the bar
        // jumps straight to the target.
        EnemyHealthSlider7.fillAmount = Mathf.Lerp(EnemyHealthSlider7.fillAmount, Enemy7_Health, (Time.deltaTime * 10));
    }

    public void Enemy_health_Function(float Player_Gundamage, int Enemy_num)
    {

        print("addd");
        if (Enemy_num == 7)
        {
            Enemy7_Health -= 0.1f;
            print("Enemy Health 7  " + Enemy7_Health);

            if (Enemy7_Health < 0)
            {
                if (Enemy7Alive)
                {
                    // Cleared first, so every later hit or collision skips the death steps.
                    Enemy7Alive = false;
                    Enemy7.GetComponent<Animator>().SetTrigger("Die");
                    print("enemy7 taking damage");

                    GameManager.enemy7firing = false;

                    GameManager.ins.GettingEnemy7_Tag = false;

                    Invoke("DestroyEnemy", 2f);

                    DestroymuzzleFlash.Play();

                    AudioSource.PlayOneShot(DestroySound);
                    // One death lowers total_enemies_per_stage by exactly one.
                    GameManager.ins.total_enemies_per_stage = GameManager.ins.total_enemies_per_stage - 1;
                }



            }



        }


    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Rocket")
        {
            // A rocket overrides any remaining health, killing the enemy in one hit.
            Enemy7_Health = -1f;

        }

        if (Enemy7_Health < 0)
        {
            if (Enemy7Alive)
            {
                Enemy7Alive = false;
                Enemy7.GetComponent<Animator>().SetTrigger("Die");
                print("enemy7 taking damage");

                GameManager.enemy7firing = false;

                GameManager.ins.GettingEnemy7_Tag = false;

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
