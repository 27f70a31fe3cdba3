/*
 * Runs a four-step grooming sequence (shampoo, shower, towel, comb) by polling, in Update, the
 * sprite opacity of named scene objects each frame. When a step's sprites reach their target
 * alpha, its block strips the drag component from that step's tool, plays particles and sounds,
 * and calls the matching Back method. Each Back method tweens the tool away with DOTween and, on
 * completion, the next Time method adds BrushDrag and ScaleBtnEffect to the next tool and enables
 * its colliders. Entries 0 to 3 of Object are the tools for the four steps in that order. After
 * the comb step, a random coin reward is added to the "TotalCoins" PlayerPrefs value.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WashingGirl1 : MonoBehaviour
{

    /// <summary>
    /// Each flag latches once its step's block in Update has run, so effects and tweens fire a
    /// single time even though the alpha condition stays true on later frames.
    /// </summary>
    private bool check;
    private bool check2;
    private bool check3;
    private bool check4;
    /// <summary>
    /// SoundsPlay indexes 0 to 5, so this array needs at least six entries.
    /// </summary>
    public AudioSource[] taskArray;
    /// <summary>
    /// SoundsMegic indexes 0 to 4, so this array needs at least five entries.
    /// </summary>
    public AudioSource[] SoundsArray;
    /// <summary>
    /// Holds the comb-step coin reward, between 20 and 29.
    /// </summary>
    private int numbers;

    public Text CoinsAre;

    
    /// <summary>
    /// Index 0 is moved by ShampoBack, 1 by ShowerBack, 2 by TowelBack and 3 by CombBack.
    /// </summary>
    public GameObject[] Object;
  // Start is called before the first frame update
    void Start()
    {   
        // Resets the per-scene reward; only CombBack sets it again.
        GameManager.Instance.CoinCounter = 0;
        // Forces a 3:4 width-to-height ratio on the main camera.
        Camera.main.aspect = 0.75f;
      
        // The Animator is enabled before Play so the shampoo hint animation can run.
        GameObject.Find("ThinkingCutting").GetComponent<Animator>().enabled = true;
      
      GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkShampo");
     
    }

    public void SoundsPlay()
    {
        // The integer overload of Random.Range excludes its maximum, so num is 0 to 5.
        var num = Random.Range(0,6);
        Debug.Log(" Sound Played is = "+num);
        taskArray[num].Play();
    }
    public void SoundsMegic()
    {
        // Gives 0 to 4, one of five sources.
        var num = Random.Range(0,5);
        Debug.Log(" Sound Played is = "+num);
        SoundsArray[num].Play();
    }

    void ShampoBack()
    {
        // The shower step is set up only in the tween's completion callback, so the shower becomes
        // draggable after the shampoo has finished moving back.
        Object[0].transform.DOLocalMove(new Vector3(-2.51f,-2.14f,1f),1f).SetEase(Ease.InOutElastic).OnComplete(()=> {
                    ShowerTime();
        });
       
    }

    void ShowerTime()
    {   
       GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkShower");
        // These components are added at runtime. ShampoBack is reached only once because of check,
        // so they are not added twice.
        Object[1].AddComponent<BrushDrag>();
        Object[1].AddComponent<ScaleBtnEffect>();
        GameObject.Find("ShowerCollider").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("ShowerCollider").GetComponent<ShowerGirlCollider>().enabled = true;
        // The loop bound is inclusive, so it covers Drop1 to Drop6, the same sprites the shower
        // check in Update reads.
        for(int i=1;i<=6;i++)
        {
            GameObject.Find("Drop"+i).GetComponent<BoxCollider2D>().enabled = true;
        }
    }

    void ShowerBack()
    {
        Object[1].transform.DOLocalMove(new Vector3(-0.021f,-2.066f,1f),1f).SetEase(Ease.Linear).OnComplete(()=> {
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
        // Re-enables the same six drops for the towel step, which ends when they fade to zero
        // alpha and Drop7 reaches full alpha.
        for(int i=1;i<=6;i++)
        {
            GameObject.Find("Drop"+i).GetComponent<BoxCollider2D>().enabled = true;
        }
    }

    void TowelBack()
    {
        Object[2].transform.DOLocalMove(new Vector3(2.48f,-2.42f,1f),1f).SetEase(Ease.Linear).OnComplete(()=> {
            // Nested tweens: the towel returns first, then the Objects container slides for 0.5
            // seconds, and only then does the comb step start.
            GameObject.Find("Objects").transform.DOLocalMove(new Vector3(-7.45f,0f,1f),0.5f).SetEase(Ease.Linear).OnComplete(()=> {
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
        // Hair1 is the sprite whose full opacity the comb check in Update waits for.
        GameObject.Find("Hair1").GetComponent<BoxCollider2D>().enabled = true;
    }

    void CombBack()
    {
        Object[3].transform.DOLocalMove(new Vector3(7.22f,-2.52f,1f),1f).SetEase(Ease.Linear).OnComplete(()=> {
            GameObject.Find("Next").transform.DOLocalMove(new Vector3(0.11f,0.5f,1f),1f).SetEase(Ease.Linear).OnComplete(()=> {
                // The interstitial, reward and particles run only after the Next object has
                // finished its one-second move.
                ADManager._instance.showInsert();
                 // Upper bound exclusive, so the reward is 20 to 29. For example, 25 raises a
                 // stored total of 100 to 125.
                 numbers  =  Random.Range(20,30); 
                GameManager.Instance.CoinCounter  = numbers ;
                GameObject.Find("CoinsParticle").GetComponent<ParticleSystem>().Play();
                // PlayerPrefs.GetInt returns 0 for a missing key, so the first reward starts the
                // total from zero.
                PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")+GameManager.Instance.CoinCounter );
                Debug.Log("PlayerPref coins wala = "+PlayerPrefs.GetInt("TotalCoins"));

                    // Update sets this same label from the stored total on every frame.
                    CoinsAre.text = GameManager.Instance.CoinCounter.ToString();
        });
        });
       
    }
    void NextCall()
    {
        // Maps each washing scene to its haircut scene; any other active scene name loads nothing.
        if(SceneManager.GetActiveScene().name == "WashingSceneGirl1")
        {
            SceneManager.LoadScene("HairCuttingGirl1");
        }
        if(SceneManager.GetActiveScene().name == "WashingSceneGirl2")
        {
            SceneManager.LoadScene("HairCuttingGirl2");
        }
    }

    void Home()
    {
        // Returns to the selection scene regardless of which washing scene is active.
        SceneManager.LoadScene("SelectionScene");
    }

    // Update is called once per frame
    void Update()
    {   
       
                 // The "00" format pads to at least two digits: 7 shows as "07", and 125 stays
                 // "125".
                 CoinsAre.text = string.Format("{0:00}", PlayerPrefs.GetInt("TotalCoins"));  
        
        // The shampoo step is complete when all thirteen bubble sprites are fully opaque.
        if(GameObject.Find("Buble1").GetComponent<SpriteRenderer>().color.a >= 1 && GameObject.Find("Buble2").GetComponent<SpriteRenderer>().color.a >= 1
        && GameObject.Find("Buble3").GetComponent<SpriteRenderer>().color.a >= 1 && GameObject.Find("Buble4").GetComponent<SpriteRenderer>().color.a >= 1
        && GameObject.Find("Buble5").GetComponent<SpriteRenderer>().color.a >= 1
        &&GameObject.Find("Buble6").GetComponent<SpriteRenderer>().color.a >= 1
        && GameObject.Find("Buble7").GetComponent<SpriteRenderer>().color.a >= 1
        && GameObject.Find("Buble8").GetComponent<SpriteRenderer>().color.a >= 1
        && GameObject.Find("Buble9").GetComponent<SpriteRenderer>().color.a >= 1
        && GameObject.Find("Buble10").GetComponent<SpriteRenderer>().color.a >= 1
        && GameObject.Find("Buble11").GetComponent<SpriteRenderer>().color.a >= 1
        && GameObject.Find("Buble12").GetComponent<SpriteRenderer>().color.a >= 1
        && GameObject.Find("Buble13").GetComponent<SpriteRenderer>().color.a >= 1
        && check == false)
        {     
            // Straightens the bottle before ShampoBack tweens it home.
            Object[0].transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            GameObject.Find("Particle2").GetComponent<ParticleSystem>().Play();
            SoundsMegic();
            SoundsPlay();
            // Removing BrushDrag and the 3D BoxCollider stops further dragging of the finished
            // tool.
            Destroy(Object[0].gameObject.GetComponent<BrushDrag>());
           Destroy(Object[0].gameObject.GetComponent<BoxCollider>());
            GameObject.Find("ShampoCollider").GetComponent<BoxCollider2D>().enabled = false;
            ShampoBack();
            if(GameObject.Find("ShampoSound").GetComponent<AudioSource>().isPlaying == true)
        {
            GameObject.Find("ShampoSound").GetComponent<AudioSource>().Stop();
        }
        // Hides the hint arrow by zeroing its alpha while keeping it white.
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
            check = true;
        }

        // The shower step is complete when Drop1 to Drop6 are all fully opaque.
        if(GameObject.Find("Drop1").GetComponent<SpriteRenderer>().color.a >= 1 && GameObject.Find("Drop2").GetComponent<SpriteRenderer>().color.a >= 1
        && GameObject.Find("Drop3").GetComponent<SpriteRenderer>().color.a >= 1 && GameObject.Find("Drop4").GetComponent<SpriteRenderer>().color.a >= 1
        && GameObject.Find("Drop5").GetComponent<SpriteRenderer>().color.a >= 1 && GameObject.Find("Drop6").GetComponent<SpriteRenderer>().color.a >= 1 
        && check2 == false)
        {
             Destroy(Object[1].gameObject.GetComponent<BrushDrag>());
              Destroy(Object[1].gameObject.GetComponent<BoxCollider>());
            GameObject.Find("ShowerCollider").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("watr").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
            GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            SoundsMegic();
            SoundsPlay();
            ShowerBack();
            if(GameObject.Find("ShowerSound").GetComponent<AudioSource>().isPlaying == true)
        {
            GameObject.Find("ShowerSound").GetComponent<AudioSource>().Stop();
        }
         check2 = true;
        }

        // The towel step needs Drop1 to Drop6 fully transparent and Drop7 fully opaque at the same
        // time.
        if(GameObject.Find("Drop1").GetComponent<SpriteRenderer>().color.a <= 0 && GameObject.Find("Drop2").GetComponent<SpriteRenderer>().color.a <= 0
        && GameObject.Find("Drop3").GetComponent<SpriteRenderer>().color.a <= 0 && GameObject.Find("Drop4").GetComponent<SpriteRenderer>().color.a<= 0
        && GameObject.Find("Drop5").GetComponent<SpriteRenderer>().color.a <= 0
        && GameObject.Find("Drop6").GetComponent<SpriteRenderer>().color.a <= 0
        && GameObject.Find("Drop7").GetComponent<SpriteRenderer>().color.a >= 1
        
        && check3 == false)
        {   
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
            GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
            SoundsMegic();
            SoundsPlay();
            Destroy(Object[2].gameObject.GetComponent<BrushDrag>());
            Destroy(Object[2].gameObject.GetComponent<BoxCollider>());
            GameObject.Find("TowelCollider").GetComponent<BoxCollider2D>().enabled = false;
            TowelBack();
            if(GameObject.Find("TowelSound").GetComponent<AudioSource>().isPlaying == true)
        {
            GameObject.Find("TowelSound").GetComponent<AudioSource>().Stop();
        }
        check3 = true;
        }

        // The comb step is complete when Hair1 is opaque and both Hair2 and Hair22 are
        // transparent.
        if(GameObject.Find("Hair1").GetComponent<SpriteRenderer>().color.a >= 1     && GameObject.Find("Hair2").GetComponent<SpriteRenderer>().color.a <= 0
        && GameObject.Find("Hair22").GetComponent<SpriteRenderer>().color.a <= 0
        && check4 == false)
        {   
                 Destroy(Object[3].gameObject.GetComponent<BrushDrag>());
            Destroy(Object[3].gameObject.GetComponent<BoxCollider>());
            // Only the comb also loses ScaleBtnEffect, because no later step reuses a tool.
            Destroy(Object[3].gameObject.GetComponent<ScaleBtnEffect>());
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
                // Hides Hair33 as part of the final look.
                GameObject.Find("Hair33").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
                GameObject.Find("Particle5").GetComponent<ParticleSystem>().Play();
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                 SoundsMegic();
                 SoundsPlay();
                GameObject.Find("CombCollider").GetComponent<BoxCollider2D>().enabled = false;
                // CombBack starts the chain that awards coins. check4 keeps it from running again.
                CombBack();
                 if(GameObject.Find("CombSound").GetComponent<AudioSource>().isPlaying == true)
        {
            GameObject.Find("CombSound").GetComponent<AudioSource>().Stop();
        }
            
         check4 = true;
        }
     
    }
}
