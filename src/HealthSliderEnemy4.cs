/*
 * Tracks the health of one enemy and shows it on a UI image whose fill eases toward the current
 * value. Damage arrives in two ways: Enemy_health_Function subtracts 0.1 when called with number
 * 4, and touching a Rocket-tagged object sets health to -1. When health first falls below zero,
 * Enemy4Alive is cleared and the enemy plays its Die animation. GameManager then stops its firing
 * and tag flags and counts one fewer enemy, effects play, and this object is destroyed two seconds
 * later.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthSliderEnemy4 : MonoBehaviour
{
    public float Enemy4_Health;
    public float Enemy4_current_Damage;
    public bool Enemy4Alive = true;
    public Image EnemyHealthSlider4;
    public static HealthSliderEnemy4 ins;
    public GameObject Enemy4;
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
        Enemy4_current_Damage = 0;
        EnemyHealthSlider4.fillAmount = 1;
        Enemy4_Health = 1f;

        Enemy4 = GameObject.FindGameObjectWithTag("Enemy4");

    }

    // Update is called once per frame

    void Update()
    {
        EnemyHealthSlider4.fillAmount = Mathf.Lerp(EnemyHealthSlider4.fillAmount, Enemy4_Health, (Time.deltaTime * 10));
    }

    public void Enemy_health_Function(float Player_Gundamage, int Enemy_num)
    {

        print("addd");
        if (Enemy_num == 4)
        {
            Enemy4_Health -= 0.1f;
            print("Enemy Health 4  " + Enemy4_Health);

            // The test is strictly below zero: the tenth hit leaves about 0, which may not pass,
            // so the eleventh hit (about -0.1) is the latest that does.
            if (Enemy4_Health < 0)
            {
                if (Enemy4Alive)
                {
                    Enemy4Alive = false;
                    Enemy4.GetComponent<Animator>().SetTrigger("Die");
                    print("enemy4 taking damage");
                    GameManager.enemy4firing = false;

                    GameManager.ins.GettingEnemy4_Tag = false;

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
            Enemy4_Health = -1f;

        }

        // This runs on every collision, not only rockets, but after death the flag stops any
        // repeat.
        if (Enemy4_Health < 0)
        {
            if (Enemy4Alive)
            {
                Enemy4Alive = false;
                Enemy4.GetComponent<Animator>().SetTrigger("Die");
                print("enemy4 taking damage");
                GameManager.enemy4firing = false;

                GameManager.ins.GettingEnemy4_Tag = false;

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
