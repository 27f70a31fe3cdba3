/*
 * Lets only the object named DyeShowerCollider fade in a towel: each time a TowelDrop-tagged
 * collider enters, it plays the "watr" particles and the ShowerSound audio, and once the towel is
 * fully opaque it turns the towel's collider and the sound off.
 */
using DG.Tweening;
using UnityEngine;

public class DyeShowerCollider : MonoBehaviour
{
    private void Start()
    {
       
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (gameObject.name == "DyeShowerCollider")
        {

            print("Shower collide");

            if (other.tag == "TowelDrop")
            {
                // Each entry adds 0.2 alpha, so a towel starting at 0 needs about five entries to
                // reach 1; the entry after that takes the else branch.
                if (other.GetComponent<SpriteRenderer>().color.a < 1)
                {
                    GameObject.Find("watr").GetComponent<ParticleSystem>().Play();

                    if(!GameObject.Find("ShowerSound").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("ShowerSound").GetComponent<AudioSource>().Play();
                    }
                    // The tint is forced to white, so only the alpha carries the progress.
                    other.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.GetComponent<SpriteRenderer>().color.a + 0.2f);

                }
                else
                {
                    other.GetComponent<BoxCollider2D>().enabled = false;

                    if(GameObject.Find("ShowerSound").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("ShowerSound").GetComponent<AudioSource>().Stop();
                    }
                }
            }
        }
    }
    
    private void Update()
    {

    }
}
