/*
 * Keeps a health value for one enemy that starts at 1, mirrors it on a UI fill image, and carries
 * out that enemy's death once. Enemy_health_Function only reacts to number 5 and lowers health by
 * 0.1 per call, while OnCollisionEnter sets it to -1 on a Rocket hit. Both paths share the same
 * death block: Die trigger, GameManager flags off, one fewer enemy in the stage count, flash and
 * sound, then a delayed Destroy of this object.
 */
using UnityEngine;
using UnityEngine.UI;
public class HealthSliderEnemy5 : MonoBehaviour
{
    public float Enemy5_Health;
    public float Enemy5_current_Damage;
    public bool Enemy5Alive = true;
    public Image EnemyHealthSlider5;
    public static HealthSliderEnemy5 ins;
    public GameObject Enemy5;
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
        Enemy5_current_Damage = 0;
        EnemyHealthSlider5.fillAmount = 1;
        Enemy5_Health = 1f;

        // Takes the first object found with tag Enemy5; its Animator receives the Die trigger,
        // while Destroy removes this object.
        Enemy5 = GameObject.FindGameObjectWithTag("Enemy5");

    }

    // Update is called once per frame

    void Update()
    {
        // The target can be -1 after a rocket; Image clamps fillAmount to 0..1, so the bar simply
        // empties.
        EnemyHealthSlider5.fillAmount = Mathf.Lerp(EnemyHealthSlider5.fillAmount, Enemy5_Health, (Time.deltaTime * 10));
    }

    public void Enemy_health_Function(float Player_Gundamage, int Enemy_num)
    {

        print("addd");
        if (Enemy_num == 5)
        {
            Enemy5_Health -= 0.1f;
            print("Enemy Health 5  " + Enemy5_Health);

            if (Enemy5_Health < 0)
            {
                // Guards the death block so that total_enemies_per_stage drops by exactly one per
                // enemy.
                if (Enemy5Alive)
                {
                    Enemy5Alive = false;

                    Enemy5.GetComponent<Animator>().SetTrigger("Die");
                    GameManager.enemy5firing = false;
                    print("enemy5 taking damage");

                    GameManager.ins.GettingEnemy5_Tag = false;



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
            Enemy5_Health = -1f;

        }

        if (Enemy5_Health < 0)
        {
            if (Enemy5Alive)
            {
                Enemy5Alive = false;
                Enemy5.GetComponent<Animator>().SetTrigger("Die");
                print("enemy5 taking damage");

                GameManager.enemy5firing = false;

                GameManager.ins.GettingEnemy5_Tag = false;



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
