/*
 * Each time the object is enabled, waits 0.5 s, then keeps checking every 0.5 s until the
 * ParticleSystem and its children are no longer alive, then deactivates or destroys the object
 * according to OnlyDeactivate.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour
{
    public bool OnlyDeactivate;

    void OnEnable()
    {
        StartCoroutine("CheckIfAlive");
    }

    IEnumerator CheckIfAlive()
    {
        do
        {
            yield return new WaitForSeconds(0.5f);
        }
        while (GetComponent<ParticleSystem>().IsAlive(true));

        if (OnlyDeactivate)
        {
            this.gameObject.SetActive(false);
        }
        else
            GameObject.Destroy(this.gameObject);
    }
}
