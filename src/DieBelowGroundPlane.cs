using UnityEngine;

public class DieBelowGroundPlane : MonoBehaviour {

	// Use this for initializationvoid
	void Start () {
	}

	// Update is called once per framevoid
	void Update ()
	{
	}

    /// <summary>
    /// Only the Player tag and the eight enemy tags react to this plane. Any other collider that
    /// lands here is left alone.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        //this detects collision of player with the ground plane below to kill him
        if (col.gameObject.tag == "Player" )
            {
                     // Health is forced to -1, so the death check below always passes when the
                     // player touches the plane.
                     HealthSliderPlayer.ins.Player_Health = -1;
                
               


        if (HealthSliderPlayer.ins.Player_Health < -0.1)
        {


            // Every enemy gun fires only while its flag is true, so clearing all eight flags
            // silences every turret.
            GameManager.enemy1firing = false;
            GameManager.enemy2firing = false;
            GameManager.enemy3firing = false;
            GameManager.enemy4firing = false;
            GameManager.enemy5firing = false;
            GameManager.enemy6firing = false;
            GameManager.enemy7firing = false;
            GameManager.enemy8firing = false;
            //animation activate player dies
            HealthSliderPlayer.ins.Player.GetComponent<Animator>().SetTrigger("Die");
            print("Player taking damage");
            GameManager.ins.GettingPlayer_Tag = false;//player dies then no Fire towards him
            GameManager.ins.levelfailed();
            
        }
            }

      if(  col.gameObject.tag == "Enemy1" || col.gameObject.tag == "Enemy2" || col.gameObject.tag == "Enemy3" || col.gameObject.tag == "Enemy4" || col.gameObject.tag == "Enemy5" || col.gameObject.tag == "Enemy6" || col.gameObject.tag == "Enemy7" || col.gameObject.tag == "Enemy8")
      {
          // The enemy is destroyed here without any change to the enemy count kept in GameManager.
          Destroy(col.gameObject); //any enemy who reaches ground dies
      }
              
        
    }
}
