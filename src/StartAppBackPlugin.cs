/*
 * Loads a StartApp ad at start. On Escape release, the app quits unless onBackPressed returns
 * true.
 */
using UnityEngine;
using StartApp;

public class StartAppBackPlugin : MonoBehaviour {

	void Start () {
		StartAppWrapper.loadAd();
	}
	void Update () {

		if(Input.GetKeyUp(KeyCode.Escape))
        {


		if(!StartAppWrapper.onBackPressed(gameObject.name))
		{
			exit();
		}

        
		}

	}
	
	// Exit the game
	void exit()
	{
		Application.Quit();
	}

}
