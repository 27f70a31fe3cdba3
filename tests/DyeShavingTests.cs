/*
 * Plays the level selection, the dye scene and the shaving scene, each built by hand from the
 * objects and fields its script looks up. The dye test colours straight hair through brush, shower
 * and dryer drags and expects the shave to follow. The shave test trims pieces until the smile
 * returns and expects the men's dress-up next. Coins after each finished scene are expected
 * between 20 and 29.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DyeShavingTests : Play
{
    [Fact]
    public void SelectionLoadsTheWashingSceneOfEachLevel()
    {
        GameObject selection = Obj("SelectionScene");
        selection.AddComponent<SelectionScene>();
        // Level 1 is sent by message, level 4 by a direct call; each load only shows after one
        // frame, when the active scene name is read.
        selection.SendMessage("SelectLevel", 1);
        Engine.Frame(Game.Step);
        Assert.Equal("WashingScene", Scene);
        selection = Obj("SelectionScene");
        selection.AddComponent<SelectionScene>().SelectLevel(4);
        Engine.Frame(Game.Step);
        Assert.Equal("WashingSceneGirl2", Scene);
    }

    [Fact]
    public void DyeColoursTheStraightHairAndLeadsToTheShave()
    {
        LoadScene("DyeScene");
        // Straight alone is true, so the straight mask is the one the brush is expected to clear
        // and the straight hair the one dyed.
        GameManager.Instance.Straight = true;
        GameManager.Instance.Curly = GameManager.Instance.Grow = GameManager.Instance.Trim = false;
        Objects("FinalSound", "card", "BowlLayer", "ThinkingCloud", "BrushAnim", "Next", "CoinsParticle", "Arrow", "BrushSound", "Particle1",
            "Particle2", "watr", "ShowerSound", "Particle5", "Smoke", "BlowerAnim", "DragSound", "DryerSound", "Shower2", "Dryer", "Brush");
        Sprite("chair2", 1);
        // Six transparent drops tagged TowelDrop, with colliders off, are the targets the shower
        // is later dragged over.
        for (int i = 1; i <= 6; i++)
        {
            Sprite("Drop" + i, 0, "TowelDrop").GetComponent<BoxCollider2D>().enabled = false;
        }
        Sprite("RightSideBlow", 1, "RightBlow").GetComponent<BoxCollider2D>().enabled = false;
        Sprite("LeftSideBlow", 1, "LeftBlow").GetComponent<BoxCollider2D>().enabled = false;
        Obj("BrushCollider", typeof(BoxCollider2D), typeof(BrushCollider));
        Obj("DyeShowerCollider", typeof(BoxCollider2D), typeof(DyeShowerCollider));
        Obj("DryerCollider", typeof(BoxCollider2D), typeof(DryerCollider));
        DyeScene scene = Obj("Scene").AddComponent<DyeScene>();
        foreach (string hair in new[] { "StraightHair", "CurlyHair", "GrowHair", "TrimHair", "GreyHair", "StrightMask", "CurlMask", "GrowMask", "TrimMask" })
        {
            typeof(DyeScene).GetField(hair).SetValue(scene, Obj(hair, typeof(SpriteRenderer)));
        }
        scene.Brush = GameObject.Find("Brush");
        scene.BlowerAnim = GameObject.Find("BlowerAnim");
        // Seven colour buttons, Color0 to Color6; after 1.2 seconds the last one is expected to
        // carry a ScaleBtnEffect.
        scene.colors = Enumerable.Range(0, 7).Select(i => Obj("Color" + i).AddComponent<tk2dButton>()).ToArray();
        scene.SoundsArray = Sounds(6);
        scene.taskArray = Sounds(6);
        scene.CoinsAre = Text("CoinsAre");
        Run(1.2f);
        Assert.NotNull(scene.colors[6].GetComponent<ScaleBtnEffect>());
        // Colour 3 is expected to show in the bowl as colorbowl/3 and to end on the hair as
        // StraightHair/3.
        scene.gameObject.SendMessage("ColorSelection", 3);
        Assert.Equal("colorbowl/3", GameObject.Find("BowlLayer").GetComponent<SpriteRenderer>().sprite.name);
        Run(1.2f);
        Assert.NotNull(scene.Brush.GetComponent<BrushDrag>());
        // Forty-six mask pieces clear the straight mask; the shower then takes six rounds over the
        // drops, and the dryer six rounds over the two blow sides.
        Drag(scene.Brush, Collider("BrushCollider"), Pieces(46, "Mask"));
        Run(1.5f);
        Assert.False(scene.StrightMask.activeSelf);
        GameObject shower = GameObject.Find("Shower2");
        Drag(shower, Collider("DyeShowerCollider"), Rounds(6, "Drop1", "Drop2", "Drop3", "Drop4", "Drop5", "Drop6"));
        Run(1.5f);
        Assert.Null(shower.GetComponent<BrushDrag>());
        Drag(GameObject.Find("Dryer"), Collider("DryerCollider"), Rounds(6, "RightSideBlow", "LeftSideBlow"));
        Run(2.5f);
        Assert.Equal("StraightHair/3", scene.StraightHair.GetComponent<SpriteRenderer>().sprite.name);
        Assert.InRange(Coins, 20, 29);
        Assert.Equal("ShavingScene", Next(scene));
    }

    [Fact]
    public void ShaveTrimsTwentyOnePiecesAndLeadsToTheDressUp()
    {
        LoadScene("ShavingScene");
        Objects("ThinkingCloud", "Arrow", "Particle2", "TrimerSound", "HairParticle2", "Next", "CoinsParticle", "DragSound");
        Sprite("Smile", 0);
        GameObject trimmer = Obj("Trimmer2", typeof(SpriteRenderer));
        Obj("TrimCollider", typeof(BoxCollider2D), typeof(ShavingCollider));
        ShavingScene scene = Obj("Scene").AddComponent<ShavingScene>();
        foreach (string hair in new[] { "StraightHair", "CurlyHair", "GrowHair", "TrimHair", "TrimMask" })
        {
            typeof(ShavingScene).GetField(hair).SetValue(scene, Obj(hair, typeof(SpriteRenderer)));
        }
        scene.SoundsArray = Sounds(6);
        scene.taskArray = Sounds(6);
        scene.CoinsAre = Text("CoinsAre");
        // With TrimCounter at 30 and 21 pieces, the first 20 touches leave the task open: after
        // mouse-up the trimmer sound is off, the trimmer unrotated and the hair particles still
        // playing.
        GameManager.Instance.TrimCounter = 30;
        Run(0.1f);
        Collider2D[] pieces = Pieces(21, "Mask");
        Drag(trimmer, Collider("TrimCollider"), pieces.Take(20).ToArray());
        Assert.False(GameObject.Find("TrimerSound").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0f, trimmer.transform.localRotation.eulerAngles.z);
        Assert.True(GameObject.Find("HairParticle2").GetComponent<ParticleSystem>().isPlaying);
        // The 21st piece ends the shave: the smile turns opaque and the particles stop.
        Drag(trimmer, Collider("TrimCollider"), pieces.Skip(20).ToArray());
        Run(2.5f);
        Assert.Equal(1f, Alpha("Smile"));
        Assert.False(GameObject.Find("HairParticle2").GetComponent<ParticleSystem>().isPlaying);
        Assert.InRange(Coins, 20, 29);
        Assert.Equal("DressUpMen", Next(scene));
    }
}
