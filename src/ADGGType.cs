/*
 * Hides its GameObject when ads are off: on every enable it waits 0.01 s and deactivates itself if
 * ADManager's ggtype is 0.
 */
using UnityEngine;

public class ADGGType : MonoBehaviour
{

	void Awake ()
	{
		
	}

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnEnable()
    {
        Invoke("HideIfAdsOff", 0.01f);
    }
    private void HideIfAdsOff()
    {
        if (ADManager._instance.ggtype == 0)
        {
            gameObject.SetActive(false);
        } 
    }
}
