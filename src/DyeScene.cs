/*
 * Drives a dye sequence: choosing a color, brushing it on, rinsing with the shower and drying,
 * then awarding coins and moving to the next scene. Start picks the hair style from GameManager's
 * Straight, Curly, Grow or Trim flags and slides in the color card, and ColorSelection starts the
 * brushing. Update polls progress each frame through GameManager.ColorCounter, the alpha of the
 * six drop sprites and the alpha of chair2. The check, check2 and check3 flags make each
 * completion block run once. Each completion tweens the used tool back, and the tween's OnComplete
 * enables the next tool, so the steps unlock strictly in order.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class DyeScene : MonoBehaviour
{
	public GameObject StraightHair;
	public GameObject CurlyHair;
	public GameObject GrowHair;
	public GameObject TrimHair;
	public GameObject GreyHair;
	public AudioSource[] SoundsArray;
	public AudioSource[] taskArray;
	public tk2dButton[] colors;
	/// <summary>
	/// Set in Start and read by DryerCollider to reach GreyHair; it refers to the most recently
	/// started DyeScene.
	/// </summary>
	public static DyeScene instance;
	public GameObject StrightMask;
	public GameObject CurlMask;
	public GameObject GrowMask;
	public GameObject TrimMask;
	public GameObject Brush;
	public GameObject BlowerAnim;

	/// <summary>
	/// Holds the selected dye number, which is also used as the sprite name under colorbowl/ and
	/// under the hair folder for each style.
	/// </summary>
	private int color;

	/// <summary>
	/// These flags let each step finish only once: check guards brushing, check2 guards the shower
	/// step and check3 guards drying.
	/// </summary>
	private bool check;
	private bool check2;
	private bool check3;
	private bool check4;
	private int numbers;

	public Text CoinsAre;
	void Start ()
	{
		instance = this;
		// Forces a 3:4 width-to-height viewport.
		Camera.main.aspect = 0.75f;
		// Both counters are reset so that progress and coins from an earlier scene do not complete
		// steps here.
		GameManager.Instance.ColorCounter = 0;
		GameManager.Instance.CoinCounter = 0;
		GameObject.Find ("FinalSound").GetComponent<AudioSource> ().Play ();
		// Only the first true flag in this chain is used; if no flag is set, no hair or mask is
		// activated.
		if (GameManager.Instance.Straight) {
			StraightHair.SetActive (true);
			StrightMask.SetActive (true);
			GreyHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("StraightHair/Straight") ;
		}else if (GameManager.Instance.Curly) {
			CurlyHair.SetActive (true);
			CurlMask.SetActive (true);
			GreyHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("CurlyHair/curl") ;
		}else if (GameManager.Instance.Grow) {
			GrowHair.SetActive (true);
			GrowMask.SetActive (true);
			GreyHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GrowHair/Grow") ;
		}
		else if (GameManager.Instance.Trim) {
			TrimHair.SetActive (true);
			TrimMask.SetActive (true);
			GreyHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("TrimColor/Trim") ;
			// A zero scale hides the blower animation for the Trim style.
			BlowerAnim.transform.localScale = new Vector3 (0f, 0f, 0f);
		}


		GameObject.Find ("card").transform.DOLocalMove (new Vector3 (-0.04f,-1.66f,1), 1).SetEase(Ease.InOutFlash).OnComplete (() => 
		{
			// Assumes colors holds at least seven buttons; the press effect is added only after
			// the card has finished sliding in.
			for(int i=0;i<7;i++)
			colors [i].gameObject.AddComponent<ScaleBtnEffect> ();
			});

		 

	}

	public void SoundsPlay()
	{
		// Random.Range with ints excludes the upper bound, so index runs from 0 to 5 and the array
		// needs six entries.
		var index = Random.Range (0, 6);
		Debug.Log(" Sound Played is = "+index);
		taskArray [index].Play ();


	}

	public void SoundsMegic()
	{
		var index = Random.Range (0, 6);
		Debug.Log(" Sound Played is = "+index);
		SoundsArray [index].Play ();


	}



	/// <summary>
	/// Receives the chosen color number. The card's shrink tween must finish before DyeDrag runs,
	/// so the brush only becomes draggable after the card is gone.
	/// </summary>
	void ColorSelection(int num)
	{
		SoundsPlay ();

		SoundsMegic ();

		color = num;

		GameManager.Instance.ColorType = color;

		// The alpha is raised to 1 so the bowl layer becomes visible with the chosen dye sprite.
		GameObject.Find ("BowlLayer").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);



		GameObject.Find ("BowlLayer").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("colorbowl/" + color);

		GameObject.Find ("card").transform.DOScale (new Vector3 (0, 0, 0), 1).SetEase (Ease.InOutElastic).OnComplete (() =>
		 {
			DyeDrag ();
			GameObject.Find ("ThinkingCloud").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("ThinkingCloud").GetComponent<Animator> ().Play ("Think1");
		});

	}

	/// <summary>
	/// Adding BrushDrag at runtime is what makes the brush draggable; Update later destroys it to
	/// end the step.
	/// </summary>
	void DyeDrag()
	{
		Brush.AddComponent<BrushDrag> ();
		GameObject.Find ("BrushAnim").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("BrushAnim").GetComponent<Animator> ().Play ("BrushAnim");
	}

	void BrushBack()
	{
		Brush.transform.DOLocalMove (new Vector3 (0f, 0, 1), 1).SetEase (Ease.Linear).OnComplete (() =>
		{
			ShowerDrag();
		});
	}

	void ShowerDrag()
	{
		
		GameObject.Find ("ThinkingCloud").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("ThinkingCloud").GetComponent<Animator> ().Play ("Think2");
		GameObject.Find ("Shower2").AddComponent<BrushDrag> ();
		GameObject.Find ("Shower2").AddComponent<ScaleBtnEffect> ();
		// Drops 1 to 6 get their colliders back during this step; Update then waits until all six
		// are fully opaque.
		for(int i=1;i<7;i++)
			GameObject.Find ("Drop"+i).GetComponent<BoxCollider2D> ().enabled = true;
	}

	void ShowerBack()
	{
		GameObject.Find ("Shower2").transform.DOLocalMove (new Vector3 (0.69f, -2.53f, 1), 1).SetEase (Ease.Linear).OnComplete (() =>
		{
			BlowerDrag();
		});
	}

	void BlowerDrag()
	{
		
		GameObject.Find ("ThinkingCloud").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("ThinkingCloud").GetComponent<Animator> ().Play ("Think3");
		GameObject.Find ("Dryer").AddComponent<BrushDrag> ();
		GameObject.Find ("Dryer").AddComponent<ScaleBtnEffect> ();
		// Both side blow colliders are switched on only here, so drying cannot begin before the
		// shower step has ended.
		GameObject.Find ("LeftSideBlow").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("RightSideBlow").GetComponent<BoxCollider2D> ().enabled = true;

	}

	void BlowerBack()
	{
		// The hair sprite swap waits for the dryer tween; for example, Straight with color 3 loads
		// StraightHair/3.
		GameObject.Find ("Dryer").transform.DOLocalMove (new Vector3 (2.46f, -2.41f, 1), 1).SetEase (Ease.Linear).OnComplete (() =>
		{
			if (GameManager.Instance.Straight) {
				StraightHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("StraightHair/"+color);
			}else if (GameManager.Instance.Curly) {
				CurlyHair.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("CurlyHair/" + color);
			}else if (GameManager.Instance.Trim) {
				TrimHair.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("TrimColor/" + color);
			}else if (GameManager.Instance.Grow) {
				GrowHair.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("GrowHair/" + color);
			}
		});

		// Runs alongside the dryer tween. After the Next button arrives, an interstitial is
		// requested and 20 to 29 coins are added, since the upper bound 30 is excluded.
		GameObject.Find ("Next").transform.DOLocalMove (new Vector3 (1.79f, 0.5f, 1), 1).SetEase (Ease.Linear).OnComplete (() =>
		{
			ADManager._instance.showInsert ();
			numbers = Random.Range (20, 30);
			GameManager.Instance.CoinCounter = numbers;
			GameObject.Find ("CoinsParticle").GetComponent<ParticleSystem> ().Play ();
			// GetInt returns 0 when TotalCoins is missing, so the first award starts the total
			// from zero.
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + GameManager.Instance.CoinCounter);
			Debug.Log ("PlayerPref coins wala = " +  PlayerPrefs.GetInt ("TotalCoins"));
			// Shows the award only briefly, because the next Update overwrites CoinsAre with the
			// stored total.
			CoinsAre.text = GameManager.Instance.CoinCounter.ToString ();

		});
	}


	/// <summary>
	/// Maps each dye scene to its shaving scene; any other active scene name leaves the current
	/// scene loaded.
	/// </summary>
	void NextCall()
	{
		if (SceneManager.GetActiveScene ().name == "DyeScene") {
			SceneManager.LoadScene ("ShavingScene");
		} else if (SceneManager.GetActiveScene ().name == "DyeSceneMen2") {
			SceneManager.LoadScene ("ShavingSceneMen2");
		} else if (SceneManager.GetActiveScene ().name == "DyeSceneMen3") {
			SceneManager.LoadScene ("ShavingSceneMen4");
		}
	}

	void Home()
	{
		SceneManager.LoadScene("SelectionScene");
	}

	void Update ()
	{
		// The {0:00} format pads to two digits, so a total of 7 shows as 07 while larger totals
		// print in full.
		CoinsAre.text = string.Format ("{0:00}", PlayerPrefs.GetInt ("TotalCoins"));
		// Brushing is done at a ColorCounter of 46 for Straight and Curly and 42 for Grow and
		// Trim; once any branch fires, check stops all four from firing again.
		if (GameManager.Instance.Straight && GameManager.Instance.ColorCounter >= 46 && !check) {
			GameObject.Find ("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			GameObject.Find ("Brush").transform.localRotation = Quaternion.Euler (0, 0, 0);
			GameObject.Find ("Brush").GetComponent<SpriteRenderer> ().sortingOrder = 6;
			GameObject.Find ("BrushSound").GetComponent<AudioSource>().Stop ();
			GameObject.Find ("Particle1").GetComponent<ParticleSystem> ().Play ();
			SoundsMegic ();
			SoundsPlay ();
			StrightMask.SetActive (false);
			GameObject.Find ("BrushAnim").GetComponent<Animator> ().enabled = false;
			// Removing BrushDrag and the BrushCollider components ends dragging and brush contacts
			// before the brush is tweened back.
			Destroy (Brush.GetComponent <BrushDrag> ());
			Destroy (GameObject.Find ("BrushCollider").GetComponent <BrushCollider> ());
			Destroy (GameObject.Find ("BrushCollider").GetComponent <BoxCollider2D> ());
			Debug.Log ("Dye  Done");
			BrushBack ();
			check = true;


		}

		if (GameManager.Instance.Curly && GameManager.Instance.ColorCounter >= 46 && !check) {
			GameObject.Find ("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			GameObject.Find ("Brush").transform.localRotation = Quaternion.Euler (0, 0, 0);
			GameObject.Find ("Brush").GetComponent<SpriteRenderer> ().sortingOrder = 6;
			GameObject.Find ("BrushSound").GetComponent<AudioSource>().Stop ();
			GameObject.Find ("Particle1").GetComponent<ParticleSystem> ().Play ();
			SoundsMegic ();
			SoundsPlay ();
			CurlMask.SetActive (false);
			GameObject.Find ("BrushAnim").GetComponent<Animator> ().enabled = false;
			Destroy (Brush.GetComponent <BrushDrag> ());
			Destroy (GameObject.Find ("BrushCollider").GetComponent <BrushCollider> ());
			Destroy (GameObject.Find ("BrushCollider").GetComponent <BoxCollider2D> ());
			Debug.Log ("Dye  Done");
			BrushBack ();
			check = true;


		}

		if (GameManager.Instance.Grow && GameManager.Instance.ColorCounter >= 42 && !check) {
			GameObject.Find ("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			GameObject.Find ("Brush").transform.localRotation = Quaternion.Euler (0, 0, 0);
			GameObject.Find ("Brush").GetComponent<SpriteRenderer> ().sortingOrder = 6;
			GameObject.Find ("BrushSound").GetComponent<AudioSource>().Stop ();
			GameObject.Find ("Particle1").GetComponent<ParticleSystem> ().Play ();
			SoundsMegic ();
			SoundsPlay ();
			GrowMask.SetActive (false);
			GameObject.Find ("BrushAnim").GetComponent<Animator> ().enabled = false;
			Destroy (Brush.GetComponent <BrushDrag> ());
			Destroy (GameObject.Find ("BrushCollider").GetComponent <BrushCollider> ());
			Destroy (GameObject.Find ("BrushCollider").GetComponent <BoxCollider2D> ());
			Debug.Log ("Dye  Done");
			BrushBack ();
			check = true;


		}

		if (GameManager.Instance.Trim && GameManager.Instance.ColorCounter >= 42 && !check) {
			GameObject.Find ("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			GameObject.Find ("Brush").transform.localRotation = Quaternion.Euler (0, 0, 0);
			GameObject.Find ("Brush").GetComponent<SpriteRenderer> ().sortingOrder = 6;
			GameObject.Find ("BrushSound").GetComponent<AudioSource>().Stop ();
			GameObject.Find ("Particle1").GetComponent<ParticleSystem> ().Play ();
			SoundsMegic ();
			SoundsPlay ();
			TrimMask.SetActive (false);
			GameObject.Find ("BrushAnim").GetComponent<Animator> ().enabled = false;
			Destroy (Brush.GetComponent <BrushDrag> ());
			Destroy (GameObject.Find ("BrushCollider").GetComponent <BrushCollider> ());
			Destroy (GameObject.Find ("BrushCollider").GetComponent <BoxCollider2D> ());
			Debug.Log ("Dye  Done");
			BrushBack ();
			check = true;
		}

		// All six drops must be at full alpha; because the test is >= 1, a value just below 1
		// keeps the step open.
		if (GameObject.Find ("Drop1").GetComponent<SpriteRenderer> ().color.a>=1 && GameObject.Find ("Drop2").GetComponent<SpriteRenderer> ().color.a>=1 && GameObject.Find ("Drop3").GetComponent<SpriteRenderer> ().color.a>=1 && GameObject.Find ("Drop4").GetComponent<SpriteRenderer> ().color.a>=1 && GameObject.Find ("Drop5").GetComponent<SpriteRenderer> ().color.a>=1 && GameObject.Find ("Drop6").GetComponent<SpriteRenderer> ().color.a>=1 && !check2) {
			GameObject.Find ("Particle2").GetComponent<ParticleSystem> ().Play ();
			SoundsMegic ();
			SoundsPlay ();
			Destroy (GameObject.Find ("Shower2").gameObject.GetComponent<BrushDrag> ());
			Destroy (GameObject.Find ("Shower2").gameObject.GetComponent<BoxCollider> ());
			GameObject.Find ("DyeShowerCollider").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("watr").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Shower2").transform.localRotation = Quaternion.Euler (0, 0, -33);
			Destroy (GameObject.Find ("Shower2").gameObject.GetComponent<ScaleBtnEffect> ());
			GameObject.Find ("Shower2").GetComponent<SpriteRenderer> ().sortingOrder = 5;
			// Any running iTween on the shower is stopped before ShowerBack moves it with DOTween.
			iTween.Stop (GameObject.Find ("Shower2").gameObject);
			ShowerBack ();
			if (GameObject.Find ("ShowerSound").GetComponent<AudioSource> ().isPlaying) {
				
				GameObject.Find ("ShowerSound").GetComponent<AudioSource> ().Stop ();
			}
			check2 = true;


		}

		// The dryer collider scripts lower chair2's alpha; reaching zero or below ends the drying
		// step.
		if (GameObject.Find ("chair2").GetComponent<SpriteRenderer> ().color.a <= 0 && !check3) {
			GameObject.Find ("Particle5").GetComponent<ParticleSystem> ().Play ();
			SoundsMegic ();
			GameObject.Find ("FinalSound").GetComponent<AudioSource> ().Stop ();
			SoundsPlay ();
			GameObject.Find ("BlowerAnim").GetComponent<Animator> ().enabled = false;
			Destroy (GameObject.Find ("Dryer").gameObject.GetComponent<BrushDrag> ());
			Destroy (GameObject.Find ("Dryer").gameObject.GetComponent<BoxCollider> ());
			GameObject.Find ("Dryer").GetComponent<SpriteRenderer> ().sortingOrder = 5;
			// Disabling the DryerCollider trigger ends further fading from the blow colliders.
			GameObject.Find ("DryerCollider").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("Dryer").transform.localRotation = Quaternion.Euler (0, 0, 0);
			GameObject.Find ("Dryer").transform.localScale = new Vector3 (0.805f, 0.805f, 0);
			BlowerAnim.SetActive(false);
			Destroy (GameObject.Find ("Dryer").gameObject.GetComponent<ScaleBtnEffect> ());
			iTween.Stop (GameObject.Find ("Dryer").gameObject);
			BlowerBack ();
			check3 = true;
		}
	}
}
