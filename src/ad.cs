/*
 * Forwards its public ads call to the shared ADManager as an interstitial request.
 */
using UnityEngine;

public class ad : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void ads()
    {
        ADManager._instance.showInsert();
    }
    
}
