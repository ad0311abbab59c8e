// The start: does the engine's part for one level of src/ on the stand-in, driven by typed commands.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

GameObject Add(string name, string tag = null) => new GameObject(name) { tag = tag };

var cam = Add("Main Camera", "MainCamera").transform;
var text = Add("Text").AddComponent<Text>();
var player = Add("hWalk 1");
player.AddComponent<Player>();
var body = player.AddComponent<PolygonCollider2D>();
var animator = player.AddComponent<Animator>();
player.AddComponent<ConstantForce2D>().enabled = false;
var look = player.AddComponent<SpriteRenderer>();
look.sprite = new Sprite(); // placeholder art
var enemy = Add("Enemy", "Enemy").AddComponent<eWalk1>().transform;
Add("CameraSwitchR").AddComponent<SideScroll>();
Add("CameraSwitchL").AddComponent<StopScroll>().offset = 4;
Add("Teleport").AddComponent<Teleport1>();
var door = Add("Door").AddComponent<BoxCollider2D>();
door.gameObject.AddComponent<ActivateDoor>();
door.isTrigger = true;
Add("Exit").AddComponent<Continue>().id = 1;
Engine.Frame(); // the first frame: every Start runs before any touch

string line;
while ((line = Console.ReadLine()) != null && line != "quit")
{
    var words = line.Split(' ');
    // Looks up the object named by everything after the first space, so names may contain spaces:
    // "enter hWalk 1" looks up "hWalk 1", and a line with no space looks up the whole line.
    var target = GameObject.Find(line.Substring(line.IndexOf(' ') + 1));
    switch (words[0])
    {
        // Needs exactly one integer after the word; a zero or negative count runs no frame, and
        // any other form falls to the default case.
        case "frames" when words is [_, var n] && int.TryParse(n, out var count):
            while (count-- > 0)
                Engine.Frame();
            break;
        // Places the player at once, outside any frame, with z reset to 0.
        case "move" when words is [_, var xs, var ys] && float.TryParse(xs, out var x) && float.TryParse(ys, out var y):
            player.transform.position = new Vector3(x, y, 0);
            break;
        // The player's collider goes along as the argument, as the touching body.
        case "enter" when target != null:
            target.SendMessage("OnTriggerEnter2D", body);
            break;
        case "hit" when target != null:
            // Tells the player it collided with the named object.
            player.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = target });
            break;
        default:
            Console.WriteLine("unknown command or object: " + line);
            // Skips the status line for input that was not run.
            continue;
    }
    // Prints one status line after each command; "door solid" is the inverse of isTrigger, and the
    // scene stays -1 until a script loads another.
    Console.WriteLine($"t={Time.time:F2} player={player.transform.position} camera={cam.position} enemy={enemy.position} door solid="
        + $"{!door.isTrigger} sprite={look.sprite != null} death={animator.GetBool("Death")} scene={SceneManager.GetActiveScene().buildIndex} text={text.text}");
}
