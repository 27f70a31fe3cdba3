/*
 * Resets GrowCounter at start. On every trigger entry it hides the straight, curly and trim hair
 * with their masks, along with three of the HairCutting objects. A Grow-tagged collider swings the
 * Grower, plays GrowParticle, loses its mask and collider, and adds one to GrowCounter. Any other
 * collider is switched off and the particles stop.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class GrowCollider : MonoBehaviour
{
    private void Start()
    {
        GameManager.Instance.GrowCounter = 0;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (gameObject.name == "GrowCollider")
        {
            HairCutting.instance.StraightHair.SetActive(false);
            HairCutting.instance.StrightMask.SetActive(false);
            HairCutting.instance.CurlHair.SetActive(false);
            HairCutting.instance.CurlMask.SetActive(false);
            HairCutting.instance.TrimHair.SetActive(false);
            HairCutting.instance.TrimMask.SetActive(false);
            // Objects[2] is left in whatever state it is already in.
            HairCutting.instance.Objects[1].SetActive(false);
            HairCutting.instance.Objects[0].SetActive(false);
            HairCutting.instance.Objects[3].SetActive(false);

            if (other.tag == "Grow")
            {



                print("GrowCollider collide");
                // The rotation goes to the fixed angle of 53.79 degrees, so repeated hits do not
                // add to it.
                GameObject.Find("Grower").transform.DORotate(new Vector3(0f, 0, 53.79f), 0.6f, RotateMode.Fast).SetEase(Ease.InOutElastic).OnComplete(()=>
                {
                });

                GameObject.Find("GrowParticle").GetComponent<ParticleSystem>().Play();



                other.GetComponent<SpriteMask>().enabled = false;


                // Turning the collider off stops the same piece from being counted a second time.
                other.GetComponent<BoxCollider2D>().enabled = false;

              GameManager.Instance.GrowCounter++;

            }
            else
            {
                other.GetComponent<BoxCollider2D>().enabled = false;

                GameObject.Find("GrowParticle").GetComponent<ParticleSystem>().Stop();
            }
        }

    }
    // Update is called once per frame
    void Update()
    {

    }
}
