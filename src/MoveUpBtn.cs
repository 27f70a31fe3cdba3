/*
 * Bobs its object 0.5 units up and back down every half second, looping forever.
 */
using UnityEngine;

public class MoveUpBtn : MonoBehaviour
{
	private void Start()
	{
		iTween.MoveTo(gameObject, iTween.Hash("y", gameObject.transform.position.y + 0.5f, "time", 0.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
	}

	private void Update()
	{
	}
}
