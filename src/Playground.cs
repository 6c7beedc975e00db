/*
 * Drives the game scripts from text commands. Build clears the scene and lays out boxes: ground, a
 * player with movement, health, HUD and interaction scripts, a bounded camera, an enemy with
 * trigger parts, and an end zone. It then sends Awake and Start to every object. Main reads one
 * command per input line, turns movement commands into input contexts for the player, and makes
 * "touch name" send trigger contact both ways. It then steps one frame, or the count after "wait".
 * Each frame runs FixedUpdate, physics, Update and LateUpdate, rebuilds the scene when a load of
 * "playground" (any case) is pending, and ends with a status line.
 */
using System;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;

// The Unity editor's part: builds the Playground scene, feeds it input and runs frames
public class Playground
{
    static GameObject Find(string name) => GameObject.scene.Find(o => o.name == name);

    static void Send(string message)
    {
        // ToArray copies the list first, so a script that creates or destroys objects during the
        // message does not change the list being enumerated, which would throw.
        foreach (var o in GameObject.scene.ToArray()) o.SendMessage(message);
    }

    static GameObject Box(string name, float x, float y, float width, float height, bool isTrigger = false)
    {
        var box = new GameObject(name);
        box.transform.position = new(x, y, 0);
        var collider = box.AddComponent<BoxCollider2D>();
        collider.size = new(width, height);
        collider.isTrigger = isTrigger;
        return box;
    }

    static void Build()
    {
        GameObject.scene.Clear();
        // Layer 8 is the only bit in the player's grounding mask set below, so the player stands
        // only on this box.
        Box("Ground", 0, -0.5f, 30, 1).layer = 8;
        var player = Box("Player", 0, 0.95f, 0.7f, 1.9f);
        player.tag = "Player";
        player.AddComponent<Rigidbody2D>();
        var movement = player.AddComponent<Player_Movement>();
        movement.groundingMask.value = 1 << 8;
        movement.playerSpeed = 5;
        movement.playerAcceleration = 20;
        var health = player.AddComponent<Player_Health>();
        health.healthBar = new GameObject("HUD").AddComponent<HUD_Status_Health>();
        health.healthBar.slider = new();
        player.AddComponent<Level_Interaction>();
        var camera = new GameObject("Camera").AddComponent<Camera_System>();
        camera.xMin = -10;
        camera.xMax = 10;
        camera.yMax = 5;
        var enemy = Box("Enemy", 8, 0.5f, 1, 1);
        enemy.AddComponent<Rigidbody2D>();
        var patrol = enemy.AddComponent<Enemy_Movement>();
        patrol.enemySpeed = 2;
        patrol.xDirection = -1;
        // The trigger parts sit on the enemy's own position, and Destroy on the enemy also removes
        // them because they are its direct children.
        foreach (var part in new[] { "EnemyHead", "EnemyBody", "EnemyAwareness" }) Box(part, 8, 0.5f, 1, 1, true).transform.parent = enemy.transform;
        Box("EndZone", 14, 1, 1, 1, true).tag = "EndZone";
        Send("Awake");
        Send("Start");
    }

    public static void Main()
    {
        Build();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var player = Find("Player");
            // With no space, IndexOf gives -1 and the argument is the whole line; "wait 5" gives
            // "5".
            var argument = line[(line.IndexOf(' ') + 1)..];
            // The context is built for every line: "stop" is Canceled and all else Performed, and
            // x is -1 only for "left", +1 otherwise.
            var context = new InputAction.CallbackContext { phase = line == "stop" ? InputActionPhase.Canceled : InputActionPhase.Performed, value = new Vector2(line == "left" ? -1 : 1, 0) };
            if (line is "left" or "right" or "stop" or "jump") player.SendMessage(line == "jump" ? "Jump" : "Move", context);
            var touched = Find(line.StartsWith("touch ") ? argument : "")?.GetComponent<BoxCollider2D>();
            if (touched != null)
            {
                // The player is told first, with the touched collider, then the touched object
                // gets the player's collider, as a real contact would give both sides.
                player.SendMessage("OnTriggerEnter2D", touched);
                touched.gameObject.SendMessage("OnTriggerEnter2D", player.GetComponent<BoxCollider2D>());
            }
            // Any line other than "wait", or a count that fails to parse, steps one frame; "wait
            // x" runs 1.
            int frames = line.StartsWith("wait ") && int.TryParse(argument, out frames) ? frames : 1;
            for (int i = 0; i < frames; i++)
            {
                Send("FixedUpdate");
                Physics2D.Simulate(0.02f);
                Send("Update");
                Send("LateUpdate");
                // The check follows every frame, so a load during "wait 10" rebuilds at once and
                // the remaining frames run in the new scene.
                if (SceneManager.loading?.ToLower() == "playground")
                {
                    Console.WriteLine("Loaded scene " + SceneManager.loading);
                    SceneManager.loading = null;
                    Build();
                }
            }
            // Found again because Build may have replaced the player object.
            player = Find("Player");
            var position = player.transform.position;
            Console.WriteLine($"player {position.x:0.0} {position.y:0.0}, health {player.GetComponent<Player_Health>().healthBar.slider.value:0.0}, "
                + $"score {player.GetComponent<Level_Interaction>().playerScore}, camera {Find("Camera").transform.position.x:0.0}, enemy {Find("Enemy")?.transform.position.x.ToString("0.0") ?? "gone"}");
        }
    }
}
