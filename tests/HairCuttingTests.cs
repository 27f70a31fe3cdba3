using System.Linq;
using UnityEngine;
using Xunit;

public class HairCuttingTests : Play
{
    [Fact]
    public void GirlCutAndBlowDryEndWithTheBlownHairAndCoins()
    {
        LoadScene("HairCuttingGirl1");
        Objects("Scissor", "ScissorSound", "ThinkingCutting", "ThinkingCloud", "HairParticle", "Particle1", "Particle3", "FinalSound",
            "Smoke", "ShowerSound", "DryerSound", "BlowerAnim", "Next", "CoinsParticle", "DragSound", "Arrow", "CuttedHair");
        Sprite("chair2", 1);
        GameObject scissor = Obj("scissor1", typeof(SpriteRenderer), typeof(BrushDrag));
        GameObject dryer = Obj("Dryer", typeof(SpriteRenderer));
        Obj("ScissorCollider", typeof(BoxCollider2D), typeof(ScissorCollider));
        Obj("DryerCollider", typeof(BoxCollider2D), typeof(DryerColliderGirl));
        Sprite("RightSideBlow", 1, "RightBlow").GetComponent<BoxCollider2D>().enabled = false;
        Sprite("LeftSideBlow", 1, "LeftBlow").GetComponent<BoxCollider2D>().enabled = false;
        HairCuttingGirl1 scene = Obj("Scene").AddComponent<HairCuttingGirl1>();
        scene.WashedHair = Obj("WashedHair");
        scene.CutMask = Obj("CutMask");
        scene.CuttedHair = GameObject.Find("CuttedHair");
        scene.BlowerAnim = GameObject.Find("BlowerAnim");
        scene.taskArray = Sounds(6);
        scene.SoundsArray = Sounds(6);
        scene.CoinsAre = Text("CoinsAre");
        Run(0.1f);
        Drag(scissor, Collider("ScissorCollider"), Pieces(50, "Mask"));
        Run(1.5f);
        Assert.Null(scissor.GetComponent<BrushDrag>());
        Assert.NotNull(dryer.GetComponent<BrushDrag>());
        Run(0.1f);
        Drag(dryer, Collider("DryerCollider"), Rounds(6, "RightSideBlow", "LeftSideBlow"));
        Run(2.5f);
        Assert.Equal("colorbowl/BlowerG", scene.CuttedHair.GetComponent<SpriteRenderer>().sprite.name);
        Assert.InRange(Coins, 20, 29);
        Assert.Equal("DressUpGirl1", Next(scene));
    }

    HairCutting BuildMen()
    {
        LoadScene("HairCutting");
        Objects("Smoke", "GrowParticle", "Next", "CoinsParticle", "DragSound", "Arrow");
        Obj("StraightCollider", typeof(BoxCollider2D), typeof(StraightCollider));
        Obj("GrowCollider", typeof(BoxCollider2D), typeof(GrowCollider));
        HairCutting scene = Obj("Scene").AddComponent<HairCutting>();
        foreach (string hair in new[] { "StraightHair", "StrightMask", "CurlHair", "CurlMask", "GrowHair", "GrowMask", "TrimHair", "TrimMask" })
        {
            typeof(HairCutting).GetField(hair).SetValue(scene, Obj(hair));
        }
        scene.Objects = new[] { "straightner", "Roller", "Grower", "Trimmer" }.Select(n => Obj(n, typeof(SpriteRenderer), typeof(BrushDrag))).ToArray();
        scene.CoinsAre = Text("CoinsAre");
        GameManager.Instance.Curly = true;
        Run(0.1f);
        return scene;
    }

    [Fact]
    public void MenStraighteningSetsTheStyleAndLeadsToTheDye()
    {
        HairCutting scene = BuildMen();
        Assert.False(GameManager.Instance.Curly);
        Drag(scene.Objects[0], Collider("StraightCollider"), Pieces(45, "Mask"));
        Assert.False(GameManager.Instance.Straight);
        Drag(scene.Objects[0], Collider("StraightCollider"), Pieces(1, "Mask"));
        Run(1.5f);
        Assert.True(GameManager.Instance.Straight);
        Assert.False(GameManager.Instance.Grow);
        Assert.False(scene.CurlHair.activeSelf || scene.GrowHair.activeSelf || scene.TrimHair.activeSelf || scene.StrightMask.activeSelf);
        Assert.Null(scene.Objects[0].GetComponent<BrushDrag>());
        Assert.InRange(Coins, 20, 29);
        Assert.Equal("DyeScene", Next(scene));
    }

    [Fact]
    public void MenGrowingSetsTheGrowStyle()
    {
        HairCutting scene = BuildMen();
        Drag(scene.Objects[2], Collider("GrowCollider"), Pieces(42, "Grow"));
        Run(1.5f);
        Assert.True(GameManager.Instance.Grow);
        Assert.False(GameManager.Instance.Straight);
        Assert.False(scene.GrowMask.activeSelf);
        Assert.InRange(Coins, 20, 29);
    }
}
