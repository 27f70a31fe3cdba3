// The host's side of a test: every test starts on a reset engine with the persistent ADManager
// object built as the start builds it, builds the objects its scene looks up by name, and plays.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter log = new StringWriter();
    protected readonly ADManager ads;

    protected Play()
    {
        Console.SetOut(log);
        Engine.Reset();
        ads = Game.BuildADManager();
        Obj("Main Camera", typeof(Camera));
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("GGTYPE", null);
        Console.SetOut(console);
    }

    protected string Log => log.ToString();

    protected int Count(string text) => Log.Split(text).Length - 1;

    protected static GameObject Obj(string name, params Type[] components) => new GameObject(name, components);

    protected static SpriteRenderer Sprite(string name, float alpha, string tag = "Untagged")
    {
        GameObject go = Obj(name, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(SpriteMask));
        go.tag = tag;
        go.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
        return go.GetComponent<SpriteRenderer>();
    }

    protected static float Alpha(string name) => GameObject.Find(name).GetComponent<SpriteRenderer>().color.a;

    protected static AudioSource[] Sounds(int count) => Enumerable.Range(0, count).Select(i => Obj("Sound" + i, typeof(AudioSource)).GetComponent<AudioSource>()).ToArray();

    protected static Text Text(string name) => Obj(name, typeof(Text)).GetComponent<Text>();

    protected static void Objects(params string[] names)
    {
        foreach (string name in names)
        {
            Obj(name, typeof(SpriteRenderer), typeof(AudioSource), typeof(ParticleSystem), typeof(Animator), typeof(BoxCollider2D));
        }
    }

    protected static void Run(float seconds)
    {
        for (float t = 0; t < seconds; t += Game.Step)
        {
            Engine.Frame(Game.Step);
        }
    }

    /// <summary>Drags a tool as a person would, touching each collider with the tool's own while it is held.</summary>
    protected static void Drag(GameObject tool, Collider2D with, params Collider2D[] pieces)
    {
        tool.SendMessage("OnMouseDown");
        Input.mousePosition = new Vector3(1, 1, 0);
        tool.SendMessage("OnMouseDrag");
        foreach (Collider2D piece in pieces)
        {
            Engine.Touch(with, piece);
            Engine.Frame(Game.Step);
        }
        tool.SendMessage("OnMouseUp");
    }

    protected static Collider2D Collider(string name) => GameObject.Find(name).GetComponent<BoxCollider2D>();

    /// <summary>The named colliders, touched in turn, the whole round as many times as given.</summary>
    protected static Collider2D[] Rounds(int rounds, params string[] names) => Enumerable.Repeat(names.Select(Collider).ToArray(), rounds).SelectMany(c => c).ToArray();

    /// <summary>Count pieces of a mask: opaque sprites with the tag, a collider and a SpriteMask.</summary>
    protected static Collider2D[] Pieces(int count, string tag) => Enumerable.Range(1, count).Select(i => Sprite(tag + "Piece" + i, 1, tag).GetComponent<BoxCollider2D>()).ToArray();

    /// <summary>Clicks the scene's Next button and answers the scene that loads.</summary>
    protected static string Next(MonoBehaviour scene)
    {
        scene.gameObject.SendMessage("NextCall");
        Engine.Frame(Game.Step);
        return Scene;
    }

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static void LoadScene(string name)
    {
        SceneManager.LoadScene(name);
        Engine.Frame(Game.Step);
        Obj("Main Camera", typeof(Camera));
    }

    protected static int Coins => PlayerPrefs.GetInt("TotalCoins");

    protected static string State(string name) => GameObject.Find(name).GetComponent<Animator>().state;
}
