/*
 * Deactivates its GameObject two seconds after Start.
 */
using UnityEngine;

public class loadingEnable : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{
		Invoke("dispear", 2f);
	}
	void dispear()
	{
		gameObject.SetActive(false);
	}
}
