/*
 * Holds named constants for other scripts: string identifiers whose values repeat their own names,
 * and a few numeric values fixed at zero. Start and Update do nothing.
 */
using UnityEngine;

public class AppConstants : MonoBehaviour
{
  /// <summary>
  /// Each value spells out its identifier, so renaming an identifier alone does not change the
  /// string that callers receive.
  /// </summary>
  public const string SelectionLock1 = "SelectionLock1";
    public const string SelectionLock2 = "SelectionLock2";
    public const string SelectionLock3 = "SelectionLock3";
    public const string SelectionLock4 = "SelectionLock4";


    public const string Level2Lock1 = "Level2Lock1";
    public const string Level3Lock2 = "Level3Lock2";
    public const string Level4Lock3 = "Level4Lock3";
    public const string Level5Lock4 = "Level5Lock4";

    //For TotalCoins
    public const int TotalCoins = 0;

    /// <summary>
    /// Dress8 is declared apart from Dress5 to Dress7, and the glass and hat keys skip some
    /// numbers; only the keys listed here exist.
    /// </summary>
    public const string Dress5 = "Dress5";
    public const string Dress6 = "Dress6";
    public const string Dress7 = "Dress7";
    //For Shopping
    public const string Dress8 = "Dress8";

    public const string Glass4 = "Glass4";
    public const string Glass5 = "Glass5";
    public const string Glass6 = "Glass6";
    public const string Glass8 = "Glass8";

    public const string Hat4 = "Hat4";
    public const string Hat5 = "Hat5";
    public const string Hat6 = "Hat6";
    public const string Hat7 = "Hat7";

    public const string neclace4 = "neclace4";
    public const string neclace5 = "neclace5";
    public const string neclace6 = "neclace6";

    public const string frok4 = "frok4";
    public const string frok5 = "frok5";
    public const string frok6 = "frok6";

    public const string band4 = "band4";
    public const string band5 = "band5";
    public const string band6 = "band6";

    /// <summary>
    /// ForScene1 is a float and ForScene2 an int, both 0; as const they are fixed at compile time
    /// and cannot be set at run time.
    /// </summary>
    public const float ForScene1 = 0f;

    public const int ForScene2 = 0;


    public const string Privacy = "Privacy";

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }
}
