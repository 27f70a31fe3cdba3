using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoStopLoopedEffect : MonoBehaviour
{
    public float effectDuration = 2.5f; //duration in seconds

    float d;
    // Use this for initialization
    void OnEnable()
    {
        d = effectDuration;
    }

    // Update is called once per frame
    void Update()
    {
        if (d > 0)
        {
            d -= Time.deltaTime;
            if (d <= 0)
            {
                GetComponent<ParticleSystem>().Stop(true);
                //if it is Demo, disable CFX_Demo_Translate script
                var demoTranslateScript = this.gameObject.GetComponent<CFX_Demo_Translate>();
                if (demoTranslateScript != null) demoTranslateScript.enabled = false;
            }
        }
    }
}
