/*
 * Two seconds after the scene starts, loads the next scene by build index.
 */
using UnityEngine;

public class loadlevel : MonoBehaviour {

	// Use this for initializationvoid
	void Start () {

        Invoke("next", 2);
	}

    void next()
    {

        Application.LoadLevelAsync(Application.loadedLevel + 1);

    }
}
