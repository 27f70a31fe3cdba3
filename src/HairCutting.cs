/*
 * Runs the men's haircut scene: StraightCollider, CurlCollider, GrowCollider and the trimmer's
 * ShavingCollider ("TrimCollider") count the pieces the straightener, the roller, the grower and the
 * trimmer pass over, and once a style's whole mask is done Update sets that style's GameManager flag
 * (read by the dye, shaving and dress-up scenes) and ends the stage with a coin reward. check,
 * check2, check3 and check4 keep each ending to one run.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HairCutting : MonoBehaviour
{
	public GameObject StraightHair;

	public GameObject StrightMask;

	public GameObject CurlHair;

	public GameObject CurlMask;

	public GameObject GrowHair;

	public GameObject GrowMask;

	public GameObject TrimHair;

	public GameObject TrimMask;

	/// <summary>
	/// The tools: 0 straightener, 1 roller, 2 grower, 3 trimmer.
	/// </summary>
	public GameObject[] Objects;

	public static HairCutting instance;

	private bool check;

	private bool check2;

	private bool check3;

	private bool check4;

	private int numbers;

	public Text CoinsAre;

	private void Start()
	{
		instance = this;
		Camera.main.aspect = 0.75f;
		GameManager.Instance.CoinCounter = 0;
		// A new haircut forgets the style of the last one.
		GameManager.Instance.Straight = false;
		GameManager.Instance.Curly = false;
		GameManager.Instance.Grow = false;
		GameManager.Instance.Trim = false;
	}

	private void NextBack()
	{
		GameObject.Find("Next").transform.DOLocalMove(new Vector3(0.03f, 0.5f, 1f), 1f, snapping: false).SetEase(Ease.Linear)
			.OnComplete(delegate
			{
				ADManager._instance.showInsert();
				numbers = Random.Range(20, 30);
				GameManager.Instance.CoinCounter = numbers;
				GameObject.Find("CoinsParticle").GetComponent<ParticleSystem>().Play();
				PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameManager.Instance.CoinCounter);
				Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
				CoinsAre.text = GameManager.Instance.CoinCounter.ToString();
			});
	}

	private void NextCall()
	{
		if (SceneManager.GetActiveScene().name == "HairCutting")
		{
			SceneManager.LoadScene("DyeScene");
		}
		else if (SceneManager.GetActiveScene().name == "HairCuttingMen2")
		{
			SceneManager.LoadScene("DyeSceneMen2");
		}
		else if (SceneManager.GetActiveScene().name == "HairCuttingMen3")
		{
			SceneManager.LoadScene("DyeSceneMen3");
		}
	}

	private void Home()
	{
		SceneManager.LoadScene("SelectionScene");
	}

	private void Update()
	{
		CoinsAre.text = $"{PlayerPrefs.GetInt("TotalCoins"):00}";
		// 46 and 42 are the piece counts of the straight and curl masks and of the grow and trim masks, as DyeScene counts them.
		if (GameManager.Instance.StraightCounter >= 46 && !check)
		{
			GameManager.Instance.Straight = true;
			StrightMask.SetActive(value: false);
			GameObject.Find("Smoke").GetComponent<ParticleSystem>().Stop();
			Object.Destroy(Objects[0].GetComponent<BrushDrag>());
			Debug.Log("Straight Done");
			NextBack();
			check = true;
		}
		if (GameManager.Instance.GrowCounter >= 42 && !check2)
		{
			GameManager.Instance.Grow = true;
			GrowMask.SetActive(value: false);
			GameObject.Find("GrowParticle").GetComponent<ParticleSystem>().Stop();
			Object.Destroy(Objects[2].GetComponent<BrushDrag>());
			Debug.Log("Grow Done");
			NextBack();
			check2 = true;
		}
		if (GameManager.Instance.CurlyCounter >= 46 && !check3)
		{
			GameManager.Instance.Curly = true;
			CurlMask.SetActive(value: false);
			Object.Destroy(Objects[1].GetComponent<BrushDrag>());
			Debug.Log("Curly Done");
			NextBack();
			check3 = true;
		}
		if (GameManager.Instance.TrimCounter >= 42 && !check4)
		{
			GameManager.Instance.Trim = true;
			TrimMask.SetActive(value: false);
			GameObject.Find("HairParticle2").GetComponent<ParticleSystem>().Stop();
			// The trimmer loses its BrushDrag while held, so its release never stops the sound.
			GameObject.Find("TrimerSound").GetComponent<AudioSource>().Stop();
			Object.Destroy(Objects[3].GetComponent<BrushDrag>());
			Debug.Log("Trim Done");
			NextBack();
			check4 = true;
		}
	}
}
