/*
 * Holds a Text reference and public ad-call methods whose bodies are empty, so calling any of
 * them, for example from a UI button, has no effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class test : MonoBehaviour
{
    public Text ext;

    // Start is called before the first frame update
    void Start()
    {

    }

    public void interadmob()
    {
    }
    public void rewardAdmob()
    {
    }

    public void CallBaner()
    {
    }


    public void CallApplovinInt()
    {
        
    }
    public void CallApplovinRew()
    {
    }

    public void unityAds()
    {
    }
    public void unityReard()
    {
    }

    public void CBinterstitial()
    {
    }
}
