using UnityEngine;
using DG.Tweening;

public class ButtonEffect : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        gameObject.transform.Rotate(new Vector3(0, 0, 5f));
        iTween.RotateTo(gameObject, iTween.Hash("z", -5f, "loopType", iTween.LoopType.pingPong, "speed", 15f, "easeType", iTween.EaseType.linear));
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
