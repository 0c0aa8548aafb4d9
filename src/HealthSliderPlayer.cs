/*
 * Tracks the player's health from 1 downward, eases a UI fill image toward it, and ends the level
 * when health falls below -0.1.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthSliderPlayer : MonoBehaviour {
	public float Player_Health;
	public Image PlayerHealthSlider;
	public static HealthSliderPlayer ins;
	public GameObject Player;
	// Use this for initialization
	void Start () {
		ins = this;
		PlayerHealthSlider.fillAmount = 1;
		Player_Health = 1f;

		Player = GameObject.FindGameObjectWithTag ("Player");

	}
	
	// Update is called once per frame
	
	void Update () {
		// With a factor of 2 instead of 10, this bar drains more slowly than the enemy bars.
		PlayerHealthSlider.fillAmount = Mathf.Lerp (PlayerHealthSlider.fillAmount, Player_Health, (Time.deltaTime * 2));

    }

    public void Player_health_Function(float Player_Gundamage)
	{

        // From 1.0 at 0.05 per hit, health reaches about -0.1 after 22 hits, so death comes on the
        // 22nd or 23rd hit.
        Player_Health -= 0.05f;


        // There is no alive flag here, so each hit while health is below -0.1 repeats the Die
        // trigger and levelfailed.
        if (Player_Health < -0.1)
        {
            GameManager.enemy1firing = false;

            GameManager.enemy2firing = false;

            GameManager.enemy3firing = false;

            GameManager.enemy4firing = false;

            GameManager.enemy5firing = false;

            GameManager.enemy6firing = false;

            GameManager.enemy7firing = false;

            GameManager.enemy8firing = false;
            Player.GetComponent<Animator>().SetTrigger("Die");
            print ("Player taking damage");
			GameManager.ins.GettingPlayer_Tag = false;
			GameManager.ins.levelfailed ();
			

		}

	}

	public void WaitingTimeWhenPlayerDies()
	{
        
        Debug.Log("Entered When player Time Is zero");
		
	}
}
