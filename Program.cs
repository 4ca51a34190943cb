/*
 * Drives the game from console lines: Start registers a builder for each of the two scenes, queues
 * the first and runs one frame to build it. Each later line goes to Step, which may press space,
 * send a trigger contact or click the reload button, then advances the engine in 0.02 s frames.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Program.Start();
for (string line; (line = Console.ReadLine()) != null;)
    Program.Step(line.Trim());

public static partial class Program
{
    /// <summary>
    /// Gives a tagged object the collider and rigidbody that trigger contacts and velocity checks
    /// look up.
    /// </summary>
    static GameObject Body(string tag) => new GameObject(tag).AddComponent<Collider2D>().gameObject.AddComponent<Rigidbody2D>().gameObject;

    public static void Start()
    {
        SceneManager.builders["2dGAME"] = () =>
        {
            new GameObject().AddComponent<Renderer>().gameObject.AddComponent<scolling>();
            var player = Body("Player").AddComponent<AudioSource>().gameObject.AddComponent<jump>();
            (player.shobj = new GameObject()).AddComponent<AudioSource>().Play();
            (player.scoretext = new GameObject().AddComponent<Text>()).text = "Score : 0";
            var spawner = new GameObject().AddComponent<invokecoin>();
            (spawner.coin = Body("collect")).AddComponent<movecoin>();
            (spawner.tree = Body("enemy")).AddComponent<movetree>();
            // The coin and tree templates leave the scene list so they get no Start or Update and
            // are never found by Step or the tests; the spawner keeps the references.
            GameObject.scene.RemoveAll(o => o == spawner.coin || o == spawner.tree); // prefabs
            Body("Untagged").AddComponent<outsideManager>();
        };
        SceneManager.builders["2dGAME1"] = () =>
        {
            var score = new GameObject();
            score.AddComponent<gotext>().scoreboard = score.AddComponent<Text>();
            new GameObject().AddComponent<reloader>();
        };
        SceneManager.LoadScene("2dGAME");
        // With zero delta Time.time stays unchanged; the built objects first get Start on the next
        // frame.
        Engine.Frame(0); // loads at the end of a frame
    }

    public static void Step(string line)
    {
        if (line == "space")
            Input.pressed = KeyCode.Space;
        // out: the oldest coin or tree reaches the off-screen trigger
        var obj = GameObject.scene.Find(o => line == "out" ? o.GetComponent<outsideManager>() != null : o.CompareTag("Player"));
        // Find returns the first match, which is the oldest spawn: "coin" matches only collect,
        // "tree" only enemy, "out" either.
        var other = GameObject.scene.Find(o => line != "tree" && o.CompareTag("collect") || line != "coin" && o.CompareTag("enemy"));
        if (line is "coin" or "tree" or "out" && other != null)
            obj?.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
        if (line == "click")
            GameObject.scene.Find(o => o.GetComponent<reloader>() != null)?.SendMessage("Reload");
        // A number is seconds, so "2.1" runs 105 frames; any other line, "space" included, runs
        // one frame, after which the key press is cleared.
        for (int frames = float.TryParse(line, out float seconds) ? (int)Math.Round(seconds * 50) : 1; frames > 0; frames--)
            Engine.Frame(0.02f);
    }
}
