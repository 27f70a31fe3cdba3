/*
 * Pulses its object to 1.1 times its scale and back every half second, looping forever.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour
{
	private void Start()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", gameObject.transform.localScale.x * 1.1f, "y", gameObject.transform.localScale.y * 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
	}

	private void Update()
	{
	}
}
