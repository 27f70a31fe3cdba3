/*
 * Runs a dress-up screen where the player picks a shirt, then a hat, then glasses for a character
 * whose hairstyle and colour are read from GameManager.Instance in Start. Each selection swaps a
 * sprite loaded from Resources by index, plays a particle burst and two random sounds, and shows
 * the Smile sprite for 1.2 seconds. Locked items are bought with a coin balance kept in
 * PlayerPrefs under "TotalCoins". A LockClick method records which lock was tapped and shows its
 * price, and the matching Buy method later reads that stored choice, charges the price and saves
 * an owned flag. Owned flags are read back in Start for shirts and in NextScroll for hats and
 * glasses, so unlocks carry over between scene loads.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;


/// <summary>
/// Purchases and the coin balance outlive the scene through PlayerPrefs; the other fields last only
/// as long as this scene's instance.
/// </summary>
public class DressUpMen : MonoBehaviour
{
	/// <summary>
	/// Hair objects, one per style; Start activates at most one of them, chosen by the first true
	/// flag among Straight, Curly, Grow and Trim.
	/// </summary>
	public GameObject StraightHair;
	public GameObject CurlyHair;
	public GameObject GrowHair;
	public GameObject TrimHair;
    /// <summary>
    /// Glasses, Hats and Shirts are sprite holders whose sprite is replaced on selection; their
    /// colour is set to opaque white each time, so the new sprite shows at full opacity with no
    /// tint, whatever colour it had before.
    /// </summary>
    public GameObject Glasses;
	public GameObject Hats;
	public GameObject Shirts;
    /// <summary>
    /// Overlay made visible on every selection and faded out again by SmileOff; only its alpha
    /// changes.
    /// </summary>
    public GameObject Smile;
    /// <summary>
    /// Both arrays are indexed by Random.Range(0, 6), which yields 0 to 5, so each needs at least
    /// six entries or playback throws IndexOutOfRangeException.
    /// </summary>
    public AudioSource[] SoundsArray;
    public AudioSource[] taskArray;
    /// <summary>
    /// Item bars shown one at a time; NextScroll hides DressBar and shows HatsBar, then hides
    /// HatsBar and shows GlassBar.
    /// </summary>
    public GameObject DressBar;
    public GameObject HatsBar;
    public GameObject GlassBar;
    /// <summary>
    /// Price labels in the dress, hat and glass unlock panels respectively, written by the matching
    /// LockClick method.
    /// </summary>
    public Text CoinsText1;
    public Text CoinsText2;
    public Text CoinsText3;
    /// <summary>
    /// Number of NextScroll calls so far; 1 switches to hats, 2 to glasses, and any later value
    /// does nothing.
    /// </summary>
    int count;
    /// <summary>
    /// Lock index last tapped in each category, stored by LockClick and read by the matching Buy
    /// method, so the panel's buy action applies to the item whose price was shown. It stays 0
    /// until a lock is tapped, and in that case Buy matches no branch and does nothing.
    /// </summary>
    int selectedDressLock;
    int selectedHatLock;
    int selectedGlassLock;
    /// <summary>
    /// Lock overlays in item order; element k covers the item unlocked by lock index k+1 and is
    /// destroyed once that item is owned.
    /// </summary>
    public Button[] ShirtsLock;
    public Button[] HatsLock;
    public Button[] GlassLock;
    /// <summary>
    /// numbers holds the last random coin reward; pesy counts rewards granted by SelectGlasses and
    /// limits the reward to one per scene load, since the field restarts at 0 only with a new
    /// instance.
    /// </summary>
    int numbers;int pesy;
    /// <summary>
    /// Balance label, rewritten every frame by Update.
    /// </summary>
    public Text CoinsAre;
    // Use this for initialization
    void Start()
    {
        // Forces a width-to-height ratio of 0.75, that is 3:4, on the main camera regardless of
        // screen shape.
        Camera.main.aspect = 0.75f;
        // Clears any reward left from an earlier visit; SelectGlasses sets it again.
        GameManager.Instance.CoinCounter = 0;
        GameObject.Find("ChooseShirt").GetComponent<AudioSource>().Play();
        // Only the first true flag wins: if several are set, Straight takes priority over Curly,
        // Curly over Grow, and Grow over Trim. If none is set, no hair object is activated.
        if (GameManager.Instance.Straight == true)
        {
            // enabled is this component's own flag, which is true here because Unity calls Start
            // only on an enabled script, so this activates the object.
            StraightHair.SetActive(enabled);
            // The sprite path is folder plus ColorType, e.g. a ColorType of 3 loads
            // "StraightHair/3"; Resources.Load returns null when no such sprite exists, which
            // leaves the renderer with no sprite.
            StraightHair.GetComponent<SpriteRenderer>().sprite =
                            Resources.Load<Sprite>("StraightHair/" + GameManager.Instance.ColorType);
        }
        else if (GameManager.Instance.Curly == true)
        {
            CurlyHair.SetActive(enabled);
            CurlyHair.GetComponent<SpriteRenderer>().sprite =
                            Resources.Load<Sprite>("CurlyHair/" + GameManager.Instance.ColorType);
        }
        else if (GameManager.Instance.Grow == true)
        {
            GrowHair.SetActive(enabled);
            GrowHair.GetComponent<SpriteRenderer>().sprite =
                            Resources.Load<Sprite>("GrowHair/" + GameManager.Instance.ColorType);
        }
        else if (GameManager.Instance.Trim == true)
        {
            TrimHair.SetActive(enabled);
            // The Trim style loads from the "TrimColor" folder rather than a folder named after
            // the style, as the other three do.
            TrimHair.GetComponent<SpriteRenderer>().sprite =
                            Resources.Load<Sprite>("TrimColor/" + GameManager.Instance.ColorType);
        }
        // Restores shirt purchases saved by BuyDress. PlayerPrefs.GetInt returns 0 for a missing
        // key, so an item counts as owned only after BuyDress has written 1. Key Dress5 goes with
        // button Shirt4 and lock 0, Dress6 with Shirt5 and lock 1, and Dress7 with Shirt6 and lock
        // 2.
        if (PlayerPrefs.GetInt("Dress5") == 1)
        {
            // GameObject.Find only sees active objects, so the shirt buttons must be active in the
            // scene when Start runs.
            GameObject.Find("Shirt4").GetComponent<Button>().enabled = true;
            Destroy(ShirtsLock[0].gameObject);
        }
        if (PlayerPrefs.GetInt("Dress6") == 1)
        {
            GameObject.Find("Shirt5").GetComponent<Button>().enabled = true;
            Destroy(ShirtsLock[1].gameObject);
        }
        if (PlayerPrefs.GetInt("Dress7") == 1)
        {
            GameObject.Find("Shirt6").GetComponent<Button>().enabled = true;
            Destroy(ShirtsLock[2].gameObject);
        }
    }

    /// <summary>
    /// Takes an index naming a sprite in Resources/Glasses, e.g. 2 loads "Glasses/2". Besides
    /// swapping the sprite, it slides the Next object into place over one second and grants the
    /// coin reward when that move completes.
    /// </summary>
    public void SelectGlasses(int num)
    {
        // Each item type plays its own particle object: Particle2 for glasses, Particle1 for hats,
        // Particle5 for shirts, and Particle3 for purchases.
        GameObject.Find("Particle2").GetComponent<ParticleSystem>().Play();
        // Plays one random magic sound and one random task sound; SoundsPlay also calls
        // ADManager._instance.showInsert.
        SoundsMegic();
        SoundsPlay();
        Glasses.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        Smile.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        Glasses.GetComponent<SpriteRenderer>().sprite =
                            Resources.Load<Sprite>("Glasses/" + num);
        // Invoke looks the method up by name, so renaming SmileOff silently stops the smile from
        // fading. Each selection schedules its own call, so with rapid taps the smile hides 1.2
        // seconds after the first of them.
        Invoke("SmileOff", 1.2f);
        // The tween runs in local coordinates with a cubic ease-in, so the object starts slowly
        // and arrives at full speed after one second.
        GameObject.Find("Next").transform.DOLocalMove(new Vector3(183, 50.08f, 1f), 1).SetEase(Ease.InCubic).OnComplete(() =>
        {
            ADManager._instance.showInsert();
            // The reward is granted only the first time this callback runs on this instance; later
            // glasses picks still slide Next and call showInsert but add no coins.
            if (pesy == 0)
            {
                // Integer Random.Range excludes the upper bound, so the reward is 20 to 29 coins.
                numbers = UnityEngine.Random.Range(20, 30);
                GameManager.Instance.CoinCounter = numbers;
                GameObject.Find("CoinsParticle").GetComponent<ParticleSystem>().Play();
                // Adds the reward to the saved balance; with a balance of 50 and a roll of 24, the
                // stored total becomes 74.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameManager.Instance.CoinCounter);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                // Shows the reward amount, but Update replaces this text with the total balance on
                // the next frame.
                CoinsAre.text = GameManager.Instance.CoinCounter.ToString();
                pesy++;
            }
        });
    }

    /// <summary>
    /// Same steps as SelectShirts, but for the Hats sprite from Resources/hats and the Particle1
    /// effect.
    /// </summary>
    public void SelectHats(int num)
    {
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
        SoundsMegic();
        SoundsPlay();
        Hats.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        Hats.GetComponent<SpriteRenderer>().sprite =
                            Resources.Load<Sprite>("hats/" + num);
        Smile.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        // Moves NextScroll to (4, -58), the same target SelectShirts uses; the NextScroll method
        // moves it out to (587, -58).
        GameObject.Find("NextScroll").transform.DOLocalMove(new Vector3(4f, -58f, 1f), 1).SetEase(Ease.InCubic).OnComplete(() =>
        {

        });
        Invoke("SmileOff", 1.2f);
    }
	/// <summary>
	/// Loads "shirts/" plus num, so num must match a sprite name in that Resources folder; a
	/// missing one leaves the renderer with no sprite.
	/// </summary>
	public void SelectShirts(int num)
	{
		GameObject.Find("Particle5").GetComponent<ParticleSystem>().Play();
        SoundsMegic();
        SoundsPlay();
        Shirts.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        Shirts.GetComponent<SpriteRenderer>().sprite =
                            Resources.Load<Sprite>("shirts/" + num);
        Smile.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("NextScroll").transform.DOLocalMove(new Vector3(4f, -58f, 1f), 1).SetEase(Ease.InCubic).OnComplete(() =>
		{
           
        });
        Invoke("SmileOff", 1.2f);
    }

    /// <summary>
    /// Hides the smile by setting alpha to 0 while keeping the white colour, so the next selection
    /// only has to restore alpha.
    /// </summary>
    void SmileOff()
    {
        Smile.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
    }
    /// <summary>
    /// Both load SelectionScene, which replaces this scene, so count, pesy and the selected lock
    /// indices start fresh on the next visit while PlayerPrefs values remain.
    /// </summary>
    void NextCall()
    {
        SceneManager.LoadScene("SelectionScene");
    }

    void Home()
    {
        SceneManager.LoadScene("SelectionScene");
    }

    /// <summary>
    /// Advances the selection stage by one step per call. Each stage activates its bar before
    /// looking up its buttons, because GameObject.Find does not see objects under an inactive
    /// parent; reversing that order would make the lookups return null.
    /// </summary>
    void NextScroll()
    {
        count++;
        if(count == 1)
        {
            DressBar.SetActive(false);
            HatsBar.SetActive(true);
            // Restores hats bought earlier; unlike shirts, each key shares its button's name, Hat4
            // to Hat7, paired with locks 0 to 3.
            if (PlayerPrefs.GetInt("Hat4") == 1)
            {
                GameObject.Find("Hat4").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[0].gameObject);
            }
            if (PlayerPrefs.GetInt("Hat5") == 1)
            {
                GameObject.Find("Hat5").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[1].gameObject);
            }
            if (PlayerPrefs.GetInt("Hat6") == 1)
            {
                GameObject.Find("Hat6").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[2].gameObject);
            }

            if (PlayerPrefs.GetInt("Hat7") == 1)
            {
                GameObject.Find("Hat7").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[3].gameObject);
            }
            GameObject.Find("NextScroll").transform.DOLocalMove(new Vector3(587f, -58f, 1f), 1).SetEase(Ease.InCubic).OnComplete(() =>
            {

            });
        }
        else if(count == 2)
        {
            HatsBar.SetActive(false);
            GlassBar.SetActive(true);
            // Found by name each time, so the ChooseGlasses object must be active when the second
            // step runs.
            GameObject.Find("ChooseGlasses").GetComponent<AudioSource>().Play();
            // Glass keys Glass4 to Glass6 pair with buttons Glasses4 to Glasses6 and locks 0 to 2.
            if (PlayerPrefs.GetInt("Glass4") == 1)
            {

                GameObject.Find("Glasses4").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[0].gameObject);
            }
            if (PlayerPrefs.GetInt("Glass5") == 1)
            {
                GameObject.Find("Glasses5").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[1].gameObject);
            }
            if (PlayerPrefs.GetInt("Glass6") == 1)
            {
                GameObject.Find("Glasses6").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[2].gameObject);
            }
            GameObject.Find("NextScroll").transform.DOLocalMove(new Vector3(587f, -58f, 1f), 1).SetEase(Ease.InCubic).OnComplete(() =>
            {

            });
        }
    }


    /// <summary>
    /// Picks one of six task sounds at random, so the same sound can repeat on consecutive calls,
    /// then calls ADManager._instance.showInsert; every shirt, hat and glasses selection goes
    /// through here.
    /// </summary>
    public void SoundsPlay()
    {
        int num = UnityEngine.Random.Range(0, 6);
        Debug.Log(" Sound Played is = " + num);
        taskArray[num].Play();
        ADManager._instance.showInsert();
    }

    /// <summary>
    /// Same random choice as SoundsPlay, but from SoundsArray and with no ADManager call.
    /// </summary>
    public void SoundsMegic()
    {
        int num = UnityEngine.Random.Range(0, 6);
        Debug.Log(" Sound Played is = " + num);
        SoundsArray[num].Play();
    }

    /// <summary>
    /// Opens the shirt unlock panel for lock index i and shows its price: 1 costs 70, 2 costs 90, 3
    /// costs 110. Any other i leaves CoinText at 0 and the label unchanged, yet the panel still
    /// opens, and BuyDress then matches no branch.
    /// </summary>
    public void LockClick(int i)
    {
        // Reset first so a price from an earlier tap does not remain in
        // GameManager.Instance.CoinText when i matches no case.
        GameManager.Instance.CoinText = 0;
        selectedDressLock = i;
        if(i == 1)
        {
            GameManager.Instance.CoinText = 70;
            CoinsText1.text = GameManager.Instance.CoinText.ToString();
        }else if(i == 2)
        {
            GameManager.Instance.CoinText = 90;
            CoinsText1.text = GameManager.Instance.CoinText.ToString();
        }else if(i == 3)
        {
            GameManager.Instance.CoinText = 110;
            CoinsText1.text = GameManager.Instance.CoinText.ToString();
        }
        // Scaling from 0 to 1 with OutBack overshoots full size briefly before settling, so the
        // panel pops open; CancelDress and the buy paths scale it back to 0.
        GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(1f, 1f, 1f), 1).SetEase(Ease.OutBack).OnComplete(() =>
        {
            
        });
    }
    public void CancelDress()
    {
        GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 1).SetEase(Ease.OutBack).OnComplete(() =>
        {

        });
    }
    /// <summary>
    /// Charges for the shirt chosen in the last LockClick call. The prices here repeat the ones
    /// LockClick displays, so a price change must be made in both places.
    /// </summary>
    public void BuyDress()
    {
        if (selectedDressLock == 1)
        {
            // The balance must be strictly greater than the price, so 70 coins buys nothing at
            // price 70 while 71 does. The owned flag must also still be 0, so an already owned
            // item takes the else branch too and shows the not-enough-coins panel.
            if(PlayerPrefs.GetInt("TotalCoins") > 70 && PlayerPrefs.GetInt("Dress5") == 0)
            {

                // Read-modify-write of the saved balance: 100 coins minus 70 leaves 30.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 70);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                // Enabling the button and destroying the lock overlay makes the shirt selectable
                // at once; writing Dress5 lets Start repeat this on later loads.
                GameObject.Find("Shirt4").GetComponent<Button>().enabled = true;
                Destroy(ShirtsLock[0].gameObject);
                PlayerPrefs.SetInt("Dress5", 1);
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                // Both panels animate together: the unlock panel shrinks away while NoEnoughCoins
                // grows in, and Cross closes the latter.
                print("Not enough coins");
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
            }
        }

        // These are separate if blocks rather than else-if, but at most one can match, since
        // selectedDressLock holds a single value.
        if (selectedDressLock == 2)
        {
            if (PlayerPrefs.GetInt("TotalCoins") > 90 && PlayerPrefs.GetInt("Dress6") == 0)
            {

                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 90);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                GameObject.Find("Shirt5").GetComponent<Button>().enabled = true;
                Destroy(ShirtsLock[1].gameObject);
                PlayerPrefs.SetInt("Dress6", 1);
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
            }
        }

        if (selectedDressLock == 3)
        {
            if (PlayerPrefs.GetInt("TotalCoins") > 110 && PlayerPrefs.GetInt("Dress7") == 0)
            {

                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 110);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                GameObject.Find("Shirt6").GetComponent<Button>().enabled = true;
                Destroy(ShirtsLock[2].gameObject);
                PlayerPrefs.SetInt("Dress7", 1);
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
            }
        }
    }
    /// <summary>
    /// Closes the not-enough-coins panel opened by any of the three Buy methods.
    /// </summary>
    public void Cross()
    {
        GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(0f, 0f, 0f), 1).SetEase(Ease.OutBack).OnComplete(() =>
        {

        });
    }

    /// <summary>
    /// Hat version of LockClick with a fourth lock priced at 130; prices rise by 20 per index,
    /// starting from 70.
    /// </summary>
    public void LockClickHat(int i)
    {
        GameManager.Instance.CoinText = 0;
        selectedHatLock = i;
        if (i == 1)
        {
            GameManager.Instance.CoinText = 70;
            CoinsText2.text = GameManager.Instance.CoinText.ToString();
        }
        else if (i == 2)
        {
            GameManager.Instance.CoinText = 90;
            CoinsText2.text = GameManager.Instance.CoinText.ToString();
        }
        else if (i == 3)
        {
            GameManager.Instance.CoinText = 110;
            CoinsText2.text = GameManager.Instance.CoinText.ToString();
        }
        else if (i == 4)
        {
            GameManager.Instance.CoinText = 130;
            CoinsText2.text = GameManager.Instance.CoinText.ToString();
        }
        GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(1f, 1f, 1f), 1).SetEase(Ease.OutBack).OnComplete(() =>
        {

        });
    }
    public void CancelHat()
    {
        GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 1).SetEase(Ease.OutBack).OnComplete(() =>
        {

        });
    }
    /// <summary>
    /// Same purchase rule as BuyDress: the balance must exceed the price and the Hat flag must
    /// still be 0. Here the saved key equals the button name, e.g. lock 4 costs 130, unlocks button
    /// Hat7 and writes Hat7.
    /// </summary>
    public void BuyHat()
    {
        if (selectedHatLock == 1)
        {
            if (PlayerPrefs.GetInt("TotalCoins") > 70 && PlayerPrefs.GetInt("Hat4") == 0)
            {

                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 70);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                GameObject.Find("Hat4").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[0].gameObject);
                PlayerPrefs.SetInt("Hat4", 1);
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
            }
        }

        if (selectedHatLock == 2)
        {
            if (PlayerPrefs.GetInt("TotalCoins") > 90 && PlayerPrefs.GetInt("Hat5") == 0)
            {

                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 90);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                GameObject.Find("Hat5").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[1].gameObject);
                PlayerPrefs.SetInt("Hat5", 1);
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
            }
        }

        if (selectedHatLock == 3)
        {
            if (PlayerPrefs.GetInt("TotalCoins") > 110 && PlayerPrefs.GetInt("Hat6") == 0)
            {

                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 110);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                GameObject.Find("Hat6").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[2].gameObject);
                PlayerPrefs.SetInt("Hat6", 1);
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
            }
        }
        if (selectedHatLock == 4)
        {
            if (PlayerPrefs.GetInt("TotalCoins") > 130 && PlayerPrefs.GetInt("Hat7") == 0)
            {

                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 130);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                GameObject.Find("Hat7").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[3].gameObject);
                PlayerPrefs.SetInt("Hat7", 1);
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
            }
        }
    }

    /// <summary>
    /// Glasses version of LockClick: three locks at 70, 90 and 110, shown in CoinsText3.
    /// </summary>
    public void LockClickGlass(int i)
    {
        GameManager.Instance.CoinText = 0;
        selectedGlassLock = i;
        if (i == 1)
        {
            GameManager.Instance.CoinText = 70;
            CoinsText3.text = GameManager.Instance.CoinText.ToString();
        }
        else if (i == 2)
        {
            GameManager.Instance.CoinText = 90;
            CoinsText3.text = GameManager.Instance.CoinText.ToString();
        }
        else if (i == 3)
        {
            GameManager.Instance.CoinText = 110;
            CoinsText3.text = GameManager.Instance.CoinText.ToString();
        }
        GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(1f, 1f, 1f), 1).SetEase(Ease.OutBack).OnComplete(() =>
        {

        });
    }
    public void CancelGlass()
    {
        GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 1).SetEase(Ease.OutBack).OnComplete(() =>
        {

        });
    }
    /// <summary>
    /// Buys the glasses chosen in LockClickGlass and writes Glass4 to Glass6, which NextScroll
    /// reads back when the glasses bar opens.
    /// </summary>
    public void BuyGlass()
    {
        if (selectedGlassLock == 1)
        {
            if (PlayerPrefs.GetInt("TotalCoins") > 70 && PlayerPrefs.GetInt("Glass4") == 0)
            {

                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 70);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                // GameObject.Find needs the Glasses button to be active when this runs.
                GameObject.Find("Glasses4").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[0].gameObject);
                PlayerPrefs.SetInt("Glass4", 1);
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
            }
        }

        if (selectedGlassLock == 2)
        {
            if (PlayerPrefs.GetInt("TotalCoins") > 90 && PlayerPrefs.GetInt("Glass5") == 0)
            {

                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 90);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                GameObject.Find("Glasses5").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[1].gameObject);
                PlayerPrefs.SetInt("Glass5", 1);
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
            }
        }

        if (selectedGlassLock == 3)
        {
            if (PlayerPrefs.GetInt("TotalCoins") > 110 && PlayerPrefs.GetInt("Glass6") == 0)
            {

                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 110);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                GameObject.Find("Glasses6").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[2].gameObject);
                PlayerPrefs.SetInt("Glass6", 1);
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), .5f).SetEase(Ease.OutBack).OnComplete(() =>
                {

                });
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Formats the saved balance with at least two digits: 7 shows as "07" and 123 as "123".
        // Reading PlayerPrefs every frame keeps the label in step with each purchase and reward
        // without any other code updating it.
        CoinsAre.text = string.Format("{0:00}",PlayerPrefs.GetInt("TotalCoins")) + "";
    }
}
