/*
 * Each test builds a fresh Example and drives it with Frame lines, then checks the player's
 * position, velocity and form, the camera, the screen settings or the loaded scene. The Example
 * constructor resets the object list and the loaded scene, and the screen test resets Screen
 * itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so that the tests, which share the scripts' statics, don't run in parallel.
public class JobTests
{
    [Fact]
    public void RunsRightAndTheCameraFollowsUntilPast800()
    {
        var game = new Example();
        game.Frame("");
        // 0.2 after one frame at 0.02 s is 10 units per second.
        Assert.Equal(0.2f, game.player.transform.position.x, 4);
        Assert.Equal(0.2f, game.camera.transform.position.x, 4);
        // Starting at 799.9, the first frame moves the camera to 800.1 and the second must leave
        // it there.
        game.camera.transform.position = new Vector3(799.9f, 0, 0);
        game.Frame("");
        game.Frame("");
        Assert.Equal(800.1f, game.camera.transform.position.x, 3);
    }

    [Fact]
    public void JumpsTwiceUntilItTouchesGround()
    {
        var game = new Example();
        var body = game.player.GetComponent<Rigidbody2D>();
        game.Frame("ground");
        // Two jumps after touching ground set y velocity to exactly 10; the third must not restore
        // it, so gravity has lowered it.
        game.Frame("Jump");
        game.Frame("Jump");
        Assert.Equal(10, body.velocity.y);
        game.Frame("Jump");
        Assert.True(body.velocity.y < 10);
        // Touching the boundary must not count as ground for jumping again.
        game.Frame("boundary");
        game.Frame("Jump");
        Assert.True(body.velocity.y < 10);
        game.Frame("ground");
        game.Frame("Jump");
        game.Frame("Jump");
        Assert.Equal(10, body.velocity.y);
    }

    [Fact]
    public void AnItemGivesTheFormOfItsTemplate()
    {
        var game = new Example();
        var sprite = game.player.GetComponent<SpriteRenderer>();
        var animator = game.player.GetComponent<Animator>();
        var template = GameObject.Find("mandoo2");
        game.Frame("ground");
        Assert.Equal("sprite0", sprite.sprite.name);
        // "item_02" pairs with template "mandoo2", which the test found beforehand.
        game.Frame("item_02");
        Assert.Equal("sprite2", sprite.sprite.name);
        // Same checks that the reference itself is shared, not an equally named copy.
        Assert.Same(template.GetComponent<SpriteRenderer>().sprite, sprite.sprite);
        Assert.Equal("controller2", animator.runtimeAnimatorController.name);
        Assert.Same(template.GetComponent<Animator>().runtimeAnimatorController, animator.runtimeAnimatorController);
    }

    [Fact]
    public void OnlyThePlayerLeavingTheBoundaryEndsTheGame()
    {
        var game = new Example();
        // A leaving collider that isn't the player's must load nothing.
        GameObject.Find("boundary").SendMessage("OnTriggerExit2D", GameObject.Find("soon").GetComponent<Collider2D>());
        Assert.Null(SceneManager.loaded);
        game.Frame("-boundary");
        Assert.Equal("002", SceneManager.loaded);
    }

    [Fact]
    public void StartSetsTheScreenAndTheButtonAndEndingsLoadTheirScenes()
    {
        // Screen is static, so it is zeroed first to prove that Start sets it.
        Screen.SetResolution(0, 0, false);
        new Example();
        Assert.Equal((1280, 720, true), (Screen.width, Screen.height, Screen.fullScreen));
        foreach (var (line, scene) in new[] { ("click", "001"), ("soon", "003"), ("bang", "004"), ("som", "005") })
        {
            // A fresh Example each time, since every load clears the scene's objects.
            new Example().Frame(line);
            Assert.Equal(scene, SceneManager.loaded);
        }
    }
}
