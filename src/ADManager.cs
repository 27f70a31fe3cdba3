/*
 * Persistent singleton that forwards ad requests to static Java methods through AndroidJavaClass,
 * while its public onVideo methods relay results to stored callbacks. ggtype, read from the
 * activity in Start, gates everything: 0 turns all ads off, and it is forced to 3 outside CN.
 * Update runs three clocks on unscaled time: a 60 s banner refresh, an automatic interstitial every
 * hasInsert_Seconds_time seconds outside CN, and a cooldown during which showInsert ignores calls.
 * A pay_noad preference of 1 also suppresses ads and grants video rewards at once.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class ADManager : MonoBehaviour
{
	//Unity安卓反射类,调用java层方法类
	[HideInInspector]
	public string calssl = "com.game.common.UnityMainActivity";
	[Tooltip("勾选每次都会清除数据，单次清除可选择菜单里的SDKTool,清除")]
	public bool cleanData = false;
	[Tooltip("广告策略，海外版会自动设置固定3")]
	public int ggtype;//广告策略
	[Tooltip("国家地区，cn：国内，en：海外")]
	public gnhw Locale_area;//国家地区，cn：国内，en：海外
	[HideInInspector]
	public bool isGuoNei;//是否是国内版
	[Tooltip("是否开启自动弹插屏")]
	public bool hasInsert_Seconds = true;//是否开启自动弹插屏
	[Tooltip("自动弹插屏的间隔设置秒")]
	public int hasInsert_Seconds_time = 30;//自动弹插屏的间隔
	/// <summary>
	/// Banner refresh interval in seconds, counted by bjgcount.
	/// </summary>
	float bannertimejg = 60;//banner广告间隔
	/// <summary>
	/// Automatic interstitial interval in seconds outside CN, counted by insertcount; Start sets it
	/// from hasInsert_Seconds_time.
	/// </summary>
	float inserttime = 60;//插屏间隔
	[HideInInspector]
	public int startAdtime = 4;//开始检查间隔后可以弹插屏的时间设置(避免同一局游戏出插屏，频繁点击无效)
	
	public static ADManager _instance;
	/// <summary>
	/// Callbacks of the current video request; each showVideo call overwrites them, so only the
	/// latest request is answered.
	/// </summary>
	System.Action action;//视频回调
	System.Action falsecb;
	float insertTimeCount = 0;//插屏时间计数
	/// <summary>
	/// Set in Start from ggtype: 1 gives 60 s, 2 gives 20 s, 3 gives 1 s, and any other value
	/// leaves 0, meaning no cooldown.
	/// </summary>
	int insertTimeLimit = 0;//插屏时间间隔
	GameObject logoimg;//国内版logo图片
	float bjgcount = 0;//banner时间计数
	float insertcount = 0;//插屏计数
	GameObject insertobj;
	GameObject banerobj;
	GameObject videoobj;
	GameObject entergameCenter;
	System.Action acbb;
	float timet;
	System.Action evgcsuccb;
	/// <summary>
	/// Pending delayed callbacks with their remaining seconds; Add throws if the same action is
	/// queued again before it fires.
	/// </summary>
	Dictionary<System.Action, float> times = new Dictionary<System.Action, float>();
	ADCallback adcallback;
	int ADIndex;
	System.Action exitcb;
	int lianxfailedtime;
	public enum gnhw
	{
		EN,
		CN
	}
	void Awake()
	{
		print("===awake==");
		// The first instance becomes _instance; later ones destroy their GameObject and stop here.
		if (_instance == null)
		{
			_instance = this;
		}
		else
		{
			Destroy(this.gameObject);
			return;
		}
		DontDestroyOnLoad(this.gameObject);
		// isGuoNei is set here, before Start, because getGGType reads it.
		if (Locale_area == gnhw.EN)
		{
			isGuoNei = false;
		}
		else if (Locale_area == gnhw.CN)
		{
			isGuoNei = true;
		}
	}
	// Use this for initialization
	void Start()
	{
		print("===Start==");
		ggtype = getGGType();
		if (ggtype == 1)
		{
			insertTimeLimit = 60;
		}
		else if (ggtype == 2)
		{
			insertTimeLimit = 20;
		}
		else if (ggtype == 3)
		{
			insertTimeLimit = 1;
		}
		inserttime = hasInsert_Seconds_time;
		logoimg = transform.Find("Canvas").Find("Image").gameObject;
		insertobj = transform.Find("Canvas").Find("ADTest").Find("InsertTest").gameObject;
		banerobj = transform.Find("Canvas").Find("ADTest").Find("bannerTest").gameObject;
		videoobj = transform.Find("Canvas").Find("ADTest").Find("videoTest").gameObject;
		entergameCenter = transform.Find("Canvas").Find("ADTest").Find("gameCenterDialog").gameObject;
		var bannerheight = banerobj.GetComponent<RectTransform>().rect.height;
		// Sets the banner test panel's y to half its rect height, which puts a centre-pivoted
		// panel flush with the screen bottom.
		banerobj.transform.position = new Vector3(banerobj.transform.position.x, 0 + bannerheight / 2, banerobj.transform.position.z);

		if (isGuoNei)
		{
			logoimg.SetActive(true);
			// The CN logo hides itself after 2.5 s.
			Invoke("logo", 2.5f);
		}
		else
		{
			logoimg.SetActive(false);
		}
		// First banner request; Update repeats it every bannertimejg seconds.
		showBanner();
	}
	public void setTimeOut(System.Action acb, float time)
	{
		times.Add(acb, time);
	}
	void logo()
	{
		logoimg.SetActive(false);
	}

	void Update()
	{
		// Unscaled time keeps these clocks running while Time.timeScale is 0.
		if (insertTimeCount > 0)
		{
			insertTimeCount -= Time.unscaledDeltaTime;
		}
		bjgcount += Time.unscaledDeltaTime;
		if (bjgcount >= bannertimejg)
		{
			bjgcount = 0;
			showBanner();
		}
		if (!isGuoNei)
		{
			if (hasInsert_Seconds)
			{
				insertcount += Time.unscaledDeltaTime;
				if (insertcount >= inserttime)
				{
					insertcount = 0;
					showInsert();
				}
			}
		}
		// Iterates a copy of the keys because entries change and are removed inside the loop; a
		// callback fires on the first frame its time reaches 0 or below, so 0.5 s lasts about 30
		// frames at 60 fps.
		List<System.Action> keys = new List<System.Action>(times.Keys);
		for (int i = 0; i < keys.Count; i++)
		{
			System.Action key = keys[i];
			times[key] = times[key] - Time.unscaledDeltaTime;
			if (times[keys[i]] <= 0)
			{
				times.Remove(keys[i]);
				keys[i].Invoke();
			}
		}
	}
	public void enterVivoGameCenter(System.Action succcb)
	{
		evgcsuccb = succcb;
		AndroidJavaClass ajc = new AndroidJavaClass(calssl); ajc.CallStatic("enterVivoGameCenter");
	}
	public void enterVivoGameCenterSucccess()
	{
		if (evgcsuccb != null)
		{
			evgcsuccb();
		}
	}
	/// <summary>
	/// 展示插屏广告
	/// </summary>
	public void showInsert()
	{
		// Checks run in order: paid no-ads, ads off, then cooldown; only a call passing all three
		// restarts the cooldown and reaches Java.
		if(PlayerPrefs.GetInt("pay_noad") == 1)
		{
            print("==haspaynoad==");
            return;
        }
		if (ggtype == 0)
		{
			print("==ggtype == 0==");
			return;
		}
		if (insertTimeCount > 0)
		{
			print("==插屏间隔未到=="+insertTimeCount);
			return;
		}
		// With ggtype 2, any further call within 20 s is ignored.
		insertTimeCount = insertTimeLimit;
		print("==showInsert==");
		AndroidJavaClass ajc = new AndroidJavaClass(calssl); ajc.CallStatic("showInsert");
	}
	/// <summary>
	/// 展示banner广告
	/// </summary>
	public void showBanner()
	{
		if (ggtype == 0)
		{
			print("==ggtype=0=");
			return;
		}
		if (PlayerPrefs.GetInt("pay_noad") == 1)
		{
			print("==haspaynoad==");
			return;
		}
		print("==showBanner==");
		AndroidJavaClass ajc = new AndroidJavaClass(calssl); ajc.CallStatic("showBanner");
	}
	/// <summary>
	/// 调用视频广告
	/// </summary>
	/// <param name="adc"> 广告回调 </param>
	/// <param name="index"> 调用广告的位置索引 </param>
	public void showVideo(ADCallback adc, int index)
	{
		// Clears any Action callbacks, so the results report through adc instead.
		action = null;
		falsecb = null;
		print("==showVideo==");
		ADIndex = index;
		adcallback = adc;
		if (ggtype == 0)
		{
			print("==ggtype=0=");
			// With ads off or paid, the reward is granted at once without showing a video.
			onVideoComplete();
			return;
		}
		if (PlayerPrefs.GetInt("pay_noad") == 1)
		{
			print("==haspaynoad==");
			onVideoComplete();
			return;
		}
		AndroidJavaClass ajc = new AndroidJavaClass(calssl); ajc.CallStatic("showVideo");
	}
	public void yizc()
	{
		print("==yszc==");
		AndroidJavaClass ajc = new AndroidJavaClass(calssl); ajc.CallStatic("yszc");
	}
	public void more()
	{
		print("==more==");
		AndroidJavaClass ajc = new AndroidJavaClass(calssl); ajc.CallStatic("more");
	}
	/// <summary>
	/// 调用视频广告
	/// </summary>
	public void showVideo(System.Action action1, System.Action falsecb = null)
    {
       
        // Clears any ADCallback, so the results report through these actions instead.
        adcallback = null;
        action = action1;
		this.falsecb = falsecb;
		if (ggtype == 0)
		{
			onVideoComplete();
			return;
		}
		if (PlayerPrefs.GetInt("pay_noad") == 1)
		{
			print("==haspaynoad==");
			onVideoComplete();
			return;
		}
		print("==showVideo==");
		AndroidJavaClass ajc = new AndroidJavaClass(calssl); ajc.CallStatic("showVideo");
	}
	/// <summary>
	/// unity退出
	/// </summary>
	public void unityExitGame()
	{
		print("==unityExitGame==");
		if(exitcb != null)
		{
			exitcb();
		}
	}
	/// <summary>
	/// unity退出监听
	/// </summary>
	public void reigstExitCb(System.Action ecb)
	{
		exitcb = ecb;
	}
	/// <summary>
	/// 调用游戏退出广告
	/// </summary>
	public void exitGame()
	{
		showInsert();
		AndroidJavaClass ajc = new AndroidJavaClass(calssl); ajc.CallStatic("exitGame");
	}
	/// <summary>
	/// 获取广告策略
	/// </summary>
	public int getGGType()
	{
		using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				// Asks the current Android activity for its ad strategy; the result is then
				// replaced by 3 outside CN.
				this.ggtype = obj_Activity.Call<int>("getGGtype");
			}
		}
		if (isGuoNei ==false) {
			ggtype = 3;
		}
		print("==ggtype=="+ggtype);
		return ggtype;
	}
	/// <summary>
	/// android的toast组件
	/// </summary>
	/// <param name="str"></param>
	public void androidToast(string str)
	{
		AndroidJavaClass ajc = new AndroidJavaClass(calssl); ajc.CallStatic("androidToast",str);
	}
	public void onVideoComplete()
	{
		// Returns early unless a GameObject named ADManager exists in the loaded scenes.
		if(GameObject.Find("ADManager") == null)
        {
			print("ADManager");
			return;
        }
		print("==onVideoComplete==");
		if (action != null)
		{
			action();
		}
		else if(adcallback != null)
		{
			adcallback.onVideoComplete(ADIndex);
		}
		if (isGuoNei)
		{
			androidToast("成功获得奖励");
		}
		else
		{
			androidToast("Reward for success");
		}
	}
	public void onVideoFailed()
	{
		print("==onVideoFailed==");
		if (adcallback != null)
		{
			adcallback.onVideoFailed(ADIndex);
		}
		if(falsecb != null)
        {
			falsecb();
        }
		if (isGuoNei)
		{
			androidToast("暂时无广告");
		}
		else
		{
			androidToast("No advertising for the time being");
		}
	}
	public void onVideoClose()
	{
		print("==onVideoClose==");
        if (adcallback != null)
        {
			adcallback.onVideoClose(ADIndex);
        }
		// Both failure and early close call falsecb, so a caller gets the same notice either way.
		if (falsecb != null)
		{
			falsecb();
		}
		if (isGuoNei)
		{
			androidToast("未观看完整视频无法获得奖励");
		}
		else
		{
			androidToast("No reward for not watching full video");
		}
	}
	public void onVideoShow()
	{
		print("==onVideoShow==");
		if (adcallback != null)
		{
			adcallback.onVideoShow(ADIndex);
		}
		if (isGuoNei)
		{
			androidToast("观看完整视频可获得奖励");
		}
		else
		{
			androidToast("Watch the full video for a reward");
		}
	}
}
