/*
 * Combs one hair layer in and two out. Each trigger contact while Hair2 is still visible raises
 * Hair1's alpha by 0.2, lowers Hair2's and Hair22's by 0.2, and keeps CombSound playing. Once
 * Hair2 is gone, the touched collider is switched off and the sound stops.
 */
using UnityEngine;

public class CombCollider : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        // Only the object named CombCollider reacts, so the script does nothing on any other
        // object.
        if (gameObject.name == "CombCollider")
        {
            print("Comb collide");
            if (GameObject.Find("Hair2").GetComponent<SpriteRenderer>().color.a > 0)
            {
                if (!GameObject.Find("CombSound").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("CombSound").GetComponent<AudioSource>().Play();
                }
                // Building a new Color also forces each layer's tint back to white.
                GameObject.Find("Hair1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Hair1").GetComponent<SpriteRenderer>().color.a + 0.2f);
                GameObject.Find("Hair2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Hair2").GetComponent<SpriteRenderer>().color.a - 0.2f);
                GameObject.Find("Hair22").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Hair22").GetComponent<SpriteRenderer>().color.a - 0.2f);
            }
            else
            {
                other.GetComponent<BoxCollider2D>().enabled = false;
                if (GameObject.Find("CombSound").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("CombSound").GetComponent<AudioSource>().Stop();
                }
            }
        }
    }
}
