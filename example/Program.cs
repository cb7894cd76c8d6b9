// Plays the Unity engine's part: builds in code what the game's scene holds, sends Start to every
// object, then runs one frame for each line of standard input until it ends or a scene is loaded.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Example
{
    public GameObject player, camera, button;
    int frame;

    public Example()
    {
        // GameObject.all and SceneManager.loaded are static, so a second Example in the same
        // process would otherwise still see the last one's objects in Find and Start, and Main
        // would see a scene it never loaded.
        GameObject.all.Clear();
        SceneManager.loaded = null;
        // Fixed step per frame: the gravity line in Frame takes 9.81 * 0.02 = 0.1962 off the
        // player's y velocity every frame.
        Time.deltaTime = 0.02f;
        // The array is both stored in the MandooManager's mandooArray and kept as templates, so
        // filling templates below fills that component's field.
        var templates = Make("MandooManagerObject", typeof(MandooManager)).GetComponent<MandooManager>().mandooArray = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            templates[i] = Make("mandoo" + i, typeof(SpriteRenderer), typeof(Animator));
            templates[i].GetComponent<SpriteRenderer>().sprite = new Sprite { name = "sprite" + i };
            templates[i].GetComponent<Animator>().runtimeAnimatorController = new RuntimeAnimatorController { name = "controller" + i };
            // Only templates 1 to 3 get an item, so "item_01" to "item_03" exist and no "item_00"
            // does.
            if (i > 0)
                Make("item_0" + i, typeof(Collider2D)).tag = "Item";
        }
        player = Make("mandoo", typeof(Rigidbody2D), typeof(Collider2D), typeof(SpriteRenderer), typeof(Animator), typeof(PlayerMovement), typeof(MandooChanger), typeof(ScenceChanger));
        player.tag = "Player";
        // The player starts in template 0's form, holding the very same sprite and controller
        // objects.
        player.GetComponent<SpriteRenderer>().sprite = templates[0].GetComponent<SpriteRenderer>().sprite;
        player.GetComponent<Animator>().runtimeAnimatorController = templates[0].GetComponent<Animator>().runtimeAnimatorController;
        camera = Make("camera", typeof(CameraMovent));
        // Only the ground gets layer 8; every other object keeps layer 0.
        Make("ground", typeof(Collider2D)).layer = 8;
        Make("boundary", typeof(Collider2D), typeof(Boundary), typeof(GameOver));
        Make("soon", typeof(Collider2D), typeof(Soon));
        Make("bang", typeof(Collider2D));
        Make("som", typeof(Collider2D));
        button = Make("title button", typeof(ScenceChanger));
        // Iterates a copy, because a List throws if it changes during foreach, as it would if a
        // Start created an object.
        foreach (var g in GameObject.all.ToArray())
            g.SendMessage("Start");
    }

    /// <summary>
    /// The constructor adds the object to GameObject.all, so Find can reach it and the Start loop
    /// sends to it.
    /// </summary>
    static GameObject Make(string name, params Type[] components)
    {
        var g = new GameObject(name);
        foreach (var type in components)
            g.AddComponent(type);
        return g;
    }

    // "Jump" presses Jump, "click" clicks the title button, a name enters that object's trigger and
    // "-name" leaves it.
    public void Frame(string line)
    {
        // Snapshot taken before input, so every object still gets Update this frame even if a
        // LoadScene clears the list meanwhile.
        var objects = GameObject.all.ToArray();
        var body = player.GetComponent<Rigidbody2D>();
        body.velocity.y -= 9.81f * Time.deltaTime;
        // Clearing here makes each press last exactly one frame.
        Input.pressed.Clear();
        var name = line.TrimStart('-');
        var other = GameObject.Find(name)?.GetComponent<Collider2D>();
        // A leading dash means leaving: "-boundary" trims to "boundary", which differs from the
        // line, so OnTriggerExit2D is chosen.
        var message = name == line ? "OnTriggerEnter2D" : "OnTriggerExit2D";
        // "Jump" and "click" are matched before any object lookup, so an object with either name
        // could never be touched.
        if (line == "Jump")
            Input.pressed.Add(line);
        else if (line == "click")
            button.SendMessage("BtnClick");
        else if (other != null)
        {
            // Both sides get the message, each passed the other's Collider2D, as a real trigger
            // contact would do.
            other.gameObject.SendMessage(message, player.GetComponent<Collider2D>());
            player.SendMessage(message, other);
        }
        else if (line != "")
            Console.WriteLine($"nothing to touch named {name}");
        foreach (var g in objects)
            g.SendMessage("Update");
        Console.WriteLine($"frame {++frame}: x {player.transform.position.x:0.00} velocity ({body.velocity.x:0.00}, {body.velocity.y:0.00}) " +
            $"{player.GetComponent<SpriteRenderer>().sprite.name} {player.GetComponent<Animator>().runtimeAnimatorController.name} " +
            $"camera x {camera.transform.position.x:0.00} screen {Screen.width}x{Screen.height}{(Screen.fullScreen ? " fullscreen" : "")}{(SceneManager.loaded == null ? "" : " loaded scene " + SceneManager.loaded)}");
    }

    static void Main()
    {
        var example = new Example();
        string line;
        // The loaded check comes before the read, so no further line is consumed once a scene has
        // been loaded.
        while (SceneManager.loaded == null && (line = Console.ReadLine()) != null)
            example.Frame(line);
    }
}
