/*
 * Counts uncovered masks: Start resets GameManager's ColorCounter, and each trigger hit on an
 * object named BrushCollider disables the other object's BoxCollider2D, and for Mask-tagged hits
 * also its SpriteMask, adding one.
 */
using UnityEngine;

public class BrushCollider : MonoBehaviour
{
    void Start()
    {
        GameManager.Instance.ColorCounter = 0;
    }
    void OnTriggerEnter2D( Collider2D other)
    {
        if(gameObject.name=="BrushCollider")
        {
            if(other.tag=="Mask")
            {
                GameObject.Find("BrushSound").GetComponent<AudioSource>().Play();
                print("Brush collide");
                GameObject.Find("Brush").transform.localRotation = Quaternion.Euler(0, 0, -34.82f);

                // Turning off the hit's collider stops it from triggering again, so each mask adds
                // to the counter only once.
                other.GetComponent<SpriteMask>().enabled = false;
                other.GetComponent<BoxCollider2D>().enabled = false;
               GameManager.Instance.ColorCounter++;
            }
            else
            {
                other.GetComponent<BoxCollider2D>().enabled = false;

            }

        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
