/*
 * Handles the main menu buttons, and each click plays a random sound. Buttons load the selection
 * scene, open a store or policy page, quit, or scale the rate, privacy or exit panel in or out
 * with DOTween. The Escape key opens the exit panel from Update.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
	public AudioSource[] SoundsArray;

	private void Start()
	{
		GameManager.Instance.CoinCounter = 0;
	}

	public void ClickButtoPlay()
	{
		SoundsPlay();
		Debug.Log("Play Game");
		SceneManager.LoadScene("SelectionScene");
		// LoadScene completes in the next frame, so this interstitial call still runs from the
		// menu.
		ADManager._instance.showInsert();
	}

	public void Rate()
	{
		SoundsPlay();
		GameObject.Find("RateUsPanel").transform.DOScale(new Vector3(0.9f, 0.9f, 1f), 0.5f).SetEase(Ease.OutBounce)
			.OnComplete(delegate
			{
				// The Yes button pulses in a ping-pong loop until NoRateApp stops it with
				// iTween.Stop.
				iTween.ScaleTo(GameObject.Find("Yes"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
			});
	}

	public void YesRateApp()
	{
		Debug.Log("Rating Link");
		SoundsPlay();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.salongame");
	}

	public void MoreGames()
	{
		Debug.Log("More Link");
		SoundsPlay();
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void NoRateApp()
	{
		SoundsPlay();
		GameObject.Find("RateUsPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.OutBounce)
			.OnComplete(delegate
			{
				iTween.Stop(GameObject.Find("Yes"));
			});
	}

	public void Privacy()
	{
		SoundsPlay();
		GameObject.Find("PrivacyPanel").transform.DOScale(new Vector3(0.9f, 0.9f, 1f), 0.5f).SetEase(Ease.OutBounce)
			.OnComplete(delegate
			{
			});
	}

	public void VisitSite()
	{
		Debug.Log("Privacy Link");
		SoundsPlay();
		Application.OpenURL("https://privacy.example/policy.html");
	}

	public void AcceptPrivacy()
	{
		SoundsPlay();
		GameObject.Find("PrivacyPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.OutBounce)
			.OnComplete(delegate
			{
			});
	}

	public void YesExit()
	{
		SoundsPlay();
		Application.Quit();
	}

	public void NoExit()
	{
		SoundsPlay();
		GameObject.Find("ExitPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 1f).SetEase(Ease.InOutElastic)
			.OnComplete(delegate
			{
			});
	}

	public void SoundsPlay()
	{
		// The upper bound is exclusive, so num is 0 to 4 and SoundsArray needs at least five
		// sources.
		int num = Random.Range(0, 5);
		Debug.Log(" Sound Played is = " + num);
		SoundsArray[num].Play();
	}

	private void Update()
	{
		// Escape only opens the exit panel; NoExit scales it back to zero.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			GameObject.Find("ExitPanel").transform.DOScale(new Vector3(1f, 1f, 1f), 1f).SetEase(Ease.InOutElastic)
				.OnComplete(delegate
				{
				});
		}
	}
}
