/*
 * Counts enables across all instances and, once the shared count exceeds startAdtime, requests an
 * interstitial on every enable.
 */
using UnityEngine;

public class InertEnable : MonoBehaviour
{
	public bool isdelay = false;
	static int enableCount = 0;
	private void OnEnable()
	{
		enableCount++;
		if (isdelay)
		{
			Invoke("TryShowInsert", 0.01f);
		}
		else
		{
			TryShowInsert();
		}
	}
	private void TryShowInsert()
	{
		
		print(gameObject.name + "==onenable"+ enableCount);
		if (enableCount > ADManager._instance.startAdtime)
		{
			ADManager._instance.showInsert();
		}
	}
}
