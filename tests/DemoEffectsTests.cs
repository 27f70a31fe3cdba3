/*
 * Checks the small scripts around the ad manager and the visual effects by adding them to bare
 * objects made with the base class's helpers and then running frames. Effects are judged only by
 * the state the stubs keep: positions, rotation angles, colour alpha, active flags and whether
 * particles play. The ad strategy is steered through ads.ggtype. Payment goes through the static
 * PayManager._instance, which the payment test swaps and restores in a finally block.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DemoEffectsTests : Play
{
    const string Insert = "UnityMainActivity.showInsert()";

    /// <summary>
    /// Calls success at once. The manager in place before does not add goods, as the unchanged
    /// count of 5 after the first pay shows.
    /// </summary>
    class PayingPayManager : PayManager
    {
        public override void pay(int id, float price, string name, Action success, Action fail) => success();
    }

    [Fact]
    public void AdButtonInertEnableAndADGGTypeFollowTheStrategy()
    {
        Engine.Frame(Game.Step);
        // One click on the ad button must give one interstitial. The 61 s run that follows lets
        // the next interstitial through.
        Obj("Button").AddComponent<ad>().ads();
        Assert.Equal(1, Count(Insert));
        Run(61);
        // enableCount is a private static, so it keeps its value across tests. Resetting it by
        // reflection makes the enables below count from zero.
        typeof(InertEnable).GetField("enableCount", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0);
        GameObject panel = Obj("Panel");
        panel.AddComponent<InertEnable>();
        // The panel is enabled once when the component is added and three times in this loop, with
        // no new ad. The fifth enabling, below, gives the second interstitial.
        for (int i = 1; i < 4; i++)
        {
            panel.SetActive(false);
            panel.SetActive(true);
        }
        Assert.Equal(1, Count(Insert));
        panel.SetActive(false);
        panel.SetActive(true);
        Assert.Equal(2, Count(Insert));
        GameObject kept = Obj("Kept");
        kept.AddComponent<ADGGType>();
        // Kept must stay active under the current strategy. Once ggtype is 0, a new ADGGType must
        // hide its object within a frame.
        Run(0.1f);
        Assert.True(kept.activeSelf);
        ads.ggtype = 0;
        GameObject hidden = Obj("Hidden");
        hidden.AddComponent<ADGGType>();
        Run(0.1f);
        Assert.False(hidden.activeSelf);
    }

    [Fact]
    public void DemoShowsGoodsHidesItsMenuAndAddsGoodsOnlyWhenPaidFor()
    {
        PlayerPrefs.SetInt("gooditme", 4);
        GameObject go = Obj("Demo");
        // The fields are set while the object is inactive, so they are in place before Awake and
        // OnEnable run on activation. The goods count shown then comes from the gooditme
        // PlayerPref, 4.
        go.SetActive(false);
        Demo demo = go.AddComponent<Demo>();
        demo.goodnum = Text("goodnum");
        demo.menu = Obj("menu");
        go.SetActive(true);
        Assert.Equal("4", demo.goodnum.text);
        // The menu is expected hidden at 2.1 s and back by 4.1 s. With ads off, the video reward
        // adds one good (5). Pay adds one only through a manager that succeeds (6).
        Run(2.1f);
        Assert.False(demo.menu.activeSelf);
        Run(2);
        Assert.True(demo.menu.activeSelf);
        ads.ggtype = 0;
        demo.showVideo();
        Assert.Equal("5", demo.goodnum.text);
        demo.pay(1);
        Assert.Equal("5", demo.goodnum.text);
        PayManager billing = PayManager._instance;
        // Swapped inside try/finally so the shared instance is put back even if pay throws, and
        // later tests see the original.
        PayManager._instance = new PayingPayManager();
        try
        {
            demo.pay(1);
        }
        finally
        {
            PayManager._instance = billing;
        }
        Assert.Equal("6", demo.goodnum.text);
    }

    [Fact]
    public void EffectsBlinkHideStopAndMoveTheirObjects()
    {
        SpriteRenderer blink = Obj("Blink", typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
        blink.gameObject.AddComponent<BlinkEffect>();
        GameObject loading = Obj("Loading");
        loading.AddComponent<loadingEnable>();
        GameObject promo = Obj("Promo");
        promo.AddComponent<MoreGamesForCrossPromo>();
        GameObject effect = Obj("Effect");
        effect.AddComponent<CFX_AutoStopLoopedEffect>();
        effect.AddComponent<CFX_AutoDestructShuriken>();
        // This ParticleSystem was added along with the CFX scripts, since the object was made
        // without one.
        effect.GetComponent<ParticleSystem>().Play();
        GameObject spark = Obj("Spark", typeof(ParticleSystem));
        spark.AddComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
        GameObject button = Obj("ButtonEffect");
        button.AddComponent<ButtonEffect>();
        GameObject up = Obj("MoveUp");
        up.AddComponent<MoveUpBtn>();
        GameObject left = Obj("LeftArrow");
        left.AddComponent<LeftArrowEffect>();
        Basics basics = Obj("Basics").AddComponent<Basics>();
        basics.cubeA = Obj("CubeA").transform;
        basics.cubeB = Obj("CubeB").transform;
        // After 0.25 s MoveUp must have risen in y and LeftArrow moved right in x. ButtonEffect
        // must have turned about z, cubeA must have moved left and cubeB up, and the cross-promo
        // object must be hidden.
        Run(0.25f);
        Assert.True(up.transform.position.y > 0.1f);
        Assert.True(left.transform.position.x > 0.05f);
        Assert.NotEqual(0f, button.transform.localRotation.eulerAngles.z);
        Assert.True(basics.cubeA.position.x < -0.1f && basics.cubeB.position.y > 0.1f);
        Assert.False(promo.activeSelf);
        int transparent = 0, opaque = 0;
        // Alpha is sampled once per frame. Only exact 0 and 1 are counted, so partial fades count
        // toward neither total.
        for (int i = 0; i < 300; i++)
        {
            Engine.Frame(Game.Step);
            transparent += blink.color.a == 0 ? 1 : 0;
            opaque += blink.color.a == 1 ? 1 : 0;
        }
        Assert.True(transparent > 0 && opaque > 0);
        Assert.False(loading.activeSelf);
        Assert.False(spark.activeSelf);
        // False here means the spark was only deactivated, since a destroyed object compares equal
        // to null.
        Assert.False(spark == null);
        Assert.False(effect.GetComponent<ParticleSystem>().isPlaying);
        // Find returns only active, undestroyed objects, so null means the effect object was
        // either destroyed or deactivated.
        Assert.Null(GameObject.Find("Effect"));
    }

    [Fact]
    public void BrushDragFollowsTheMouseAndPutsTheToolBack()
    {
        Objects("DragSound", "Arrow");
        GameObject comb = Obj("Comb", typeof(SpriteRenderer));
        comb.transform.localPosition = new Vector3(2, 3, 0);
        comb.AddComponent<BrushDrag>();
        Obj("ThinkingCutting", typeof(Animator));
        // Running a frame lets BrushDrag's Start run before the mouse events. The comb's start
        // position (2, 3, 0) is what mouse up restores.
        Run(0.1f);
        Input.mousePosition = Vector3.zero;
        comb.SendMessage("OnMouseDown");
        Assert.Equal(400, comb.GetComponent<SpriteRenderer>().sortingOrder);
        // Because the stub's ScreenToWorldPoint returns its input, dragging from (0, 0) to (5, 1)
        // moves the comb from (2, 3) to (7, 4), and z ends at 1.
        Input.mousePosition = new Vector3(5, 1, 0);
        comb.SendMessage("OnMouseDrag");
        Assert.Equal(new Vector3(7, 4, 1), comb.transform.position);
        comb.SendMessage("OnMouseUp");
        Assert.Equal(new Vector3(2, 3, 0), comb.transform.localPosition);
        Assert.Equal(0, comb.GetComponent<SpriteRenderer>().sortingOrder);
    }
}
