/*
 * Runs a dress-up scene. Tapping an item button loads a numbered sprite from Resources onto one of
 * the girl's layers, plays a particle burst and two random sounds, and slides a "next" control
 * into place. NextScroll moves through three item bars in a fixed order: dress, then hats, then
 * glasses. The shared `count` field tracks which step comes next. Items 4–6 in each bar start
 * locked. The LockClick* methods record which lock was tapped and open a price panel, and the
 * matching Buy* method spends coins from the persisted TotalCoins key, saves an unlock flag and
 * removes the lock overlay.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DressUpGirl : MonoBehaviour
{
    
    //Image
    public GameObject Glasses, Hats, Shirts, Smile;
    //Sounds
    public AudioSource[] SoundsArray;
    /// <summary>
    /// SoundsPlay indexes this array and SoundsMegic indexes SoundsArray with Random.Range(0, 6),
    /// which gives 0–5. Each array therefore needs at least six entries, or the call throws
    /// IndexOutOfRangeException.
    /// </summary>
    public AudioSource[] taskArray;
    
    //If we move to next menu
    public GameObject DressBar, HatsBar, GlassBar;
    /// <summary>
    /// Counts NextScroll calls. A value of 1 swaps the dress bar for the hats bar, 2 swaps the hats
    /// bar for the glass bar, and higher values change nothing on screen.
    /// </summary>
    int count = 0;
    
    //Locks-----------------------------------------------
    public Text CoinsText1,CoinsText2,CoinsText3;
    /// <summary>
    /// Hold the lock number (1–3) most recently tapped in each bar; the matching Buy* method reads
    /// it to pick the price and flag key. A value of 0 means no lock was tapped yet, and Buy* then
    /// does nothing.
    /// </summary>
    int selectedDressLock = 0, selectedHatLock = 0, selectedGlassLock = 0;
    /// <summary>
    /// Index 0, 1 and 2 hold the lock overlays for items 4, 5 and 6. An overlay is destroyed once
    /// its saved flag is 1.
    /// </summary>
    public Button[] ShirtsLock,HatsLock,GlassLock;

    /// <summary>
    /// Random coin reward rolled by the first glasses selection.
    /// </summary>
    int numbers;
    /// <summary>
    /// Written with the reward in SelectGlasses, and rewritten every frame by Update with the saved
    /// total.
    /// </summary>
    public Text CoinsAre;
    /// <summary>
    /// Guards the glasses reward. It goes from 0 to 1 after the first payout, so this component
    /// grants the reward at most once.
    /// </summary>
    int pesy; //counter
    void Start()
    {
        // Forces a 3:4 camera aspect whatever the screen shape.
        Camera.main.aspect = 0.75f;
        // Starts each load of this scene with the per-scene reward at zero.
        GameManager.Instance.CoinCounter = 0;
        // PlayerPrefs.GetInt returns 0 for a missing key, so an item stays locked until a Buy*
        // method writes 1. Only the dress bar is checked here. GameObject.Find returns active
        // objects only, so the hat and glasses buttons are looked up when NextScroll activates
        // their bars.
        if (PlayerPrefs.GetInt("frok4") == 1)
        {
            GameObject.Find("Shirt4").GetComponent<Button>().enabled = true;
            Destroy(ShirtsLock[0].gameObject);
        }
        if (PlayerPrefs.GetInt("frok5") == 1)
        {
            GameObject.Find("Shirt5").GetComponent<Button>().enabled = true;
            Destroy(ShirtsLock[1].gameObject);
        }
        if (PlayerPrefs.GetInt("frok6") == 1)
        {
            GameObject.Find("Shirt6").GetComponent<Button>().enabled = true;
            Destroy(ShirtsLock[2].gameObject);
        }
    }

    //Select Items--------------------------------------------------------
    public void SelectGlasses(int num)
    {
        // Plays effects and shows the chosen sprite at once, then starts a 1-second linear move of
        // "Next". When that move finishes, it calls showInsert and, on the first completion only,
        // pays a reward. For example, with TotalCoins at 50 and a roll of 24, the saved total
        // becomes 74.
        GameObject.Find("Particle5").GetComponent<ParticleSystem>().Play();
        SoundsMegic();
        SoundsPlay();
        // An opaque white tint draws the sprite in its own colours and makes the layer visible if
        // its alpha was 0.
        Glasses.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("Next").transform.DOLocalMove(new Vector3(-0.09f, 0.5f, 1), 1f).SetEase(Ease.Linear).OnComplete(() =>
        {
            // Together with the calls inside SoundsMegic and SoundsPlay, one glasses selection
            // reaches showInsert three times.
            ADManager._instance.showInsert();
            if (pesy==0)
            {
                // The integer overload of Random.Range excludes the upper bound, so the reward is
                // 20–29.
                numbers = Random.Range(20, 30);
                GameManager.Instance.CoinCounter = numbers;    
                GameObject.Find("CoinsParticle").GetComponent<ParticleSystem>().Play();
                // Adds the reward to the saved total, so the coins persist across scenes and
                // sessions.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameManager.Instance.CoinCounter);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                CoinsAre.text = GameManager.Instance.CoinCounter.ToString();
                pesy++;
            }
        });
        // The number is appended to the folder name; for example, 3 loads "necklace/3".
        // Resources.Load returns null for a missing path, which leaves the layer with no sprite.
        Glasses.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("necklace/" + num);


    }
    /// <summary>
    /// Works like SelectGlasses without the reward. It loads from "bands/" and moves NextScroll to
    /// local x = -7, where NextScroll later moves it away to x = 587.
    /// </summary>
    public void SelectHats(int num)
    {


        //Particle2
        GameObject.Find("Particle2").GetComponent<ParticleSystem>().Play();
        SoundsMegic();
        SoundsPlay();
        // Makes the hat layer opaque before the sprite is swapped in.
        Hats.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("NextScroll").transform.DOLocalMove(new Vector3(-7, -58, 1), 1f).SetEase(Ease.Linear).OnComplete(() =>
        {


        });
        Hats.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("bands/" + num);


    }
    /// <summary>
    /// Unlike the other two selectors, this one leaves the shirt layer's colour untouched and
    /// relies on its existing tint.
    /// </summary>
    public void SelectShirts(int num)
    {
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
        SoundsMegic();
        SoundsPlay();
        GameObject.Find("NextScroll").transform.DOLocalMove(new Vector3(-7, -58, 1), 1f).SetEase(Ease.Linear).OnComplete(() =>
        {


        });
        Shirts.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("DressGirl/" + num);


    }

    /// <summary>
    /// Setting alpha to 0 hides the smile sprite without deactivating its object.
    /// </summary>
    void SmileOff()
    {
        Smile.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
    }

    /// <summary>
    /// Loads the same scene as Home.
    /// </summary>
    void NextCall()
    {
        SceneManager.LoadScene("SelectionScene");

    }
    /// <summary>
    /// Picks one of six task sounds at random, then calls showInsert.
    /// </summary>
    public void SoundsPlay()
    {
        int num = Random.Range(0, 6);
        Debug.Log(" Sound Played is = " + num);
        taskArray[num].Play();
        ADManager._instance.showInsert();
    }
    /// <summary>
    /// Same pattern as SoundsPlay, but it draws from SoundsArray.
    /// </summary>
    public void SoundsMegic()
    {
        int num = Random.Range(0, 6);
        Debug.Log(" Sound Played is = " + num);
        SoundsArray[num].Play();
        ADManager._instance.showInsert();
    }
    void Home()
    {
        SceneManager.LoadScene("SelectionScene");


    }
    /// <summary>
    /// Each call advances one step. The step activates the next bar, unlocks items already bought
    /// in that bar and moves NextScroll to x = 587. The bars are replaced rather than stacked
    /// because the previous bar is deactivated first.
    /// </summary>
    void NextScroll()
    {

        count++;
        if (count==1)
        {
            DressBar.SetActive(false);
            HatsBar.SetActive(true);
            // These keys must match the ones BuyBands writes. A mismatch would make a purchased
            // hat appear locked again on the next visit.
            if (PlayerPrefs.GetInt("band4")==1)
            {
                GameObject.Find("Hat4").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[0].gameObject);
            }
            if (PlayerPrefs.GetInt("band5") == 1)
            {
                GameObject.Find("Hat5").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[1].gameObject);
            }
            if (PlayerPrefs.GetInt("band6") == 1)
            {
                GameObject.Find("Hat6").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[2].gameObject);
            }

            GameObject.Find("NextScroll").transform.DOLocalMove(new Vector3(587, -58, 1), 1f).SetEase(Ease.Linear).OnComplete(() =>
            {


            });
            return;
        }
        if (count == 2)
        {
            HatsBar.SetActive(false);
            GlassBar.SetActive(true);
            // The key spelling "neclace" is shared with BuyGlass. Both methods must use the
            // identical string.
            if (PlayerPrefs.GetInt("neclace4") == 1)
            {
                GameObject.Find("Glasses4").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[0].gameObject);
            }
            if (PlayerPrefs.GetInt("neclace5") == 1)
            {
                GameObject.Find("Glasses5").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[1].gameObject);
            }
            if (PlayerPrefs.GetInt("neclace6") == 1)
            {
                GameObject.Find("Glasses6").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[2].gameObject);
            }



            GameObject.Find("NextScroll").transform.DOLocalMove(new Vector3(587, -58, 1), 1f).SetEase(Ease.Linear).OnComplete(() =>
            {


            });
            return;
        }
       
       
    }


    //Open Lockers-----------------------------------------------------------------------------------------
    public void LockClick(int i)
    {
        // The price table is 1 → 70, 2 → 90 and 3 → 110. Any other value leaves CoinText at 0 and
        // the label unchanged, but the panel still opens. These prices are for display only;
        // BuyDress repeats the same amounts itself, so a change must be made in both places.
        GameManager.Instance.CoinText = 0;
        selectedDressLock = i;
        if (i == 1)
        {
            GameManager.Instance.CoinText = 70;
            CoinsText1.text = GameManager.Instance.CoinText.ToString();
        }
        else if (i == 2)
        {
            GameManager.Instance.CoinText = 90;
            CoinsText1.text = GameManager.Instance.CoinText.ToString();
        }
        else if (i == 3)
        {
            GameManager.Instance.CoinText = 110;
            CoinsText1.text = GameManager.Instance.CoinText.ToString();
        }
        // Scaling from 0 to 1 shows the panel. CancelDress and BuyDress hide it again by scaling
        // to 0.
        GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(1, 1, 1), 1f).SetEase(Ease.InOutElastic).OnComplete(() =>
        {


        });
    }
    public void CancelDress()
    {
        // Hides the price panel with the same elastic scale, reversed.
        GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0, 0, 0), 1f).SetEase(Ease.InOutElastic).OnComplete(() =>
        {


        });
    }

    /// <summary>
    /// Charges the price of the selected lock. A purchase needs the balance to be at least the
    /// price and the flag to still be 0. For example, with TotalCoins at 85, lock 1 leaves 15 and
    /// unlocks Shirt4, while lock 2 (price 90) fails. Any failure, including an item already owned,
    /// closes the panel and shows NoEnoughCoins.
    /// </summary>
    public void BuyDress()
    {
        if (selectedDressLock == 1)
        {
            if (PlayerPrefs.GetInt("TotalCoins")>=70&&PlayerPrefs.GetInt("frok4")==0)
            {
                // Coins are deducted before the flag is saved. Both writes happen in this block,
                // so a successful purchase always does both.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 70);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins")); ;
                GameObject.Find("Shirt4").GetComponent<Button>().enabled = true;
                // The flag == 0 guard means Start has not already destroyed this overlay, so it
                // still exists here.
                Destroy(ShirtsLock[0].gameObject);
                PlayerPrefs.SetInt("frok4", 1);
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0, 0, 0), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0, 0, 0), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1, 1, 1), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });

            }
        }
       
        // Separate ifs rather than else-if still run at most one branch, because selectedDressLock
        // holds a single value.
        if (selectedDressLock == 2)
        {
            if (PlayerPrefs.GetInt("TotalCoins") >= 90 && PlayerPrefs.GetInt("frok5") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 90);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins")); ;
                GameObject.Find("Shirt5").GetComponent<Button>().enabled = true;
                Destroy(ShirtsLock[1].gameObject);
                PlayerPrefs.SetInt("frok5", 1);
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0, 0, 0), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0, 0, 0), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1, 1, 1), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
            }
        }
        if (selectedDressLock == 3)
        {
            if (PlayerPrefs.GetInt("TotalCoins") >= 110 && PlayerPrefs.GetInt("frok6") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 110);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins")); ;
                GameObject.Find("Shirt6").GetComponent<Button>().enabled = true;
                Destroy(ShirtsLock[2].gameObject);
                PlayerPrefs.SetInt("frok6", 1);
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0, 0, 0), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0, 0, 0), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1, 1, 1), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
            }
        }




    }
    /// <summary>
    /// Closes the NoEnoughCoins popup that a failed Buy* call opened.
    /// </summary>
    public void Cross()
    {
        GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(0, 0, 0), 1f).SetEase(Ease.InOutElastic).OnComplete(() =>
        {


        });
    }


    //Hats Locks-----------------------------------------------------------------------------------------
    public void LockClickBands(int i)
    {
        // Same price table as LockClick, shown in CoinsText2, and it records the hat lock for
        // BuyBands.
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
        GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(1, 1, 1), 1f).SetEase(Ease.InOutElastic).OnComplete(() =>
        {


        });
    }
    public void CancelHat()
    {
        // Hides the hat price panel.
        GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0, 0, 0), 1f).SetEase(Ease.InOutElastic).OnComplete(() =>
        {


        });
    }

    /// <summary>
    /// Same purchase rules as BuyDress, using the band4–band6 flags, the HatsLock overlays and the
    /// Hat4–Hat6 buttons.
    /// </summary>
    public void BuyBands()
    {
        if (selectedHatLock == 1)
        {
            if (PlayerPrefs.GetInt("TotalCoins") >= 70 && PlayerPrefs.GetInt("band4") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 70);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins")); ;
                GameObject.Find("Hat4").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[0].gameObject);
                PlayerPrefs.SetInt("band4", 1);
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0, 0, 0), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                // This path also covers a hat whose band flag is already 1.
                print("Not enough coins");
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0, 0, 0), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1, 1, 1), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
            }
        }

        if (selectedHatLock == 2)
        {
            if (PlayerPrefs.GetInt("TotalCoins") >= 90 && PlayerPrefs.GetInt("band5") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 90);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins")); ;
                GameObject.Find("Hat5").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[1].gameObject);
                PlayerPrefs.SetInt("band5", 1);
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0, 0, 0), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0, 0, 0), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1, 1, 1), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
            }
        }
        if (selectedHatLock == 3)
        {
            if (PlayerPrefs.GetInt("TotalCoins") >= 110 && PlayerPrefs.GetInt("band6") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 110);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins")); ;
                GameObject.Find("Hat6").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[2].gameObject);
                PlayerPrefs.SetInt("band6", 1);
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0, 0, 0), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0, 0, 0), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1, 1, 1), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
            }
        }
    }
    //Necece Locks-----------------------------------------------------------------------------------------
    public void LockClickNeclace(int i)
    {
        // Same price table again, shown in CoinsText3, and it records the glasses lock for
        // BuyGlass.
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
        GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(1, 1, 1), 1f).SetEase(Ease.InOutElastic).OnComplete(() =>
        {


        });
    }
    public void CancelGlass()
    {
        // Hides the glasses price panel.
        GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0, 0, 0), 1f).SetEase(Ease.InOutElastic).OnComplete(() =>
        {


        });
    }

    /// <summary>
    /// Same purchase rules as BuyDress, using the neclace4–neclace6 flags, the GlassLock overlays
    /// and the Glasses4–Glasses6 buttons. The print calls trace which branch ran.
    /// </summary>
    public void BuyGlass()
    {
        print("Necles buying");
        if (selectedGlassLock == 1)
        {
            print("Necles");
            if (PlayerPrefs.GetInt("TotalCoins") >= 70 && PlayerPrefs.GetInt("neclace4") == 0)
            {
                print("Necles got");
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 70);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins")); ;
                GameObject.Find("Glasses4").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[0].gameObject);
                PlayerPrefs.SetInt("neclace4", 1);
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0, 0, 0), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0, 0, 0), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1, 1, 1), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
            }
        }

        if (selectedGlassLock == 2)
        {
            if (PlayerPrefs.GetInt("TotalCoins") >= 90 && PlayerPrefs.GetInt("neclace5") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 90);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins")); ;
                GameObject.Find("Glasses5").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[1].gameObject);
                PlayerPrefs.SetInt("neclace5", 1);
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0, 0, 0), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0, 0, 0), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1, 1, 1), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
            }
        }
        if (selectedGlassLock == 3)
        {
            if (PlayerPrefs.GetInt("TotalCoins") >= 110 && PlayerPrefs.GetInt("neclace6") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 110);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins")); ;
                GameObject.Find("Glasses6").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[2].gameObject);
                PlayerPrefs.SetInt("neclace6", 1);
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0, 0, 0), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0, 0, 0), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1, 1, 1), .5f).SetEase(Ease.InOutElastic).OnComplete(() =>
                {


                });
            }
        }
    }
    private void Update()
    {
        // Refreshes every frame, so the label follows any change to TotalCoins. The "00" format
        // pads to at least two digits; for example, 5 shows "05" and 120 shows "120".
        CoinsAre.text = string.Format("{0:00}", PlayerPrefs.GetInt("TotalCoins"));
    }
}
