/*
 * Hides its own GameObject as soon as the behaviour starts.
 */
using UnityEngine;

public class MoreGamesForCrossPromo : MonoBehaviour
{
	private void Start()
	{
		gameObject.SetActive(false);
	}

	private void Update()
	{
	}
}
