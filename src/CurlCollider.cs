/*
 * Counts the mask pieces the curling roller passes over. Start zeroes GameManager's CurlyCounter.
 * Each Mask contact hides that piece's mask, disables its collider so it counts only once, and
 * adds one. HairCutting's Update ends the curl stage when the counter reaches 46.
 */
using UnityEngine;

public class CurlCollider : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GameManager.Instance.CurlyCounter = 0;
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (gameObject.name == "CurlCollider")
        {
            // Every contact, Mask or not, hides the straight, grow and trim hair and masks, and
            // the straightener, grower and trimmer tools (Objects 0, 2 and 3).
            HairCutting.instance.StraightHair.SetActive(false);
            HairCutting.instance.StrightMask.SetActive(false);
            HairCutting.instance.GrowHair.SetActive(false);
            HairCutting.instance.GrowMask.SetActive(false);
            HairCutting.instance.TrimHair.SetActive(false);
            HairCutting.instance.TrimMask.SetActive(false);
            HairCutting.instance.Objects[0].SetActive(false);
            HairCutting.instance.Objects[2].SetActive(false);
            HairCutting.instance.Objects[3].SetActive(false);

            if (other.tag == "Mask")
            {
                print("Curl collide");
                other.GetComponent<SpriteMask>().enabled = false;
                other.GetComponent<BoxCollider2D>().enabled = false;
                GameManager.Instance.CurlyCounter++;
            }
            else
            {
                other.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
    }
}
