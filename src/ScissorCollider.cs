/*
 * Cuts hair as the scissors pass. Each Mask contact starts HairParticle if it is idle, hides that
 * mask piece, disables its collider so it counts once, and adds one to GameManager's
 * CuttingCounter. Any other contact only loses its collider.
 */
using UnityEngine;

public class ScissorCollider : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        if (gameObject.name == "ScissorCollider")
        {
            if (other.tag == "Mask")
            {
                print("Scissor collide");
                if (!GameObject.Find("HairParticle").GetComponent<ParticleSystem>().isPlaying)
                {
                    GameObject.Find("HairParticle").GetComponent<ParticleSystem>().Play();
                }
                other.GetComponent<SpriteMask>().enabled = false;
                other.GetComponent<BoxCollider2D>().enabled = false;
                GameManager.Instance.CuttingCounter++;
            }
            else
            {
                other.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
    }
}
