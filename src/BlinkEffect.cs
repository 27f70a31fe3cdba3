/*
 * Makes the sprite flicker by switching its alpha between 0 and 1, holding each state for a random
 * time between 0 and 1 second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlinkEffect : MonoBehaviour
{
    private float time;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(blinkEffect());
       

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator blinkEffect()
    {
        this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        time = Random.Range(0f, 1f);
        yield return new WaitForSeconds(time);
        this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        time = Random.Range(0f, 1f);
        yield return new WaitForSeconds(time);
        // Each cycle starts a fresh coroutine before the old one ends, so the blinking keeps going
        // until the object is disabled or destroyed.
        StartCoroutine(blinkEffect());
    }
}
