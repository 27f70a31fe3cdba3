/*
 * Builds the two dress-up scenes by hand and plays them. Build creates every object the scene
 * scripts look up by name, adds the script and fills its public fields through reflection, then
 * runs a short stretch so the script starts on a complete scene. The girl and man tests then pick
 * items, buy locked ones and scroll the bars. They read the results back through sprite names,
 * button enabled flags and the TotalCoins preference. Each test calls Build first, since the scene
 * methods it drives need those objects and fields in place.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DressUpTests : Play
{
    /// <summary>
    /// Returns count buttons named name1 upward, so Locks("HatLock", 4) gives HatLock1 to HatLock4
    /// at indices 0 to 3.
    /// </summary>
    static Button[] Locks(string name, int count)
    {
        return Enumerable.Range(1, count).Select(i => Obj(name + i, typeof(Button)).GetComponent<Button>()).ToArray();
    }

    // Builds what both dress-up scenes look up, then the scene script with its fields.
    static T Build<T>(string scene) where T : MonoBehaviour
    {
        LoadScene(scene);
        Objects("Particle1", "Particle2", "Particle3", "Particle5", "Next", "CoinsParticle", "NextScroll", "UnlockDressPanel", "UnlockHatPanel",
            "UnlockGlassPanel", "NoEnoughCoins", "FinalSound", "ChooseShirt", "ChooseGlasses");
        // Every buyable item starts as a disabled button, so Unlocked reporting true means a
        // purchase went through.
        foreach (string item in new[] { "Shirt4", "Shirt5", "Shirt6", "Hat4", "Hat5", "Hat6", "Hat7", "Glasses4", "Glasses5", "Glasses6" })
        {
            Obj(item, typeof(Button)).GetComponent<Button>().enabled = false;
        }
        T script = Obj("Scene").AddComponent<T>();
        foreach (string part in new[] { "Glasses", "Hats", "Shirts", "Smile", "StraightHair", "CurlyHair", "GrowHair", "TrimHair" })
        {
            // The null-conditional skips a part the script type has no field for, so one list
            // serves both scripts; bars, texts and locks below use plain GetField and must exist
            // on both.
            typeof(T).GetField(part)?.SetValue(script, Obj(part, typeof(SpriteRenderer)));
        }
        foreach (string bar in new[] { "DressBar", "HatsBar", "GlassBar" })
        {
            typeof(T).GetField(bar).SetValue(script, Obj(bar));
        }
        // Only DressBar is left active, the start the NextScroll checks count from: DressBar, then
        // HatsBar, then GlassBar.
        GameObject.Find("HatsBar").SetActive(false);
        GameObject.Find("GlassBar").SetActive(false);
        foreach (string text in new[] { "CoinsText1", "CoinsText2", "CoinsText3", "CoinsAre" })
        {
            typeof(T).GetField(text).SetValue(script, Text(text));
        }
        typeof(T).GetField("ShirtsLock").SetValue(script, Locks("ShirtLock", 3));
        typeof(T).GetField("HatsLock").SetValue(script, Locks("HatLock", 4));
        typeof(T).GetField("GlassLock").SetValue(script, Locks("GlassLock", 3));
        typeof(T).GetField("SoundsArray").SetValue(script, Sounds(6));
        typeof(T).GetField("taskArray").SetValue(script, Sounds(6));
        // Plays a tenth of a second so the script runs its first frames with every field already
        // filled.
        Run(0.1f);
        return script;
    }

    static string Shown(string part) => GameObject.Find(part).GetComponent<SpriteRenderer>().sprite.name;

    static bool Unlocked(string item) => GameObject.Find(item).GetComponent<Button>().enabled;

    /// <summary>
    /// Each pick is charged once: after three picks the coins land between 20 and 29, and a fourth
    /// pick leaves them unchanged.
    /// </summary>
    [Fact]
    public void GirlChoosesDressBandAndNecklaceAndIsPaidOnce()
    {
        DressUpGirl scene = Build<DressUpGirl>("DressUpGirl1");
        scene.SelectShirts(2);
        scene.SelectHats(3);
        scene.SelectGlasses(1);
        Run(1.1f);
        Assert.Equal("DressGirl/2", Shown("Shirts"));
        Assert.Equal("bands/3", Shown("Hats"));
        Assert.Equal("necklace/1", Shown("Glasses"));
        int paid = Coins;
        Assert.InRange(paid, 20, 29);
        scene.SelectGlasses(4);
        Run(1.1f);
        Assert.Equal(paid, Coins);
        // NextScroll is sent by name, as a button would; each call moves one bar forward.
        scene.gameObject.SendMessage("NextScroll");
        Assert.False(scene.DressBar.activeSelf);
        Assert.True(scene.HatsBar.activeSelf);
        scene.gameObject.SendMessage("NextScroll");
        Assert.True(scene.GlassBar.activeSelf);
        Assert.Equal("SelectionScene", Next(scene));
    }

    [Fact]
    public void GirlBuysTheFirstDressWithSeventyCoinsAndNotWithFewer()
    {
        DressUpGirl scene = Build<DressUpGirl>("DressUpGirl1");
        // With 89 coins the second dress lock asks 90, so buying fails: coins stay at 89, the
        // NoEnoughCoins panel grows to full scale and Shirt5, the item behind lock 2, stays
        // disabled.
        PlayerPrefs.SetInt("TotalCoins", 89);
        scene.LockClick(2);
        Assert.Equal("90", scene.CoinsText1.text);
        scene.BuyDress();
        Run(0.6f);
        Assert.Equal(89, Coins);
        Assert.Equal(1f, GameObject.Find("NoEnoughCoins").transform.localScale.x, 3);
        Assert.False(Unlocked("Shirt5"));
        // Exactly 70 coins buy the first lock's dress, leaving 0; the lock object is gone and the
        // purchase is saved under the frok4 preference.
        PlayerPrefs.SetInt("TotalCoins", 70);
        scene.LockClick(1);
        scene.BuyDress();
        Run(0.1f);
        Assert.Equal(0, Coins);
        Assert.True(Unlocked("Shirt4"));
        Assert.Null(GameObject.Find("ShirtLock1"));
        Assert.Equal(1, PlayerPrefs.GetInt("frok4"));
    }

    [Fact]
    public void ManShowsHisStyledHairAndChoosesShirtHatAndGlasses()
    {
        // Only Grow is set, so the scene shows GrowHair, with ColorType 5 picking its sprite
        // GrowHair/5.
        GameManager.Instance.Straight = GameManager.Instance.Curly = GameManager.Instance.Trim = false;
        GameManager.Instance.Grow = true;
        GameManager.Instance.ColorType = 5;
        DressUpMen scene = Build<DressUpMen>("DressUpMen");
        Assert.Equal("GrowHair/5", Shown("GrowHair"));
        scene.SelectShirts(1);
        scene.SelectHats(2);
        scene.SelectGlasses(3);
        // Smile starts opaque and is expected to fade to zero within 1.3 seconds of the picks.
        Assert.Equal(1f, Alpha("Smile"));
        Run(1.3f);
        Assert.Equal(0f, Alpha("Smile"));
        Assert.Equal("shirts/1", Shown("Shirts"));
        Assert.Equal("hats/2", Shown("Hats"));
        Assert.Equal("Glasses/3", Shown("Glasses"));
        int paid = Coins;
        Assert.InRange(paid, 20, 29);
        scene.SelectGlasses(2);
        Run(1.1f);
        Assert.Equal(paid, Coins);
        scene.gameObject.SendMessage("NextScroll");
        scene.gameObject.SendMessage("NextScroll");
        Assert.True(scene.GlassBar.activeSelf && !scene.HatsBar.activeSelf);
    }

    [Fact]
    public void ManNeedsMoreThanThePriceAndPaysOneHundredThirtyForTheFourthHat()
    {
        DressUpMen scene = Build<DressUpMen>("DressUpMen");
        // Unlike the girl's scene, 70 coins do not buy the man's first shirt, so coins stay at 70
        // and the panel shows.
        PlayerPrefs.SetInt("TotalCoins", 70);
        scene.LockClick(1);
        scene.BuyDress();
        Run(0.6f);
        Assert.Equal(70, Coins);
        Assert.False(Unlocked("Shirt4"));
        Assert.Equal(1f, GameObject.Find("NoEnoughCoins").transform.localScale.x, 3);
        // Scrolls to the hats bar first; with 131 coins the fourth hat lock asks 130, so buying
        // leaves 1 coin and unlocks Hat7, lock n standing for item n plus 3.
        scene.gameObject.SendMessage("NextScroll");
        PlayerPrefs.SetInt("TotalCoins", 131);
        scene.LockClickHat(4);
        Assert.Equal("130", scene.CoinsText2.text);
        scene.BuyHat();
        Assert.Equal(1, Coins);
        Assert.True(Unlocked("Hat7"));
        Assert.Equal(1, PlayerPrefs.GetInt("Hat7"));
    }
}
