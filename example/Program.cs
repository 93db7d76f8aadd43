/* Name of original file: Program.cs
 * Date it was created: 12-13-2026
 * Date Modified: N/A
 * Description of purpose: The example does the host's part that the engine would do: it builds the scenes of the
 *     build list with their inspector values, binds the UI buttons, and reads typed commands from standard input.
 */

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the five scenes and runs the commands: frames, input, mouse, buttons, contacts and show.
/// </summary>
public static class Program
{
    // UI buttons of the live scenes, bound to their handlers as in the inspector.
    static readonly Dictionary<GameObject, Action> buttons = new Dictionary<GameObject, Action>();

    /// <summary>
    /// Reads commands until standard input ends or a script calls Application.Quit, which sets
    /// Engine.quit. The flag is tested before each read, so no line is read after a quit.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    // Loads the build list and its first scene, and runs the first frame before any input, as on screen.
    public static void Start()
    {
        // Start can run again on a live host, and the tests call it once per test. Engine.Start
        // drops every object, so stale entries would bind dead objects. The clear must come first
        // because Engine.Start loads the title, and Title registers its new buttons during that
        // load.
        buttons.Clear();
        // The build indices are Title 0, Level1 1, Level2 2, End 3 and EasterEgg 4, and
        // Application.LoadLevel(int) refers to these. Each builder runs on every load of its
        // scene, so a reload makes fresh objects. Level1 and Level2 differ only in the easter
        // portal.
        Engine.Start(("Title", Title), ("Level1", () => Level(false)), ("Level2", () => Level(true)),
            ("End", End), ("EasterEgg", EasterEgg));
        Engine.Frame();
    }

