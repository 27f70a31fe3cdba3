using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WashingTests : Play
{
    // Builds a washing scene's named objects; the tools are Object[0..3] of the scene script.
    static GameObject[] Build(int bubbles, System.Type showerCollider)
    {
        for (int i = 1; i <= bubbles; i++)
        {
            Sprite("Buble" + i, 0, "Buble");
        }
        for (int i = 1; i <= 6; i++)
        {
            Sprite("Drop" + i, 0, "TowelDrop").GetComponent<BoxCollider2D>().enabled = false;
        }
        Sprite("Drop7", 0);
        Sprite("Hair1", 0).GetComponent<BoxCollider2D>().enabled = false;
        Sprite("Hair2", 1);
        Sprite("Hair22", 1);
        Sprite("Hair33", 1);
        Objects("ShampoSound", "ShowerSound", "TowelSound", "CombSound", "DragSound", "FinalSound", "Particle1", "Particle2",
            "Particle3", "Particle5", "watr", "CoinsParticle", "Arrow", "ThinkingCutting", "Objects", "Next");
        Obj("ShampoCollider", typeof(BoxCollider2D), typeof(ShampoCollider));
        Obj("ShowerCollider", typeof(BoxCollider2D), showerCollider).GetComponent<BoxCollider2D>().enabled = false;
        Obj("TowelCollider", typeof(BoxCollider2D), typeof(TowelCollider)).GetComponent<BoxCollider2D>().enabled = false;
        Obj("CombCollider", typeof(BoxCollider2D), typeof(CombCollider)).GetComponent<BoxCollider2D>().enabled = false;
        GameObject[] tools = new[] { "Shampo", "Shower", "Towel", "Comb" }.Select(n => Obj(n, typeof(SpriteRenderer))).ToArray();
        tools[0].AddComponent<BrushDrag>();
        return tools;
    }

    void Wash(GameObject[] tools, int bubbles)
    {
        Run(0.1f);
        Assert.Equal("ThinkShampo", State("ThinkingCutting"));
        Rub(tools[0], "ShampoCollider", Enumerable.Range(1, bubbles).Select(i => "Buble" + i));
        Run(1.5f);
        Assert.Equal("ThinkShower", State("ThinkingCutting"));
        Rub(tools[1], "ShowerCollider", Enumerable.Range(1, 6).Select(i => "Drop" + i));
        Run(1.5f);
        Assert.Equal("ThinkTowel", State("ThinkingCutting"));
        Rub(tools[2], "TowelCollider", Enumerable.Range(1, 6).Select(i => "Drop" + i));
        Run(2);
        Assert.Equal("ThinkComb", State("ThinkingCutting"));
        Assert.Equal(0, Count("showInsert()"));
        Rub(tools[3], "CombCollider", new[] { "Hair1" });
        Run(2.5f);
        Assert.Equal(1, Count("UnityMainActivity.showInsert()"));
        Assert.InRange(Coins, 20, 29);
    }

    // Each piece takes six touches at 0.2 alpha a touch, as a float sum of five steps stops just short.
    static void Rub(GameObject tool, string collider, System.Collections.Generic.IEnumerable<string> pieces)
    {
        Drag(tool, Collider(collider), Enumerable.Repeat(pieces.Select(Collider).ToArray(), 6).SelectMany(p => p).ToArray());
    }

    [Fact]
    public void MenWashFinishesEveryStepAndLeadsToTheHaircut()
    {
        LoadScene("WashingScene");
        GameObject[] tools = Build(8, typeof(ShowerCollider));
        WashingScene scene = Obj("Scene").AddComponent<WashingScene>();
        scene.Object = tools;
        scene.SoundsArray = Sounds(5);
        scene.taskArray = Sounds(6);
        scene.CoinsAre = Text("CoinsAre");
        Wash(tools, 8);
        scene.gameObject.SendMessage("NextCall");
        Engine.Frame(Game.Step);
        Assert.Equal("HairCutting", Scene);
    }

    [Fact]
    public void GirlWashFinishesEveryStepAndLeadsToHerHaircut()
    {
        LoadScene("WashingSceneGirl1");
        GameObject[] tools = Build(13, typeof(ShowerGirlCollider));
        WashingGirl1 scene = Obj("Scene").AddComponent<WashingGirl1>();
        scene.Object = tools;
        scene.SoundsArray = Sounds(5);
        scene.taskArray = Sounds(6);
        scene.CoinsAre = Text("CoinsAre");
        Wash(tools, 13);
        scene.gameObject.SendMessage("NextCall");
        Engine.Frame(Game.Step);
        Assert.Equal("HairCuttingGirl1", Scene);
    }
}
