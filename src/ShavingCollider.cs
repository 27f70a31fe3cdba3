/*
 * Counts trimmer passes for HairCutting. Start zeroes TrimCounter. Each Mask contact on the object
 * named TrimCollider starts HairParticle2 if it is idle, hides that mask piece, disables its
 * collider so it counts once, and adds one toward the 42 that ends the trim.
 */
using UnityEngine;

public class ShavingCollider : MonoBehaviour
{
    void Start()
    {
        GameManager.Instance.TrimCounter = 0;
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (gameObject.name == "TrimCollider")
        {
            if (other.tag == "Mask")
            {
                print("Trim collide");
                if (!GameObject.Find("HairParticle2").GetComponent<ParticleSystem>().isPlaying)
                {
                    GameObject.Find("HairParticle2").GetComponent<ParticleSystem>().Play();
                }
                other.GetComponent<SpriteMask>().enabled = false;
                other.GetComponent<BoxCollider2D>().enabled = false;
                GameManager.Instance.TrimCounter++;
            }
            else
            {
                other.GetComponent<BoxCollider2D>().enabled = false;
                // Touching anything other than a mask also stops the hair particles.
                GameObject.Find("HairParticle2").GetComponent<ParticleSystem>().Stop();
            }
        }
    }
}
