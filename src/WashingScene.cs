/*
 * Runs the washing scene as a fixed chain of four tool steps: shampoo, shower, towel, then comb.
 * Update polls sprite alphas every frame. When a step's sprites are complete, it strips the tool's
 * drag components, disables its collider and calls that step's Back method. The Back method tweens
 * the tool away and, on tween completion, arms the next step by adding BrushDrag and
 * ScaleBtnEffect and enabling colliders. The comb step ends by requesting an interstitial,
 * awarding 20 to 29 coins and adding them to the saved TotalCoins.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class WashingScene : MonoBehaviour
{
    /// <summary>
    /// Once-only latches for the shampoo, shower, towel and comb completions in Update; each is set
    /// right after its step fires, so the per-frame test cannot run that step again.
    /// </summary>
    bool check = false;
    bool check2 = false;
    bool check3 = false;
    bool check4 = false;
    public AudioSource[] SoundsArray;
    /// <summary>
    /// Tools in step order, fixed by the calls below: 0 shampoo, 1 shower, 2 towel, 3 comb.
    /// </summary>
    public GameObject[] Object;
    public AudioSource[] taskArray;
    /// <summary>
    /// Coins awarded by the comb step, drawn once in CombBack.
    /// </summary>
    int numbers;
    public Text CoinsAre;
    void Start()
    {
        // Forces a 3:4 width-to-height camera aspect whatever the screen shape.
        Camera.main.aspect = 0.75f;
        // Starts the per-scene award at zero; CombBack sets it when the last step finishes.
        GameManager.Instance.CoinCounter = 0;
        GameObject.Find("ThinkingCutting").GetComponent<Animator>().enabled = true;
        // This animator is moved through ThinkShampo, ThinkShower, ThinkTowel and ThinkComb as
        // each step begins.
        GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkShampo");
    }
    public void SoundsPlay()
    {
        // Int Random.Range excludes the upper bound, so this picks 0 to 5 and taskArray needs at
        // least six entries.
        int num = Random.Range(0, 6);
        Debug.Log(" Sound Played is = " + num);
        taskArray[num].Play();
    }
    public void SoundsMegic()
    {
        // Picks 0 to 4, so SoundsArray needs at least five entries.
        int num = Random.Range(0, 5);
        Debug.Log(" Sound Played is = " + num);
        SoundsArray[num].Play();
    }
    #region Shampo
    void ShampoBack()
    {
        GameObject.Find("Particle2").GetComponent<ParticleSystem>().Play();
        SoundsMegic();
        SoundsPlay();
        // The shower is armed only in OnComplete, so it cannot be dragged until the bottle
        // finishes its one-second return.
        Object[0].transform.DOLocalMove(new Vector3(-2.51f, -2.14f, 1f), 1f).SetEase(Ease.InOutElastic).OnComplete(() =>
        {
            ShowerTime();
        });
    }
    void ShowerTime()
    {
        GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkShower");
        // Adding these components at run time is what makes the tool draggable; Update destroys
        // BrushDrag again when the step completes.
        Object[1].AddComponent<BrushDrag>();
        Object[1].AddComponent<ScaleBtnEffect>();
        GameObject.Find("ShowerCollider").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("ShowerCollider").GetComponent<ShowerCollider>().enabled = true;
        // Enables Drop1 to Drop6, the sprites whose alpha Update watches for the shower step.
        for (int i = 1; i <= 6; i++)
        {
            GameObject.Find("Drop" + i).GetComponent<BoxCollider2D>().enabled = true;
        }

    }
    #endregion
    #region Shower
    void ShowerBack()
    {
        GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
        SoundsMegic();
        SoundsPlay();
        Object[1].transform.DOLocalMove(new Vector3(-0.021f, -2.066f, 1f), 1f).SetEase(Ease.Linear).OnComplete(() =>
        {
            TowelTime();
        });
    }
    void TowelTime()
    {
        GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkTowel");
        Object[2].AddComponent<BrushDrag>();
        Object[2].AddComponent<ScaleBtnEffect>();
        GameObject.Find("TowelCollider").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("TowelCollider").GetComponent<TowelCollider>().enabled = true;
        // Re-enables the same six drops, which the towel step must fade back to alpha 0.
        for (int i = 1; i <= 6; i++)
        {
            GameObject.Find("Drop" + i).GetComponent<BoxCollider2D>().enabled = true;
        }

    }

    #endregion

    #region Towel
    void TowelBack()
    {
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
        SoundsMegic();
        SoundsPlay();
        Object[2].transform.DOLocalMove(new Vector3(2.48f, -2.42f, 1f), 1f).SetEase(Ease.Linear).OnComplete(() =>
        {
            // Two chained tweens: after the towel leaves, the whole Objects group slides sideways,
            // and only then is the comb armed.
            GameObject.Find("Objects").transform.DOLocalMove(new Vector3(-7.45f, 0f, 1f), 0.5f).SetEase(Ease.Linear).OnComplete(() =>
            {
                CombTime();
            });
        });
    }
    void CombTime()
    {
        GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkComb");
        Object[3].AddComponent<BrushDrag>();
        Object[3].AddComponent<ScaleBtnEffect>();
        GameObject.Find("CombCollider").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("CombCollider").GetComponent<CombCollider>().enabled = true;
        // Only Hair1 gets a collider; the comb step completes when Hair1 is opaque and Hair2 and
        // Hair22 are fully transparent.
        GameObject.Find("Hair1").GetComponent<BoxCollider2D>().enabled = true;

    }

    #endregion
    #region Comb
    void CombBack()
    {
        GameObject.Find("Particle5").GetComponent<ParticleSystem>().Play();
        GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
        SoundsPlay();
        Object[3].transform.DOLocalMove(new Vector3(7.22f, -2.52f, 1f), 1f).SetEase(Ease.Linear).OnComplete(() =>
        {
            GameObject.Find("Next").transform.DOLocalMove(new Vector3(1.79f, 0.5f, 1f), 1f).SetEase(Ease.Linear).OnComplete(() =>
            {
                // Runs after both tweens; showInsert may do nothing if ads are off, paid out, or
                // still in cooldown.
                ADManager._instance.showInsert();
                // The upper bound 30 is excluded, so the award is 20 to 29.
                numbers = UnityEngine.Random.Range(20, 30);
                GameManager.Instance.CoinCounter = numbers;
                GameObject.Find("CoinsParticle").GetComponent<ParticleSystem>().Play();
                // GetInt returns 0 for a missing key, so a first award of 25 stores 25 and a later
                // award of 22 makes 47.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameManager.Instance.CoinCounter);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                // The award shows only until the next frame, because Update rewrites this text
                // with the saved total.
                CoinsAre.text = GameManager.Instance.CoinCounter.ToString();

            });
        });
    }

    #endregion
    /// <summary>
    /// Maps each washing scene to its haircut scene by name; any other scene name loads nothing.
    /// </summary>
    void NextCall()
    {
        if (SceneManager.GetActiveScene().name == "WashingScene")
        {
            SceneManager.LoadScene("HairCutting");
        }
        else if (SceneManager.GetActiveScene().name == "WashingSceneMen2")
        {
            SceneManager.LoadScene("HairCuttingMen2");
        }
        else if (SceneManager.GetActiveScene().name == "WashingSceneMen3")
        {
            SceneManager.LoadScene("HairCuttingMen3");
        }
    }
    void Home()
    {
        SceneManager.LoadScene("SelectionScene");

    }
    void Update()
    {
        // Pads the saved total to at least two digits, so 7 shows as 07 and 123 as 123.
        CoinsAre.text = string.Format("{0:00}", PlayerPrefs.GetInt("TotalCoins"));
        #region shampo
        // Shampoo is done when all eight Buble sprites reach alpha 1. Every named object here is
        // looked up each frame, so each must exist or GetComponent throws.
        if (GameObject.Find("Buble1").GetComponent<SpriteRenderer>().color.a >= 1 && GameObject.Find("Buble2").GetComponent<SpriteRenderer>().color.a >= 1 && GameObject.Find("Buble3").GetComponent<SpriteRenderer>().color.a >= 1 && GameObject.Find("Buble4").GetComponent<SpriteRenderer>().color.a >= 1 && GameObject.Find("Buble5").GetComponent<SpriteRenderer>().color.a >= 1 && GameObject.Find("Buble6").GetComponent<SpriteRenderer>().color.a >= 1 && GameObject.Find("Buble7").GetComponent<SpriteRenderer>().color.a >= 1 && GameObject.Find("Buble8").GetComponent<SpriteRenderer>().color.a >= 1 && check == false)
        {
            // Removing BrushDrag stops further dragging before the tool is tweened back.
            Destroy(Object[0].gameObject.GetComponent<BrushDrag>());
            Destroy(Object[0].gameObject.GetComponent<BoxCollider>());
            GameObject.Find("ShampoCollider").GetComponent<BoxCollider2D>().enabled = false;
            ShampoBack();
            // Zeroes the bottle's rotation as it returns.
            Object[0].transform.localRotation = Quaternion.Euler(0, 0, 0);
            if (GameObject.Find("ShampoSound").GetComponent<AudioSource>().isPlaying == true)
            {
                GameObject.Find("ShampoSound").GetComponent<AudioSource>().Stop();
            }
            // Hides the hint arrow by setting its alpha to 0; every step does the same.
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            check = true;
        }
        #endregion
        #region Shower
        // Shower is done when Drop1 to Drop6 all reach alpha 1.
        if (GameObject.Find("Drop1").GetComponent<SpriteRenderer>().color.a >= 1 && GameObject.Find("Drop2").GetComponent<SpriteRenderer>().color.a >= 1 && GameObject.Find("Drop3").GetComponent<SpriteRenderer>().color.a >= 1 && GameObject.Find("Drop4").GetComponent<SpriteRenderer>().color.a >= 1 && GameObject.Find("Drop5").GetComponent<SpriteRenderer>().color.a >= 1 && GameObject.Find("Drop6").GetComponent<SpriteRenderer>().color.a >= 1 && check2 == false)
        {

            Destroy(Object[1].gameObject.GetComponent<BrushDrag>());
            Destroy(Object[1].gameObject.GetComponent<BoxCollider>());
            GameObject.Find("ShowerCollider").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("watr").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            ShowerBack();
            if (GameObject.Find("ShowerSound").GetComponent<AudioSource>().isPlaying == true)
            {
                GameObject.Find("ShowerSound").GetComponent<AudioSource>().Stop();
            }
            check2 = true;
        }
        #endregion
        #region Towel
        // Towel uses the reverse test: Drop1 to Drop6 back at alpha 0 while Drop7 is at alpha 1.
        if (GameObject.Find("Drop1").GetComponent<SpriteRenderer>().color.a <= 0 && GameObject.Find("Drop2").GetComponent<SpriteRenderer>().color.a <= 0 && GameObject.Find("Drop3").GetComponent<SpriteRenderer>().color.a <= 0 && GameObject.Find("Drop4").GetComponent<SpriteRenderer>().color.a <= 0 && GameObject.Find("Drop5").GetComponent<SpriteRenderer>().color.a <= 0 && GameObject.Find("Drop6").GetComponent<SpriteRenderer>().color.a <= 0 && GameObject.Find("Drop7").GetComponent<SpriteRenderer>().color.a >= 1 && check3 == false)
        {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            Destroy(Object[2].gameObject.GetComponent<BrushDrag>());
            Destroy(Object[2].gameObject.GetComponent<BoxCollider>());
            GameObject.Find("TowelCollider").GetComponent<BoxCollider2D>().enabled = false;
            TowelBack();
            if (GameObject.Find("TowelSound").GetComponent<AudioSource>().isPlaying == true)
            {
                GameObject.Find("TowelSound").GetComponent<AudioSource>().Stop();
            }
            check3 = true;
        }
        #endregion
        #region Comb
        // Fires once and hands over to CombBack, which runs the payout chain.
        if (GameObject.Find("Hair1").GetComponent<SpriteRenderer>().color.a >= 1 && GameObject.Find("Hair2").GetComponent<SpriteRenderer>().color.a <= 0 && GameObject.Find("Hair22").GetComponent<SpriteRenderer>().color.a <= 0 && check4 == false)
        {
            Destroy(Object[3].gameObject.GetComponent<BrushDrag>());
            Destroy(Object[3].gameObject.GetComponent<BoxCollider>());
            // Only the comb step also removes ScaleBtnEffect here.
            Destroy(Object[3].gameObject.GetComponent<ScaleBtnEffect>());
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("CombCollider").GetComponent<BoxCollider2D>().enabled = false;
            CombBack();
            if (GameObject.Find("CombSound").GetComponent<AudioSource>().isPlaying == true)
            {
                GameObject.Find("CombSound").GetComponent<AudioSource>().Stop();
            }
            check4 = true;
        }
        #endregion
    }
}
