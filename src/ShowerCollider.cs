/*
 * Handles the shower step for objects tagged TowelDrop. While the entering object's sprite alpha
 * is below 1, each trigger entry plays the water particles, starts the shower sound if it is idle,
 * raises that object's alpha by 0.2 and lowers the alpha of eight bubble sprites by 0.09. Once the
 * alpha has reached 1, the next entry turns off the object's BoxCollider2D and stops the sound.
 * All of this only runs when the component sits on an object named ShowerCollider.
 */
using UnityEngine;

public class ShowerCollider : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
       
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (gameObject.name == "ShowerCollider")
        {
           
                
                    print("Shower collide");
                    if (other.tag == "TowelDrop")
                    {
                       
                        // The test reads the alpha before it is raised, so the entry that lifts it
                        // to 1 still fades the bubbles. Starting from 0, about five entries fill
                        // it, and each bubble loses about 0.45 over those entries.
                        if(other.GetComponent<SpriteRenderer>().color.a < 1.0f)
                        {
                            GameObject.Find("watr").GetComponent<ParticleSystem>().Play();
                            if (!GameObject.Find("ShowerSound").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("ShowerSound").GetComponent<AudioSource>().Play();
                            }
                           
                                    // Building a new Color also resets the red, green and blue
                                    // channels to white, so any tint on the sprite is discarded.
                                    other.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.GetComponent<SpriteRenderer>().color.a + 0.2f);
                            //buble

                          
                            GameObject.Find("Buble1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble1").GetComponent<SpriteRenderer>().color.a - 0.09f);
                            GameObject.Find("Buble2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble2").GetComponent<SpriteRenderer>().color.a - 0.09f);
                            GameObject.Find("Buble3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble3").GetComponent<SpriteRenderer>().color.a - 0.09f);
                            GameObject.Find("Buble4").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble4").GetComponent<SpriteRenderer>().color.a - 0.09f);
                            GameObject.Find("Buble5").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble5").GetComponent<SpriteRenderer>().color.a - 0.09f);
                            GameObject.Find("Buble6").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble6").GetComponent<SpriteRenderer>().color.a - 0.09f);
                            GameObject.Find("Buble7").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble7").GetComponent<SpriteRenderer>().color.a - 0.09f);
                            GameObject.Find("Buble8").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble8").GetComponent<SpriteRenderer>().color.a - 0.09f);
                        }
                        else
                        {
                            // With its collider off, this object can no longer trigger the shower,
                            // which ends its part in this step.
                            other.GetComponent<BoxCollider2D>().enabled = false;
                            if (GameObject.Find("ShowerSound").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("ShowerSound").GetComponent<AudioSource>().Stop();
                            }

                    }


                    }
                
            
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
