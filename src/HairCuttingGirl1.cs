/*
 * Runs one haircut scene in two stages, scissors then blow-dryer, and ends with a coin reward.
 * Update checks two conditions every frame: the shared GameManager cutting count reaching 50, and
 * chair2's sprite alpha falling to zero. Each condition wraps up its stage once, guarded by check2
 * and check3. Objects are found by name, so the scene needs active objects with exactly these
 * names.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HairCuttingGirl1 : MonoBehaviour
{
	public GameObject WashedHair;

	public GameObject CuttedHair;

	public GameObject CutMask;

	public static HairCutting instance;

	public GameObject BlowerAnim;

	public AudioSource[] taskArray;

	public AudioSource[] SoundsArray;

	private bool check;

	private bool check2;

	private bool check3;

	private bool check4;

	private bool check5;

	private int numbers;

	public Text CoinsAre;

	private void Start()
	{
		// Both shared counters are reset so a reloaded scene starts the cut and the reward from
		// zero.
		GameManager.Instance.CoinCounter = 0;
		Camera.main.aspect = 3f / 4f;
		GameManager.Instance.CuttingCounter = 0;
	}

	/// <summary>
	/// Integer Random.Range excludes the upper bound, so num is 0 to 5 and taskArray needs at least
	/// six sources.
	/// </summary>
	public void SoundsPlay()
	{
		int num = Random.Range(0, 6);
		Debug.Log(" Sound Played is = " + num);
		taskArray[num].Play();
	}

	public void SoundsMegic()
	{
		int num = Random.Range(0, 6);
		Debug.Log(" Sound Played is = " + num);
		SoundsArray[num].Play();
	}

	public void ScissorBack()
	{
		WashedHair.SetActive(value: false);
		CutMask.SetActive(value: false);
		// Removing BrushDrag and the collider stops the scissor from being dragged. The dryer is
		// enabled only in the tween's completion, once the scissor has reached its rest spot.
		Object.Destroy(GameObject.Find("scissor1").GetComponent<BrushDrag>());
		Object.Destroy(GameObject.Find("scissor1").GetComponent<BoxCollider>());
		GameObject.Find("ScissorCollider").GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find("HairParticle").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("Scissor").GetComponent<Animator>().enabled = false;
		GameObject.Find("scissor1").transform.DOLocalMove(new Vector3(-2.5f, -2.57f, 1f), 1f, snapping: false).SetEase(Ease.Linear)
			.OnComplete(delegate
			{
				BlowerDrag();
			});
	}

	private void BlowerDrag()
	{
		// Update later destroys the BrushDrag and ScaleBtnEffect added here when the blow-dry
		// finishes.
		GameObject.Find("ThinkingCloud").GetComponent<Animator>().enabled = true;
		GameObject.Find("ThinkingCloud").GetComponent<Animator>().Play("Think3");
		GameObject.Find("Dryer").AddComponent<BrushDrag>();
		GameObject.Find("Dryer").AddComponent<ScaleBtnEffect>();
		GameObject.Find("LeftSideBlow").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find("RightSideBlow").GetComponent<BoxCollider2D>().enabled = true;
	}

	private void BlowerBack()
	{
		GameObject.Find("Dryer").transform.DOLocalMove(new Vector3(2.46f, -2.41f, 1f), 1f, snapping: false).SetEase(Ease.Linear)
			.OnComplete(delegate
			{
				CuttedHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("colorbowl/BlowerG");
				GameObject.Find("Next").transform.DOLocalMove(new Vector3(0.03f, 0.5f, 1f), 1f, snapping: false).SetEase(Ease.Linear)
					.OnComplete(delegate
					{
						ADManager._instance.showInsert();
						// The reward is 20 to 29 because 30 is excluded. For example, a stored
						// total of 40 plus a reward of 25 gives 65.
						numbers = Random.Range(20, 30);
						GameManager.Instance.CoinCounter = numbers;
						GameObject.Find("CoinsParticle").GetComponent<ParticleSystem>().Play();
						// PlayerPrefs.GetInt returns 0 for a missing key, so the first reward
						// starts the saved total.
						PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameManager.Instance.CoinCounter);
						Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
						CoinsAre.text = GameManager.Instance.CoinCounter.ToString();
					});
			});
	}

	private void NextCall()
	{
		if (SceneManager.GetActiveScene().name == "HairCuttingGirl1")
		{
			SceneManager.LoadScene("DressUpGirl1");
		}
		else if (SceneManager.GetActiveScene().name == "HairCuttingGirl2")
		{
			SceneManager.LoadScene("DressUpGirl2");
		}
	}

	private void Home()
	{
		SceneManager.LoadScene("SelectionScene");
	}

	private void Update()
	{
		// The :00 format pads to two digits, so 7 shows as 07 while 123 stays 123.
		CoinsAre.text = $"{PlayerPrefs.GetInt("TotalCoins"):00}";
		if (GameManager.Instance.CuttingCounter >= 50 && !check2)
		{
			GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
			GameObject.Find("ScissorSound").GetComponent<AudioSource>().Stop();
			SoundsPlay();
			GameObject.Find("HairParticle").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("ThinkingCutting").GetComponent<Animator>().enabled = false;
			GameObject.Find("ThinkingCutting").transform.localScale = new Vector3(0f, 0f, 0f);
			Object.Destroy(GameObject.Find("scissor1").GetComponent<BrushDrag>());
			ScissorBack();
			Debug.Log("Cutting Done");
			check2 = true;
		}
		// The blow-dry counts as finished once chair2 is fully transparent, and check3 keeps this
		// block to one run.
		if (GameObject.Find("chair2").GetComponent<SpriteRenderer>().color.a <= 0f && !check3)
		{
			GameObject.Find("BlowerAnim").GetComponent<Animator>().enabled = false;
			Object.Destroy(GameObject.Find("Dryer").gameObject.GetComponent<BrushDrag>());
			Object.Destroy(GameObject.Find("Dryer").gameObject.GetComponent<BoxCollider>());
			GameObject.Find("Dryer").GetComponent<SpriteRenderer>().sortingOrder = 5;
			GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
			GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
			GameObject.Find("ShowerSound").GetComponent<AudioSource>().Stop();
			SoundsPlay();
			GameObject.Find("DryerCollider").GetComponent<BoxCollider2D>().enabled = false;
			// Rotation and scale are reset and the dryer's iTween is stopped before BlowerBack
			// tweens it home, so no other animation fights the move.
			GameObject.Find("Dryer").transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
			GameObject.Find("Dryer").transform.localScale = new Vector3(0.805f, 0.805f, 0f);
			BlowerAnim.SetActive(value: false);
			Object.Destroy(GameObject.Find("Dryer").gameObject.GetComponent<ScaleBtnEffect>());
			iTween.Stop(GameObject.Find("Dryer"));
			BlowerBack();
			check3 = true;
		}
	}
}
