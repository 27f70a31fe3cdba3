/*
 * Runs the trimming step of a styling scene. Start resets the round's coin counter, fixes the
 * camera aspect, shows and skins one hair object chosen by GameManager flags, attaches BrushDrag
 * to Trimmer2 and starts the thinking-cloud animation. Update polls
 * GameManager.Instance.TrimCounter, which is raised elsewhere; once it reaches 21, a one-time
 * block removes the trimming components and calls TrimBack. TrimBack chains two DOTween moves, and
 * when the second one ends it awards 20 to 29 coins into the TotalCoins PlayerPrefs key, which
 * Update displays every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using UnityEngine.UI;

using DG.Tweening;

public class ShavingScene : MonoBehaviour
{
    /// <summary>
    /// Start activates at most one of the four hair objects, and TrimMask is hidden once trimming
    /// finishes.
    /// </summary>
    public GameObject StraightHair,CurlyHair,GrowHair,TrimHair,TrimMask;
    public AudioSource[] SoundsArray;
    public AudioSource[] taskArray;
    public Text CoinsAre;
    /// <summary>
    /// Latches the finish block in Update so it runs only once, because TrimCounter stays at 21 or
    /// above after it gets there.
    /// </summary>
    bool check;
    int numbers;
    // Start is called before the first frame update
    void Start()
    {
        GameManager.Instance.CoinCounter = 0;
       
        // Forces width divided by height to 0.75, which is a 3:4 portrait ratio.
        Camera.main.aspect = 0.75f;

        // The flags are checked in this order, so if several are set the first one wins, and if
        // none is set no hair object is activated here. Each sprite loads from a per-style
        // Resources folder and is named by ColorType.
        if(GameManager.Instance.Straight)
        {
            StraightHair.SetActive(true);
            StraightHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("StraightHair/" + GameManager.Instance.ColorType);
        }
        else if (GameManager.Instance.Curly)
        {
            CurlyHair.SetActive(true);
            CurlyHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("CurlyHair/" + GameManager.Instance.ColorType);
        }
        else if (GameManager.Instance.Grow)
        {
            GrowHair.SetActive(true);
            GrowHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GrowHair/" + GameManager.Instance.ColorType);
        }
        else if(GameManager.Instance.Trim)
        {
            TrimHair.SetActive(true);
            TrimHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("TrimColor/" + GameManager.Instance.ColorType);
        }

        TrimDrag();
       
        GameObject.Find("ThinkingCloud").GetComponent<Animator>().enabled = true;
        GameObject.Find("ThinkingCloud").GetComponent<Animator>().Play("Think4");
    }

    void TrimDrag()
    {
        GameObject.Find("Trimmer2").AddComponent<BrushDrag>();
    }

    void TrimBack()
    {
        // Sends the trimmer back over 1 second at constant speed. The smile and the Next object
        // only change after the trimmer arrives, and the reward runs only after Next arrives.
        GameObject.Find("Trimmer2").transform.DOLocalMove(new Vector3(4.0f, -260, 1), 1f, false).SetEase(Ease.Linear).OnComplete(
                 delegate ()
                 {
                     GameObject.Find("Smile").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    
                    GameObject.Find("Next").transform.DOLocalMove(new Vector3(1.85f, 0.5f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(
                            delegate ()
                            {
                                ADManager._instance.showInsert();
                                // Integer Random.Range excludes its upper bound, so the reward is
                                // 20 to 29 coins.
                                numbers = Random.Range(20, 30);
                                GameManager.Instance.CoinCounter = numbers;
                                GameObject.Find("CoinsParticle").GetComponent<ParticleSystem>().Play();
                                // Adds this round's coins to the stored total; GetInt returns 0
                                // while the key does not exist yet, so the first reward starts
                                // from zero.
                                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameManager.Instance.CoinCounter);
                                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                                CoinsAre.text = GameManager.Instance.CoinCounter.ToString();
                            });
                 }
                );
    }

    void NextCall()
    {
        // Maps each shaving scene name to its dress-up scene; for any other active scene name,
        // nothing is loaded.
        if (SceneManager.GetActiveScene().name == "ShavingScene")
        {
            SceneManager.LoadScene("DressUpMen");
        }
        else if (SceneManager.GetActiveScene().name == "ShavingSceneMen2")
            SceneManager.LoadScene("DressUpMen2");
        else if (SceneManager.GetActiveScene().name == "ShavingSceneMen4")
            SceneManager.LoadScene("DressUpMen3");

    }

    public void SoundsPlay()
    {

        // The integer range is 0 to 5, so taskArray must hold at least six sources.
        int randomNumber = Random.Range(0, 6);
        Debug.Log(" Sound Played is = " + randomNumber);
        
            taskArray[randomNumber].Play();
        
    }

    public void SoundsMegic()
    {

        // Uses the same 0 to 5 pick as SoundsPlay, so SoundsArray also needs six entries.
        int randomNumber = Random.Range(0, 6);
        Debug.Log(" Sound Played is = " + randomNumber);
        SoundsArray[randomNumber].Play();
    }

    void Home()
    {
        SceneManager.LoadScene("SelectionScene");
    }
    // Update is called once per frame
    void Update()
    {
        // Shows the stored total with at least two digits, so 7 appears as "07".
        CoinsAre.text = string.Format("{0:00}", PlayerPrefs.GetInt("TotalCoins"));

        if (GameManager.Instance.TrimCounter >= 21 && !check)
        {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("ThinkingCloud").GetComponent<Animator>().Play("ThinkNorml");
            GameObject.Find("ThinkingCloud").GetComponent<Animator>().enabled = false;
            GameObject.Find("Particle2").GetComponent<ParticleSystem>().Play();
            SoundsMegic();
            GameObject.Find("TrimerSound").GetComponent<AudioSource>().Stop();
            SoundsPlay();
            GameObject.Find("HairParticle2").GetComponent<ParticleSystem>().Stop();
           
            TrimMask.SetActive(false);
            // Detaches the trimmer's ScaleBtnEffect, iTween motion and BrushDrag, plus
            // TrimCollider's ShavingCollider and BoxCollider2D, before TrimBack tweens the trimmer
            // away.
            Destroy(GameObject.Find("Trimmer2").gameObject.GetComponent<ScaleBtnEffect>());

            iTween.Stop(GameObject.Find("Trimmer2"));
            Destroy(GameObject.Find("Trimmer2").gameObject.GetComponent<BrushDrag>());
            Destroy(GameObject.Find("TrimCollider").gameObject.GetComponent<ShavingCollider>());
            Destroy(GameObject.Find("TrimCollider").gameObject.GetComponent<BoxCollider2D>());
            Debug.Log("Trim Done");

            TrimBack();

            // This is set after TrimBack has been called, so the return tweens and the reward are
            // started exactly once.
            check = true;
        }
    }
}
