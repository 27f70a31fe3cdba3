/*
 * Sways its object 0.2 units right and back every half second, looping forever, with z pinned to
 * zero.
 */
using UnityEngine;

public class LeftArrowEffect : MonoBehaviour
{
	private void Start()
	{
		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x + 0.2f, gameObject.transform.position.y, 0f), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));
	}

	private void Update()
	{
	}
}
