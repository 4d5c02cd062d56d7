/*
 * Builds a scene with a player and a wall spawner, then plays 0.1 s frames from lines read on
 * standard input and prints what each frame shows. Build must run before Frame, because Frame
 * reads the static player that Build sets.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Does the Unity editor's part: lays out the scene and plays the frames.
public class Program
{
    static PlayerScript player;

    public static PlayerScript Build()
    {
        // Clearing the objects and the clock makes each call start from an empty scene at time 0,
        // so repeated builds, as in the tests, do not pile up objects.
        Engine.objects.Clear();
        Time.time = 0;
        var box = new GameObject("player");
        box.Add(new AudioSource());
        player = box.Add(new PlayerScript
        {
            spriteRenderer = box.Add(new SpriteRenderer()),
            red = new Sprite { name = "red" },
            black = new Sprite { name = "black" },
            white = new Sprite { name = "white" },
            on = new AudioClip { name = "on" },
            off = new AudioClip { name = "off" },
            dead = new AudioClip { name = "dead" },
            timeText = new Text(),
            cnvs = new CanvasGroup(),
            cnvs2 = new CanvasGroup(),
            RCT = 5
        });
        Engine.objects.Add(box);
        Engine.objects.Add(new GameObject("spawner").Add(new SpawnerScript { blackWall = Wall("blackWall"), whiteWall = Wall("whiteWall"), goldWall = Wall("goldWall"), delay = 1 }).gameObject);
        return player;
    }

    // a prefab: not in play itself
    public static GameObject Wall(string name) => new GameObject(name) { size = new(1, 2, 0) }.Add(new WallScript()).gameObject;

    // plays 0.1 s of a line "Y [KEY]" and returns what the screen shows
    public static string Frame(string line)
    {
        var words = line.Split(' ');
        // The first word is the mouse's y. For example, "2 Z" sets y to 2 and the key to Z, while
        // x stays 0.
        Input.mousePosition = new(0, float.Parse(words[0]), 0);
        if (words.Length > 1)
            Input.key = Enum.Parse<KeyCode>(words[1]);
        Engine.Frame(0.1f);
        return $"{Time.time:F1}s {player.spriteRenderer.sprite.name}, timer {player.timeText.text} {player.cnvs.alpha}, game over {player.cnvs2.alpha}"
            + string.Concat(Engine.objects.Select(g => $", {g.name} {g.transform.position.x:F1} {g.transform.position.y:F1}"));
    }

    public static void Main()
    {
        Build();
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(Frame(line));
    }
}
