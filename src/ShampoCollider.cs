/*
 * Builds up shampoo foam. Each contact with a Buble-tagged sprite that is below full alpha raises
 * its alpha by 0.2 and keeps ShampoSound playing. A full bubble instead loses its collider and
 * stops the sound.
 */
using UnityEngine;

public class ShampoCollider : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        if (gameObject.name == "ShampoCollider")
        {
            print("Shampo collide");
            if (other.tag == "Buble")
            {
                // Starting from alpha 0, about five contacts of 0.2 fill a bubble, and the contact
                // after that switches it off.
                if (other.GetComponent<SpriteRenderer>().color.a < 1.0f)
                {
                    if (!GameObject.Find("ShampoSound").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("ShampoSound").GetComponent<AudioSource>().Play();
                    }
                    other.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.GetComponent<SpriteRenderer>().color.a + 0.2f);
                }
                else
                {
                    other.GetComponent<BoxCollider2D>().enabled = false;
                    if (GameObject.Find("ShampoSound").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("ShampoSound").GetComponent<AudioSource>().Stop();
                    }
                }
            }
        }
    }
}
