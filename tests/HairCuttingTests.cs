/*
 * Plays the girl's cut and blow-dry and each of the men's four styling tools, building every named
 * object and field the scene scripts look up. Drags touch mask pieces one by one. Finishing a step
 * passes the drag to the next tool, and finishing the scene pays coins and leads on to the next
 * scene.
 */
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
        // Fifty mask pieces finish the cut: the scissor loses its BrushDrag and the dryer gains
        // one, then one more frame passes before the dryer is dragged.
        Drag(scissor, Collider("ScissorCollider"), Pieces(50, "Mask"));
        Run(1.5f);
        Assert.Null(scissor.GetComponent<BrushDrag>());
        Assert.NotNull(dryer.GetComponent<BrushDrag>());
        Run(0.1f);
        Drag(dryer, Collider("DryerCollider"), Rounds(6, "RightSideBlow", "LeftSideBlow"));
        Run(2.5f);
        // Six rounds over both blow sides end with the cut hair showing colorbowl/BlowerG.
        Assert.Equal("colorbowl/BlowerG", scene.CuttedHair.GetComponent<SpriteRenderer>().sprite.name);
        Assert.InRange(Coins, 20, 29);
        Assert.Equal("DressUpGirl1", Next(scene));
    }

    /// <summary>
    /// Each row pairs a tool index in scene.Objects with its collider, piece tag and piece count;
    /// Grow uses the Grow tag, and Grow and Trim need 42 pieces against 46 for the others.
    /// </summary>
    [Theory]
    [InlineData(0, "StraightCollider", "Mask", 46, "Straight")]
    [InlineData(1, "CurlCollider", "Mask", 46, "Curly")]
    [InlineData(2, "GrowCollider", "Grow", 42, "Grow")]
    [InlineData(3, "TrimCollider", "Mask", 42, "Trim")]
    public void MenStyleIsSetAloneAndLeadsToTheDye(int tool, string collider, string tag, int count, string style)
    {
        LoadScene("HairCutting");
        Objects("Smoke", "GrowParticle", "HairParticle2", "TrimerSound", "Next", "CoinsParticle", "DragSound", "Arrow");
        Obj("StraightCollider", typeof(BoxCollider2D), typeof(StraightCollider));
        Obj("CurlCollider", typeof(BoxCollider2D), typeof(CurlCollider));
        Obj("GrowCollider", typeof(BoxCollider2D), typeof(GrowCollider));
        Obj("TrimCollider", typeof(BoxCollider2D), typeof(ShavingCollider));
        HairCutting scene = Obj("Scene").AddComponent<HairCutting>();
        foreach (string hair in new[] { "StraightHair", "StrightMask", "CurlHair", "CurlMask", "GrowHair", "GrowMask", "TrimHair", "TrimMask" })
        {
            typeof(HairCutting).GetField(hair).SetValue(scene, Obj(hair));
        }
        // Tool order matches the row's tool index: straightner 0, Roller 1, Grower 2, Trimmer 3.
        scene.Objects = new[] { "straightner", "Roller", "Grower", "Trimmer" }.Select(n => Obj(n, typeof(SpriteRenderer), typeof(BrushDrag))).ToArray();
        scene.CoinsAre = Text("CoinsAre");
        // Curly and Trim start true so the test can see that finishing one style clears the
        // others; only the chosen flag is left true.
        GameManager.Instance.Curly = GameManager.Instance.Trim = true;
        Run(0.1f);
        // One piece short of the count, the style flag stays false, the trimmer sound is off and
        // the arrow transparent; the single last piece then finishes the style.
        Drag(scene.Objects[tool], Collider(collider), Pieces(count - 1, tag));
        Assert.False((bool)typeof(GameManager).GetField(style).GetValue(GameManager.Instance));
        Assert.False(GameObject.Find("TrimerSound").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0f, Alpha("Arrow"));
        Drag(scene.Objects[tool], Collider(collider), Pieces(1, tag));
        Run(1.5f);
        foreach (string flag in new[] { "Straight", "Curly", "Grow", "Trim" })
        {
            Assert.Equal(flag == style, (bool)typeof(GameManager).GetField(flag).GetValue(GameManager.Instance));
        }
        Assert.Null(scene.Objects[tool].GetComponent<BrushDrag>());
        Assert.False(GameObject.Find("TrimerSound").GetComponent<AudioSource>().isPlaying);
        Assert.InRange(Coins, 20, 29);
        Assert.Equal("DyeScene", Next(scene));
    }
}
