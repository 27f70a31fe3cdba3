/*
 * Holds the game's shared progress flags, counters, selections and positions in one object reached
 * through Instance, so trigger scripts all read and write the same values. GrowCollider sets
 * GrowCounter to zero in its Start and adds one for each Grow hit. It is a plain class rather than
 * a MonoBehaviour, so it belongs to no scene and keeps its values for as long as the static field
 * holds it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GameManager
{
    private static GameManager instance;
    public bool b_FirstTimeGame;
    public bool b_IsFirstTime;
    public bool b_ratingDialogShown;
    public bool b_OneDirtDone;
    public bool b_TwoDirtDone;
    public bool b_ThreeDirtDone;
    public bool b_FourDirtDone;
    public bool b_FiveDirtDone;
    public bool b_SixDirtDone;
    public bool b_DirstCompleted;
    public bool b_SecondTyreDone;
    public bool b_ThirdTyreDone;
    public bool b_FirstTyreDone;
    public bool b_AllTyreDone;
    public bool b_SoapFirstPos;
    public bool b_SoapCompleted;
    public bool b_SoapUpdateStopper;
    public bool b_WaterShowerDone;
    public bool b_WaterShowerFirst;
    public bool b_WaterCompleted;
    public bool b_TowelDone;
    public bool b_TowelCompleted;
    public bool b_ShinerDone;
    public bool b_ShinerCompleted;
    public bool b_CrackFirstDone;
    public bool b_CrackSecondDone;
    public bool b_AllCrackDone;
    public bool b_ExitDialogEnable;
    public bool b_BtnEnabled;
    public int i_SelectedSticker;
    public int i_SelectedAddon;
    public int i_SelectedLight;
    public int i_SelectedSmiley;
    public int i_SelectedBg;
    public float f_StickerX;
    public float f_StickerY;
    public float f_SmileyX;
    public float f_SmileyY;
    public float f_AddonX;
    public float f_AddonY;
    public float f_SoapDummyValue;
    public float f_ShowerDummyValue;
    public bool isCarrotEnabled;

    public GameObject HandObject;
    public bool Egg1White;
    public bool Egg2Yellow;
    public bool Egg3Grey;
    public bool Egg1D;
    public bool Egg2D;
    public bool Egg3D;
    public int counter;
    public bool Egg4D;
    public bool Egg5D;
    public int StraightCounter;
    public int CuttingCounter;
    public int CurlyCounter;
    public int GrowCounter;
    public int TrimCounter;
    public bool Straight;
    public bool Curly;
    public bool Grow;
    public bool Trim;


    public int ColorCounter;
    public int ColorType;


    public int CoinText;
    public int CoinCounter;

    public Vector3 v_LastPosition = Vector3.zero;
    public Vector3 v_CurrentPosition = Vector3.zero;
    /// <summary>
    /// These selections start at 1, and the truck colour at 3, rather than at the default of 0.
    /// </summary>
    public int i_TruckNo = 1;
    public int i_TruckColorNo = 3;
    public int i_SelectedCar = 1;
    public int i_SelectedColor = 1;
    public int i_SelectedTyre = 1;
    public string s_DialogObjectName = string.Empty;

    /// <summary>
    /// The constructor is private, so Instance is the only way to get the object and no second copy
    /// can exist.
    /// </summary>
    private GameManager()
    {
    }
    public static GameManager Instance
    {
        get
        {
            // The first call creates the object; every later call returns that same object with
            // whatever values have been set on it.
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }
}
