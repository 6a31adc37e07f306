using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts and the stand-in keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, cleared PlayerPrefs and time scale 1.
public abstract class GameTest
{
    protected const float Frame = 1f / 60;

    protected GameTest()
    {
        Engine.Reset();
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        PlayerHealth.startingLives = 3;
    }

    protected static void Run(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Frame); i++)
        {
            Engine.Frame(Frame);
        }
    }

    protected static GameObject Make(string tag, float x, float y, bool trigger = true)
    {
        var go = new GameObject(tag) { tag = tag };
        go.transform.position = new Vector3(x, y);
        go.AddComponent<Collider2D>().isTrigger = trigger;
        return go;
    }

    protected static Text Text() { return new GameObject().AddComponent<Text>(); }

    protected static GameObject Panel(bool active = true)
    {
        var panel = new GameObject();
        panel.SetActive(active);
        return panel;
    }

    protected static Transform Point(float x, float y)
    {
        var point = new GameObject().transform;
        point.position = new Vector3(x, y);
        return point;
    }

    // A prefab, and the copies that the scene holds of it.
    protected static GameObject Prefab(string name)
    {
        var prefab = new GameObject(name) { tag = "bullet" };
        prefab.AddComponent<Rigidbody2D>().isKinematic = true;
        Engine.Asset(prefab);
        return prefab;
    }

    protected static Rigidbody2D[] Copies(string name)
    {
        return UnityEngine.Object.FindObjectsOfType<Rigidbody2D>().Where(b => b.gameObject.name == name + "(Clone)").ToArray();
    }

    protected static float Turned(Component c, float x, float y, float z)
    {
        return Quaternion.Angle(c.transform.rotation, Quaternion.Euler(x, y, z));
    }

    // The player of a level: on the ground, with its lives, panels and the score.
    protected static PlayerHealth Level(float immortaltime = 0)
    {
        Make("ground", 0, -0.5f, false).GetComponent<Collider2D>().size = new Vector2(200, 1);
        var player = Make("Player", 0, 0.5f, false);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<Animator>();
        player.AddComponent<Player>();
        var health = player.AddComponent<PlayerHealth>();
        health.lifeText = Text();
        health.gameOver = Panel(false);
        health.Win = Panel(false);
        typeof(PlayerHealth).GetField("immortaltime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(health, immortaltime);
        var score = new GameObject().AddComponent<Score>();
        score.Coins = Text();
        score.meterText = Text();
        score.meterTextGameOver = Text();
        score.meterTextGameWin = Text();
        score.ht = Text();
        score.htGameOver = Text();
        score.htGameWin = Text();
        return health;
    }

    // Puts a hazard of the tag on the player for a moment, then takes it away.
    protected static void Touch(Component player, string tag)
    {
        var hazard = Make(tag, player.transform.position.x, player.transform.position.y);
        Run(0.1f);
        UnityEngine.Object.Destroy(hazard);
        Run(0.1f);
    }

    // Records which of its points a moving object comes near, in order.
    protected static List<int> Track(Transform mover, float near, params Vector3[] points)
    {
        var tracker = mover.gameObject.AddComponent<Tracker>();
        tracker.points = points;
        tracker.near = near;
        return tracker.seen;
    }
}

public class Tracker : MonoBehaviour
{
    public Vector3[] points;
    public float near;
    public readonly List<int> seen = new List<int>();

    void Update()
    {
        for (int i = 0; i < points.Length; i++)
        {
            if (Vector3.Distance(transform.position, points[i]) <= near && (seen.Count == 0 || seen[seen.Count - 1] != i))
            {
                seen.Add(i);
            }
        }
    }
}