    // Runs one typed command; a wrong command or name says so and is skipped.
    public static void Command(string line)
    {
        // Extra spaces are ignored. A blank line gives an empty array, whose first word is null,
        // so nothing happens.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Bad numbers, a missing word (an index out of range), Known, Find and exceptions thrown
        // by a clicked handler all land in the catch below. The handler is called directly rather
        // than through Engine.Send, so its exceptions come here.
        try
        {
            switch (words.FirstOrDefault())
            {
                case null:
                    break;
                case "frames":
                    // Stops early once a script quits. A count of zero or less runs no frame.
                    for (int i = int.Parse(words[1]); i > 0 && !Engine.quit; i--)
                    {
                        Engine.Frame();
                    }
                    break;
                case "axis":
                    // Only axes already in Input.axes are accepted, which after Input.Clear are
                    // Horizontal and Vertical. The invariant culture makes "0.5" parse the same
                    // everywhere.
                    Input.axes[Known(words[1], Input.axes.Keys)] = float.Parse(words[2], CultureInfo.InvariantCulture);
                    break;
                case "press":
                    // Frame empties buttonsDown after Update, so a press is seen during the next
                    // frame only.
                    Input.buttonsDown.Add(Known(words[1], Input.buttonNames));
                    break;
                case "hover":
                    // With no name, nothing is hovered. A live hovered object gets OnMouseOver on
                    // each frame.
                    Engine.hovered = words.Length > 1 ? Find(words[1]) : null;
                    break;
                case "hold":
                case "release":
                    // Only buttons 0 to 2 are allowed, matching the three slots of Input.mouse and
                    // Engine's pressed objects. "hover UFO", "hold 0", "release 0" make a click,
                    // because the release over the same object sends OnMouseUp.
                    Engine.Mouse(int.Parse(Known(words[1], new[] { "0", "1", "2" })), words[0] == "hold");
                    break;
                case "click":
                    // Find throws when no live object has the name, and the dictionary rejects
                    // live objects that are not buttons. The handler runs at once, between frames.
                    if (!buttons.TryGetValue(Find(words[1]), out var onClick))
                    {
                        throw new ArgumentException(words[1] + " is not a button");
                    }
                    onClick();
                    break;
                case "enter":
                case "exit":
                case "hit":
                    // The first name is the object that enters or hits, and the second is the
                    // other. Both objects get the message. A hit carries a Collision naming the
                    // other object, and a trigger message carries the other object's Collider.
                    var message = words[0] == "hit" ? "OnCollisionEnter" : words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit";
                    if (!Engine.Contact(message, Find(words[1]), Find(words[2])))
                    {
                        Console.WriteLine("No contact: both objects need a collider.");
                    }
                    break;
                case "show":
                    Show();
                    break;
                default:
                    Console.WriteLine("Unknown command: " + words[0]);
                    break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("Skipped '" + line + "': " + e.GetType().Name + ": " + e.Message);
        }
    }

    /// <summary>
    /// Returns the name unchanged so it can be used inline. The error lists the allowed values.
    /// </summary>
    static T Known<T>(T name, IEnumerable<T> names)
    {
        if (!names.Contains(name))
        {
            throw new ArgumentException(name + " is not one of: " + string.Join(", ", names));
        }
        return name;
    }

    static GameObject Find(string name)
    {
        // GameObject.Find returns null when nothing matches, and the throw turns that into a
        // skipped command. Paths such as "Canvas/scoreText" match by parent name.
        return GameObject.Find(name) ?? throw new ArgumentException("no live object named " + name);
    }

    // The scene, the time, and a line per live object with what its scripts hold.
    static void Show()
    {
        Console.WriteLine($"Scene {Engine.scene.buildIndex} {Engine.scene.name}, time {Time.time:F2}, timeScale {Time.timeScale}");
        // The null-conditional prints an empty score text when no such object is live.
        Console.WriteLine("Score text: " + GameObject.Find("Canvas/scoreText")?.GetComponent<Text>().text);
        // Prefabs are not listed, because they are never added to Engine.objects.
        foreach (var go in Engine.objects)
        {
            var rb = go.GetComponent<Rigidbody>();
            Console.WriteLine($"{go.name}: position {go.transform.position}, scale {go.transform.localScale}"
                + (rb == null ? "" : ", velocity " + rb.velocity));
            foreach (var component in go.components)
            {
                if (component is GameManager gm)
                {
                    Console.WriteLine($"  GameManager: score {gm.score}, currentLevel {gm.currentLevel}, isPaused {gm.isPaused}, "
                        + "pause menu " + (gm.menu.GetComponent<Canvas>().enabled ? "shown" : "hidden"));
                }
                else if (component is AudioSource audio && audio.playing != null)
                {
                    Console.WriteLine($"  AudioSource plays {audio.playing.name} (started {audio.plays} times)");
                }
            }
        }
    }

    /// <summary>
    /// The parent only sets transform.parent. The position is in world space with z of 0, whatever
    /// the parent.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        var go = new GameObject(name);
        go.transform.parent = parent?.transform;
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    static AudioSource Sound(GameObject go, string clip)
    {
        var audio = go.AddComponent<AudioSource>();
        audio.clip = new AudioClip { name = clip };
        return audio;
    }

    // Every scene has a Canvas with its score text.
    static GameObject Canvas()
    {
        // The scoreText child makes the "Canvas/scoreText" path resolve. Its text starts out null.
        var canvas = Make("Canvas");
        canvas.AddComponent<Canvas>();
        Make("scoreText", canvas).AddComponent<Text>();
        return canvas;
    }

    static void Button(string name, GameObject parent, Action onClick)
    {
        // The button is a child object, so it can be found by name for the click command.
        buttons[Make(name, parent)] = onClick;
    }

    static void Title()
    {
        var canvas = Canvas();
        var manager = Make("GameManager");
        var gm = manager.AddComponent<GameManager>();
        // This bare source is the manager's first AudioSource, ahead of the Click effects source.
        gm.audio = manager.AddComponent<AudioSource>();
        gm.effects = Sound(manager, "Click");
        gm.music = new[] { "Title", "Level1", "Level2", "End", "EasterEgg", "Track5", "Track6", "Track7", "Track8", "Pause" }
            .Select(n => new AudioClip { name = n }).ToArray();
        // The menu and its buttons are children of the manager. Remove destroys children with
        // their object, and IsKept follows parents, so the menu stays with the manager. The
        // buttons dictionary keeps them bound across later loads.
        gm.menu = Make("PauseMenu", manager);
        gm.menu.AddComponent<Canvas>().enabled = false;
        Button("Resume", gm.menu, gm.ResumeButton);
        Button("Restart", gm.menu, gm.RestartButton);
        Button("MainMenu", gm.menu, gm.MainMenuButton);
        var camera = Make("Main Camera").AddComponent<CameraPanning>();
        camera.transform.position = new Vector3(0, 0, -10);
        camera.cameraLeftLimit = -5;
        camera.cameraRightLimit = 5;
        camera.cameraLowerLimit = -3;
        camera.cameraUpperLimit = 3;
        Make("UFO", null, 2, 1).AddComponent<UFObutton>();
        Button("Play", canvas, gm.PlayButton);
        Button("Quit", canvas, gm.QuitButton);
    }

    static void Level(bool withEasterPortal)
    {
        Canvas();
        // A prefab is never live. Copies made through Instantiate are named "Explosion(Clone)" and
        // "Teleport(Clone)".
        var explosion = new GameObject("Explosion", true);
        var teleport = new GameObject("Teleport", true);

        var ship = Make("Ship", null, 0, -3);
        ship.tag = "Ship";
        // The Rigidbody lets Frame move the ship by its velocity. The Collider lets contacts reach
        // the ship.
        ship.AddComponent<Rigidbody>();
        ship.AddComponent<Collider>();
        var movement = ship.AddComponent<ShipMovement>();
        movement.explosion = explosion;
        movement.teleport = teleport;
        movement.explosionSound = Sound(ship, "Explosion");
        movement.electricitySound = Sound(ship, "Electricity");

        var planet = Make("Planet", null, 3, 0);
        planet.transform.localScale = new Vector3(2, 2, 2);
        planet.AddComponent<Collider>();
        var gravity = planet.AddComponent<PlanetGravity>();
        gravity.pullStrength = 5;
        gravity.audio = Sound(planet, "Gravity");
        var resize = planet.AddComponent<ClickHandler>();
        resize.minSize = 1;
        resize.maxSize = 3;
        resize.changeRate = 0.1f;

        var pickup = Make("Collectable", null, 0, 2);
        pickup.AddComponent<Collectable>();
        Sound(pickup, "Pickup");
        pickup.AddComponent<MeshRenderer>();
        pickup.AddComponent<Collider>();

        // Engine.Copy clones each component memberwise, so every launched copy shares this
        // prefab's references, its disabled source and its clip. A PlayClipAtPoint object made
        // from this clip is destroyed after its length of 2 s.
        var obstacle = new GameObject("Obstacle", true);
        obstacle.AddComponent<Rigidbody>();
        obstacle.AddComponent<Collider>();
        obstacle.AddComponent<ObstacleCollison>().explosion = explosion;
        var blast = Sound(obstacle, "Blast");
        blast.enabled = false;
        blast.clip.length = 2;
        var spawner = Make("Spawner", null, -6, 1).AddComponent<ObstacleSpawner>();
        spawner.launchDelay = 2;
        // AddForce adds force times fixedDeltaTime to the velocity, so a push of 100 gives a speed
        // of 100 × 0.02 = 2. That is the speed the spawner test expects.
        spawner.launchForce = 100;
        spawner.prefab = obstacle;

        var end = Make("EndPortal", null, 0, 5);
        end.AddComponent<EndPortal>();
        end.AddComponent<Collider>();
        if (withEasterPortal)
        {
            var easter = Make("EasterPortal", null, 4, 5);
            easter.AddComponent<EasterPortal>();
            easter.AddComponent<Collider>();
        }
    }

    static void End()
    {
        var reset = Make("Reset", Canvas());
        // The handler belongs to a component on the button itself, so the Button helper, which
        // makes its own object, is not used.
        buttons[reset] = reset.AddComponent<ResetLevelCount>().ResetButton;
    }

    static void EasterEgg()
    {
        Canvas();
        Make("Cutscene").AddComponent<EasterEggCutscene>();
    }
}
