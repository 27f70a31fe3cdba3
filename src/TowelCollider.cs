/*
 * Dries the hair with the towel. Each contact with a TowelDrop-tagged sprite that is still visible
 * fades it by 0.2, brightens Drop7 by 0.2 and keeps TowelSound playing. A fully faded drop loses
 * its collider and stops the sound.
 */
using UnityEngine;

public class TowelCollider : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        if (gameObject.name == "TowelCollider")
        {
            print("Towel collide");
            if (other.tag == "TowelDrop")
            {
                if (other.GetComponent<SpriteRenderer>().color.a > 0)
                {
                    if (!GameObject.Find("TowelSound").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("TowelSound").GetComponent<AudioSource>().Play();
                    }
                    other.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.GetComponent<SpriteRenderer>().color.a - 0.2f);
                    // Drop7 gains alpha for every fade, whichever drop was touched, so it grows as
                    // the other drops vanish.
                    GameObject.Find("Drop7").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Drop7").GetComponent<SpriteRenderer>().color.a + 0.2f);
                }
                else
                {
                    other.GetComponent<BoxCollider2D>().enabled = false;
                    if (GameObject.Find("TowelSound").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("TowelSound").GetComponent<AudioSource>().Stop();
                    }
                }
            }
        }
    }
}
