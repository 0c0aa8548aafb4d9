/*
 * Represents one enemy's health as a value from 1 downward, shown on a UI image whose fill eases
 * toward it. Hits through Enemy_health_Function subtract 0.1 when the number is 8, and a
 * Rocket-tagged collider sets health to -1. The first time health is below zero, Enemy8Alive is
 * cleared and the shared death steps run. These fire the Die trigger on the tagged enemy, turn off
 * the GameManager firing and tag flags, take one off the stage count, play effects and destroy
 * this object two seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthSliderEnemy8 : MonoBehaviour
{
    public float Enemy8_Health;
    public float Enemy8_current_Damage;
    public bool Enemy8Alive = true;
    public Image EnemyHealthSlider8;
    public static HealthSliderEnemy8 ins;
    public GameObject Enemy8;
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
        Enemy8_current_Damage = 0;
        EnemyHealthSlider8.fillAmount = 1;
        Enemy8_Health = 1f;
        // If no object has tag Enemy8, this stays null and the GetComponent call in the death
        // steps throws.
        Enemy8 = GameObject.FindGameObjectWithTag("Enemy8");

    }

    // Update is called once per frame

    void Update()
    {
        EnemyHealthSlider8.fillAmount = Mathf.Lerp(EnemyHealthSlider8.fillAmount, Enemy8_Health, (Time.deltaTime * 10));
    }

    public void Enemy_health_Function(float Player_Gundamage, int Enemy_num)
    {

        print("addd");
        if (Enemy_num == 8)
        {
            Enemy8_Health -= 0.1f;
            print("Enemy Health 8  " + Enemy8_Health);

            // The test is below zero, not at zero: ten hits leave roughly 0, so up to eleven hits
            // are needed.
            if (Enemy8_Health < 0)
            {
                if (Enemy8Alive)
                {
                    Enemy8Alive = false;
                    Enemy8.GetComponent<Animator>().SetTrigger("Die");
                    GameManager.enemy8firing = false;
                    print("enemy8 taking damage");

                    GameManager.ins.GettingEnemy8_Tag = false;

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
            Enemy8_Health = -1f;

        }

        if (Enemy8_Health < 0)
        {
            if (Enemy8Alive)
            {
                Enemy8Alive = false;
                Enemy8.GetComponent<Animator>().SetTrigger("Die");
                print("enemy8 taking damage");

                GameManager.enemy8firing = false;

                GameManager.ins.GettingEnemy8_Tag = false;

                // The Die animation, flash and sound start now and have two seconds before this
                // object is destroyed.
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
