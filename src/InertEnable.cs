/*
 * Counts enables across all instances and, once the shared count exceeds startAdtime, requests an
 * interstitial on every enable.
 */
using UnityEngine;

public class InertEnable : MonoBehaviour
{
	public bool isdelay = false;
	static int intime = 0;
	private void OnEnable()
	{
		intime++;
		if (isdelay)
		{
			Invoke("iv", 0.01f);
		}
		else
		{
			iv();
		}
	}
	private void iv()
	{
		
		print(gameObject.name + "==onenable"+ intime);
		if (intime > ADManager._instance.startAdtime)
		{
			ADManager._instance.showInsert();
		}
	}
}
