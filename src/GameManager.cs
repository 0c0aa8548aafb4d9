/*
 * Runs a level: it picks the stage from the saved level number, keeps a per-stage enemy count, and
 * swaps between ground character and airplane through two one-shot request flags that Update
 * consumes. When the count reaches zero it unlocks the next level and opens the complete panel two
 * seconds later. UI buttons pass strings to buttonsarg and buttinsarg for pause, resume, restart,
 * menu, next, fly and ground. Gun components read the static firing flags and Controll_Active_Air
 * from here each frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameManager : MonoBehaviour
{


    public static GameManager ins;
    /// <summary>
    /// Static per-enemy flags polled by the gun components. Statics keep their values across scene
    /// loads, so Start resets them.
    /// </summary>
    public static bool enemy1firing = false;
    public static bool enemy2firing = false;
    public static bool enemy3firing = false;
    public static bool enemy4firing = false;
    public static bool enemy5firing = false;
    public static bool enemy6firing = false;
    public static bool enemy7firing = false;
    public static bool enemy8firing = false;

    public GameObject Enemy1;
    public GameObject Enemy2;
    public bool GettingEnemy1_Tag = true;
    public bool GettingEnemy2_Tag = true;
    public bool GettingEnemy3_Tag = true;
    public bool GettingEnemy4_Tag = true;
    public bool GettingEnemy5_Tag = true;
    public bool GettingEnemy6_Tag = true;
    public bool GettingEnemy7_Tag = true;
    public bool GettingEnemy8_Tag = true;
    /// <summary>
    /// Gun components aim only while this is true; the ground-plane death handler sets it false.
    /// </summary>
    public bool GettingPlayer_Tag = true;
    public Text Total_Enemies_Text_Each_Stage;
    public int total_enemies_per_stage;
    public GameObject AirGamePlayPanel;
    public GameObject gameplaypanel;
    public GameObject Char_health_Panel;

    public GameObject levelCompletepanel;
    public GameObject levelfailedpanel;
    public GameObject pausepanel;
    public GameObject loadingpanel;
    public bool Air_controll;
    public GameObject CF2Panel;
    public Animator characteranim;
    public GameObject Black_panel;
    /// <summary>
    /// Gun components fire only while this is false. It is set true on the first Update and after
    /// Fly, and false after Ground.
    /// </summary>
    public bool Controll_Active_Air = false;
    public GameObject Character_Control;
    public GameObject AirPlane_Control ;
    public bool Save_position_of_plane_Air = false;
    /// <summary>
    /// Starts true, so the first Update places the airplane 20 units above the character and sets
    /// Controll_Active_Air true.
    /// </summary>
    public bool Save_position_of_char_Ground = true;
    public GameObject Character_For_Position;
    public GameObject AirPlane_For_Position;
    public GameObject Player_canvas;
    public GameObject AirPlane_canvas;
    public GameObject[] Stages_Positions;
    public GameObject Player_For_Position;
    /// <summary>
    /// Indexed by the saved level number, for example EnemiesPerStage[2] for level 2.
    /// </summary>
    public int[] EnemiesPerStage;
    public int Stage_number;
    public GameObject[] Active_Stage;
    public int temp;
    /// <summary>
    /// This takes no parameters, so the Invoke("name", delay) calls in this class still resolve to
    /// MonoBehaviour's timed Invoke.
    /// </summary>
    void Invoke()
    {

        }



    
    void Start()
  {

      enemy1firing = false;
      enemy2firing = false;
      enemy3firing = false;
      enemy4firing = false;
      enemy5firing = false;
      enemy6firing = false;
      enemy7firing = false;
      enemy8firing = false;


        // PlayerPrefs.GetInt returns 0 when the key is unset, so this reads the first entry by
        // default; the saved number must be a valid index.
        total_enemies_per_stage = EnemiesPerStage[PlayerPrefs.GetInt("LevelNumber_PPrefs")];
        PlayerPositionOnStage();
       
        // ins is assigned only after the stage setup above, so code reading GameManager.ins before
        // this Start finishes finds it unset.
        ins = this;
        Enemy1 = GameObject.FindGameObjectWithTag("Enemy1");
        Enemy2 = GameObject.FindGameObjectWithTag("Enemy2");
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.ShowBannerAtTop();
    
    }





    void Update()
    {

        //have to Active AirPlane
        if (Save_position_of_plane_Air)
        {
            Controll_Active_Air = false;
            // The character is dropped 0.1 units above the airplane's position.
            Character_For_Position.transform.position = AirPlane_For_Position.transform.position+ Vector3.up*0.1f;
           
            Save_position_of_plane_Air = false;
        }

        //Have to active ground controls
        if (Save_position_of_char_Ground)
        {
            Controll_Active_Air = true;
            // The airplane is placed 20 units above the character and takes its rotation, so
            // flight starts from where the character stood.
            AirPlane_For_Position.transform.position =Character_For_Position.transform.position+Vector3.up*20; 
            AirPlane_For_Position.transform.rotation = Character_For_Position.transform.rotation;
            Save_position_of_char_Ground = false;
        }

        Total_Enemies_Text_Each_Stage.text=total_enemies_per_stage.ToString();
        


        //THIS IS THE REWARD OF COMPLETING YOUR LEVEL THEN A LEVEL COMPLETE PANEL WILL BE DISPLAYED
          
        

        if (total_enemies_per_stage <= 0)
        {
            // This is queued again on every frame while the count is at or below zero; the panel
            // checks in WaitingTimeWhenAllEnemiesDies keep it from opening twice.
            Invoke("WaitingTimeWhenAllEnemiesDies",2);

            //YOU HAVE TO FIRST CHECK IF IT IS UNLOCKED
            if (PlayerPrefs.GetInt("UnLockedLevels") == PlayerPrefs.GetInt("LevelNumber_PPrefs"))
            {
                temp = PlayerPrefs.GetInt("UnLockedLevels");
                temp++;
                // Unlocks only when playing the highest unlocked level. With UnLockedLevels 3 and
                // level 3, it becomes 4; replaying level 1 leaves it at 3.
                PlayerPrefs.SetInt("UnLockedLevels", PlayerPrefs.GetInt("LevelNumber_PPrefs") + 1);

            }
            
            
            
            CF2Panel.SetActive(false);
            
            Char_health_Panel.SetActive(false);

        }
    
    }
    public void WaitingTimeWhenAllEnemiesDies()
    {
        // Whichever end panel opens first wins; later calls from either path do nothing.
        if(!levelCompletepanel.activeSelf&&!levelfailedpanel.activeSelf)
        {
        levelCompletepanel.SetActive(true);

        AdsManager.Instance.HideBanner();
        AdsManager.Instance.ShowBannerAtTopLeft();

        AdsManager.Instance.CompleteAd_Unity_Admob_Applovin_StartAppIntertitial();
            
        }
        

    }
    /// <summary>
    /// Called on player death. It uses the same two-panel guard, so a level that is already
    /// complete cannot also be failed.
    /// </summary>
    public void levelfailed()
    {
        if( !levelCompletepanel.activeSelf&&!levelfailedpanel.activeSelf)
        {
        levelfailedpanel.SetActive(true);

        AdsManager.Instance.HideBanner();
        AdsManager.Instance.ShowBannerAtTopLeft();

        AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp();

         
        }

    }
  public void PlayerPositionOnStage()
  {
      Stage_number=PlayerPrefs.GetInt("LevelNumber_PPrefs");
      // Only levels 0 to 14 move the player and activate a stage. Level 2, for example, uses
      // Stages_Positions[2] and Active_Stage[2]; other numbers keep the count set in Start.
      if(Stage_number>=0 && Stage_number<=14)
      {
          Player_For_Position.transform.position =Stages_Positions[Stage_number].transform. position;
          Active_Stage[Stage_number].SetActive(true);
          total_enemies_per_stage = EnemiesPerStage[Stage_number];



      }

      

  }

    /// <summary>
    /// Each name is tested independently, and names that match nothing are ignored.
    /// </summary>
    public void buttonsarg(string btnname)
    {
        if (btnname == "Pause")
        {
            if (Air_controll)
            {
                AirGamePlayPanel.SetActive(false);
            }

            else if (!Air_controll)
            {
                CF2Panel.SetActive(false);
            Char_health_Panel.SetActive(false);

            }

            // A timeScale of 0 stops Time.time and scaled Invoke delays, so gun fire spacing and
            // pending Invokes stall until Resume.
            Time.timeScale = 0;
            pausepanel.SetActive(true);

            AdsManager.Instance.HideBanner();
            AdsManager.Instance.ShowBannerAtTopLeft();

            AdsManager.Instance.PauseAd_Unity_Heyzapp_admob_applovin_Startapp();



        }
        if (btnname == "Resume")
        {
            Time.timeScale = 1;
            pausepanel.SetActive(false);
         

            if(Air_controll)
            {
            AirGamePlayPanel.SetActive(true);

            }

            else if (!Air_controll)
            {
            CF2Panel.SetActive(true);
            Char_health_Panel.SetActive(true);

            }
            AdsManager.Instance.HideBanner();
            AdsManager.Instance.ShowBannerAtTop();

        }

        if (btnname == "Restart")
        {

            // timeScale carries over scene loads, so it is reset before reloading.
            Time.timeScale = 1;
            Application.LoadLevelAsync(Application.loadedLevel);
            AdsManager.Instance.ShowBannerAtTop();
        }

        if (btnname == "MainMenu")
        {
            Time.timeScale = 1;
            loadingpanel.SetActive(true);
            // timeScale was set to 1 just above, which lets this three-second delay elapse.
            Invoke("load", 3);
            AdsManager.Instance.ShowInterstitial();
            AdsManager.Instance.HideBanner();
            AdsManager.Instance.ShowBannerAtTopLeft();

        }

        if (btnname == "Next")
        {
            Time.timeScale = 1;
            PlayerPrefs.SetInt("ButtonNextPressed", 1);
            // Loads the scene one build index below the current one after storing
            // ButtonNextPressed as 1.
            Application.LoadLevelAsync(Application.loadedLevel - 1);

            AdsManager.Instance.HideBanner();
            AdsManager.Instance.ShowBannerAtTopLeft();
        }
        if (btnname == "Nitro")
        {
        }


        if (btnname == "Gif")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.flying.superrobot.rescuegame");
        }
    }

    /// <summary>
    /// Goes to the scene one build index lower, the same target as Next.
    /// </summary>
    void load()
    {
        Application.LoadLevelAsync(Application.loadedLevel - 1);
    }

    public void buttinsarg(string btnname)
    {
        if (btnname == "Fly")
        {
            Air_controll = true;

            characteranim.SetTrigger("startFly");
            // Requests the ground-to-air reposition on the next Update; the control swap follows
            // two seconds later in BlackPan.
            Save_position_of_char_Ground = true;
            Save_position_of_plane_Air = false;

            Invoke("BlackPan", 2);

        }

        if (btnname == "Ground")
        {
            Air_controll = false;
            // The next Update moves the character onto the airplane and clears
            // Controll_Active_Air, which lets guns fire; controls swap back after 0.5 seconds.
            Save_position_of_plane_Air = true;
            Save_position_of_char_Ground = false;
            Invoke("BlackPanGround", .5f);
            Black_panel.SetActive(false);


        }

    }

    public void BlackPan()
    {
        // The black panel is turned on and off within this one call, so it ends inactive.
        Black_panel.SetActive(true);

        Character_Control.SetActive(false);
        AirPlane_Control.SetActive(true);
        Black_panel.SetActive(false);
        CF2Panel.SetActive(false);

    }

    /// <summary>
    /// Reverses BlackPan by re-enabling character control and its panel.
    /// </summary>
    public void BlackPanGround()
    {

        AirPlane_Control.SetActive(false);
        Character_Control.SetActive(true);
        CF2Panel.SetActive(true);


    }





}
