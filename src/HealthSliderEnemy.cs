/*
 * Tracks one enemy's health as a 0–1 fraction and eases a UI fill bar toward it every frame.
 * Damage arrives through Enemy_health_Function for enemy number 1, or through a rocket collision.
 * When health drops below zero, the enemy plays its Die animation, sound and particles, updates
 * the GameManager counters, and is destroyed two seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
public class HealthSliderEnemy : MonoBehaviour
{
	public float Enemy1_Health;

	public float Enemy1_current_Damage;

	public ParticleSystem DestroymuzzleFlash;

	public Image EnemyHealthSlider1;

	/// <summary>
	/// Start sets this, so other scripts use it only after Start has run.
	/// </summary>
	public static HealthSliderEnemy ins;

	public GameObject Enemy1;

	/// <summary>
	/// Keeps the death sequence to one run, whichever path kills the enemy.
	/// </summary>
	public bool Enemy1Alive =true;

	private AudioSource AudioSource;

	public AudioClip DestroySound;




	private void Awake()
	{
		
		this.AudioSource = base.GetComponent<AudioSource>();

	}
	private void Start()
	{
		ins = this;
		Enemy1_current_Damage = 0f;
		EnemyHealthSlider1.fillAmount = 1f;
		Enemy1_Health = 1f;
		print ("Enemy Health  Script" + Enemy1_Health);
		Enemy1 = GameObject.FindGameObjectWithTag ("Enemy1");

	}
	private void Update()
	{
		
		// The factor is deltaTime×10. At 60 fps that is about 0.17, so each frame closes a sixth
		// of the gap.
		EnemyHealthSlider1.fillAmount = Mathf.Lerp (EnemyHealthSlider1.fillAmount, Enemy1_Health, Time.deltaTime * 10f);
	}

	public void Enemy_health_Function(float Player_Gundamage,int Enemy_num)
	{
		print ("addd");
		if(Enemy_num == 1)
		{
			print ("Enemy 1 Current Health " + Enemy1_current_Damage);
			// Each call subtracts a fixed 0.1, so death takes roughly ten calls from full.
			Enemy1_Health= Enemy1_Health - 0.1f;
			print ("Enemy Health 1  " + Enemy1_Health);
			if (Enemy1_Health < 0f && Enemy1Alive == true) {
				Enemy1Alive = false;
				Enemy1.GetComponent<Animator> ().SetTrigger ("Die");
				print ("enemy1 taking damage");
				GameManager.enemy1firing = false;
				GameManager.ins.GettingEnemy1_Tag = false;

				// The delay lets the Die animation and sound play before the object is removed.
				Invoke ("DestroyEnemy", 2f);
				DestroymuzzleFlash.Play ();
				AudioSource.PlayOneShot(DestroySound);
				GameManager.ins.total_enemies_per_stage = GameManager.ins.total_enemies_per_stage - 1;			
			}

		}
	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "Rocket") {
			// Setting health to -1 puts it below zero, so the check below kills the enemy at once.
			Enemy1_Health = -1f;

		}
				if (Enemy1_Health < 0f && Enemy1Alive == true) {
				
					Enemy1Alive = false;
					Enemy1.GetComponent<Animator> ().SetTrigger ("Die");
					print ("enemy1 taking damage");
					GameManager.enemy1firing = false;
					GameManager.ins.GettingEnemy1_Tag = false;

					Invoke ("DestroyEnemy", 2f);
					DestroymuzzleFlash.Play ();
				AudioSource.PlayOneShot(DestroySound);
					GameManager.ins.total_enemies_per_stage = GameManager.ins.total_enemies_per_stage - 1;
}

}
	/// <summary>
	/// Called by name through Invoke.
	/// </summary>
	public void DestroyEnemy()
	{
		Destroy (gameObject);
	}

}
