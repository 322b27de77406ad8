// Example host: the engine's part, one frame a line of input.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
    public static void Main()
    {
        // Build fills the live list for the active scene before the first frame; the loop then
        // handles one input line per frame until quit is requested or input ends.
        Build();
        for (string line; !Application.hasQuit && (line = Console.ReadLine()) != null;)
            Console.WriteLine(Frame(line));
    }

    /// <summary>
    /// Each line takes one route: with no player it goes to the menu object; once Death is among
    /// the animator parameters, any line restarts; otherwise it becomes the pressed key, may fake a
    /// trigger contact, and drives one Update on every live object.
    /// </summary>
    public static string Frame(string line)
    {
        var live = SceneManager.live;
        var player = live.Find(o => o.CompareTag("Player"));
        if (player == null)
            live[0].SendMessage(line + "Game"); // start, restart or quit
        else if (player.GetComponent<Animator>().parameters.ContainsKey("Death"))
            player.GetComponent<PlayerDeath>().restartlevel();
        else
        {
            Input.pressed = line;
            // A line naming a tag, such as Kiwi, picks the first live object with that tag and
            // hands its collider to the player as a trigger contact, since no physics step runs.
            if (live.Find(o => o.CompareTag(line))?.GetComponent<Collider2D>() is { } touched)
                player.SendMessage("OnTriggerEnter2D", touched);
            foreach (var o in live)
                o.SendMessage("Update");
        }
        // Loading a scene empties the list, so the new active scene is rebuilt here.
        if (live.Count == 0)
            Build();
        var scene = SceneManager.GetActiveScene().name;
        player = live.Find(o => o.CompareTag("Player"));
        if (player == null)
            return scene;
        var body = player.GetComponent<Rigidbody2D>();
        var controller = player.GetComponent<PlayerController>();
        // Tests match substrings of this line: scene, body type, points text, jump, point and
        // death sound counts, velocity, flipX and animator parameters.
        return $"{scene} {body.bodyType} {controller.pointsUpdater.text} sounds {controller.jumper.plays} {controller.point_gain.plays} "
            + $"{player.GetComponent<PlayerDeath>().deaths.plays} {body.velocity} flipX {player.GetComponent<SpriteRenderer>().flipX} {string.Join(" ", player.GetComponent<Animator>().parameters)}";
    }

    static void Build()
    {
        var live = SceneManager.live;
        var scene = SceneManager.GetActiveScene().name;
        if (scene != "Level1")
            live.Add(new GameObject("", scene == "StartMenu" ? new StartMenu() : new EndMenu()));
        else
        {
            var points = new TextMeshProUGUI { text = "Points: 0" };
            live.Add(new GameObject("", points));
            // Ground strip 40 wide on layer 6, centred at (-10, -4); the controller's mask 1 << 6
            // selects exactly this layer.
            live.Add(new GameObject("", new BoxCollider2D { size = new(40, 1) }) { layer = 6, position = new(-10, -4) });
            foreach (var tag in "Kiwi Kiwi Kiwi Kiwi Kiwi Kiwi spike Trophy".Split(' '))
                live.Add(new GameObject(tag, new BoxCollider2D()));
            live.Add(new GameObject("", new spawner { Player = new("Player", new Rigidbody2D(), new BoxCollider2D(), new SpriteRenderer(),
                new Animator(), new PlayerDeath { deaths = new() },
                new PlayerController { ground = new() { value = 1 << 6 }, jumper = new(), point_gain = new(), pointsUpdater = points }) }));
        }
        // A copy is iterated because Start may instantiate, which adds to the list.
        foreach (var o in live.ToArray())
            o.SendMessage("Start");
    }
}
