/*
 * An empty behaviour with no start or per-frame work.
 */
using UnityEngine;

public class LoadScreenWithNativeAd : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
