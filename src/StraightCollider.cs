/*
 * Counts straight-hair cuts. Start zeroes GameManager.Instance.StraightCounter, and every trigger
 * entry on an object named StraightCollider hides the other styles' hair, masks and
 * HairCutting.instance.Objects entries 1 to 3. A Mask-tagged entry starts the smoke, turns off its
 * SpriteMask and collider, and adds one to the counter; any other entry turns off its collider and
 * stops the smoke.
 */
using UnityEngine;

public class StraightCollider : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GameManager.Instance.StraightCounter = 0;
       
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (gameObject.name == "StraightCollider")
        {
            HairCutting.instance.CurlHair.SetActive(false);
            HairCutting.instance.CurlMask.SetActive(false);
            HairCutting.instance.GrowHair.SetActive(false);
            HairCutting.instance.GrowMask.SetActive(false);
            HairCutting.instance.TrimHair.SetActive(false);
            HairCutting.instance.TrimMask.SetActive(false);
            // Indexes 1 to 3 require Objects to hold at least four entries.
            HairCutting.instance.Objects[1].SetActive(false);
            HairCutting.instance.Objects[2].SetActive(false);
            HairCutting.instance.Objects[3].SetActive(false);

            if (other.tag == "Mask")
            {
                print("Straight collide");

                if(!GameObject.Find("Smoke").GetComponent<ParticleSystem>().isPlaying)
                {
                    GameObject.Find("Smoke").GetComponent<ParticleSystem>().Play();
                }
               
                    // Disabling the collider lets each mask count only once, even if it is touched
                    // again.
                    other.GetComponent<SpriteMask>().enabled = false;
                other.GetComponent<BoxCollider2D>().enabled = false;
                GameManager.Instance.StraightCounter++;
                
            }
            else
            {
                other.GetComponent<BoxCollider2D>().enabled = false;
                if (GameObject.Find("Smoke").GetComponent<ParticleSystem>().isPlaying)
                {
                    GameObject.Find("Smoke").GetComponent<ParticleSystem>().Stop();
                }
            }
           
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
