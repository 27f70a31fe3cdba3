/*
 * Plays the men's and girl's washing scenes through shampoo, shower, towel and comb. Build creates
 * the bubbles, drops, hair and colliders. Wash adds the scene script, hands it the four tools and
 * checks the thinking cloud's state after each step. No interstitial may appear before the comb,
 * exactly one after it, with coins then between 20 and 29.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class WashingTests : Play
{
    // Builds a washing scene's named objects; the tools are Object[0..3] of the scene script.
    static GameObject[] Build(int bubbles, Type showerCollider)
    {
        for (int i = 1; i <= bubbles; i++)
        {
            // Bubbles start transparent and tagged Buble; their count differs by scene, 8 for the
            // men and 13 for the girl.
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
        // Only the shampoo collider starts enabled and only the shampoo carries BrushDrag; the
        // later colliders start off.
        Obj("ShowerCollider", typeof(BoxCollider2D), showerCollider).GetComponent<BoxCollider2D>().enabled = false;
        Obj("TowelCollider", typeof(BoxCollider2D), typeof(TowelCollider)).GetComponent<BoxCollider2D>().enabled = false;
        Obj("CombCollider", typeof(BoxCollider2D), typeof(CombCollider)).GetComponent<BoxCollider2D>().enabled = false;
        GameObject[] tools = new[] { "Shampo", "Shower", "Towel", "Comb" }.Select(n => Obj(n, typeof(SpriteRenderer))).ToArray();
        tools[0].AddComponent<BrushDrag>();
        return tools;
    }

    // Plays a washing scene's four steps; each piece takes six touches at 0.2 alpha a touch, as a
    // float sum of five steps stops just short.
    string Wash<T>(string sceneName, int bubbles, Type showerCollider) where T : MonoBehaviour
    {
        LoadScene(sceneName);
        GameObject[] tools = Build(bubbles, showerCollider);
        T scene = Obj("Scene").AddComponent<T>();
        // Object receives the tools in step order: Shampo, Shower, Towel, Comb.
        typeof(T).GetField("Object").SetValue(scene, tools);
        typeof(T).GetField("SoundsArray").SetValue(scene, Sounds(5));
        typeof(T).GetField("taskArray").SetValue(scene, Sounds(6));
        typeof(T).GetField("CoinsAre").SetValue(scene, Text("CoinsAre"));
        string[] drops = Enumerable.Range(1, 6).Select(i => "Drop" + i).ToArray();
        Run(0.1f);
        Assert.Equal("ThinkShampo", State("ThinkingCutting"));
        // Each bubble is touched six times, round by round, so 8 bubbles give 48 touches.
        Drag(tools[0], Collider("ShampoCollider"), Rounds(6, Enumerable.Range(1, bubbles).Select(i => "Buble" + i).ToArray()));
        Run(1.5f);
        Assert.Equal("ThinkShower", State("ThinkingCutting"));
        Drag(tools[1], Collider("ShowerCollider"), Rounds(6, drops));
        Run(1.5f);
        Assert.Equal("ThinkTowel", State("ThinkingCutting"));
        Drag(tools[2], Collider("TowelCollider"), Rounds(6, drops));
        Run(2);
        Assert.Equal("ThinkComb", State("ThinkingCutting"));
        // Matches any showInsert() call, so no interstitial of any form may appear before the
        // comb.
        Assert.Equal(0, Count("showInsert()"));
        Drag(tools[3], Collider("CombCollider"), Rounds(6, "Hair1"));
        Run(2.5f);
        Assert.Equal(1, Count("UnityMainActivity.showInsert()"));
        Assert.InRange(Coins, 20, 29);
        return Next(scene);
    }

    [Fact]
    public void MenWashFinishesEveryStepAndLeadsToTheHaircut()
    {
        Assert.Equal("HairCutting", Wash<WashingScene>("WashingScene", 8, typeof(ShowerCollider)));
    }

    [Fact]
    public void GirlWashFinishesEveryStepAndLeadsToHerHaircut()
    {
        Assert.Equal("HairCuttingGirl1", Wash<WashingGirl1>("WashingSceneGirl1", 13, typeof(ShowerGirlCollider)));
    }
}
