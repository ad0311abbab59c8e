using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class, as the stand-in's scene is static.
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every one; the -1 also
    /// restores the build index that the checks expect before any load.
    /// </summary>
    public GameTests() => SceneManager.LoadScene(-1);

    static void Frames(int count)
    {
        while (count-- > 0)
            Engine.Frame();
    }

    /// <summary>
    /// The handler gets null here, where the host passes the player's collider.
    /// </summary>
    static void Enter(Component trigger) => trigger.gameObject.SendMessage("OnTriggerEnter2D", null);
    static int Scene() => SceneManager.GetActiveScene().buildIndex;

    /// <summary>
    /// Tagged so that FindGameObjectWithTag("MainCamera") returns it.
    /// </summary>
    static Transform Camera() => new GameObject("Main Camera") { tag = "MainCamera" }.transform;

    [Fact]
    public void DoorShutsHalfASecondAfterEntry()
    {
        var door = new GameObject("Door").AddComponent<BoxCollider2D>();
        door.gameObject.AddComponent<ActivateDoor>();
        door.isTrigger = true;
        Enter(door);
        // 20 frames bring Time.time to about 0.40 and 10 more bring it to 0.60, so the door must
        // shut in between; the margin absorbs float drift in the summed 0.02 steps.
        Frames(20);
        Assert.True(door.isTrigger);
        Frames(10);
        Assert.False(door.isTrigger);
    }

    [Fact]
    public void ExitLoadsItsSceneAfterOneAndAHalfSeconds()
    {
        var exit = new GameObject("Exit").AddComponent<Continue>();
        exit.id = 3;
        Enter(exit);
        // 70 frames is about 1.40 s and 80 is about 1.60 s, which brackets the 1.5 s wait.
        Frames(70);
        Assert.Equal(-1, Scene());
        Frames(10);
        Assert.Equal(3, Scene());
    }

    [Fact]
    public void PlayerDiesOnlyOnTouchingAnEnemy()
    {
        var player = new GameObject("hWalk 1");
        player.AddComponent<Player>();
        var body = player.AddComponent<PolygonCollider2D>();
        var animator = player.AddComponent<Animator>();
        var force = player.AddComponent<ConstantForce2D>();
        var look = player.AddComponent<SpriteRenderer>();
        force.enabled = false;
        look.sprite = new Sprite();

        void Touch(string tag) => player.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject(tag) { tag = tag } });

        // A touch on any other tag must change nothing.
        Touch("Untagged");
        Assert.False(body.isTrigger || force.enabled || animator.GetBool("Death"));
        Touch("Enemy");
        Assert.True(body.isTrigger && force.enabled);
        Assert.All(new[] { "Death", "U", "L", "R" }, name => Assert.True(animator.GetBool(name)));
        Frames(20);
        Assert.NotNull(look.sprite);
        Frames(10);
        Assert.Null(look.sprite);
        Assert.Equal(-1, Scene());
        // 80 frames in all, about 1.6 s after the touch, by which time scene 0 must be loaded.
        Frames(50);
        Assert.Equal(0, Scene());
    }

    [Fact]
    public void SideScrollFollowsThePlayerOnXOnceEntered()
    {
        var cam = Camera();
        new GameObject("hWalk 1").transform.position = new Vector3(5, 1, 7);
        var scroll = new GameObject("CameraSwitchR").AddComponent<SideScroll>();
        // One frame first, so Start runs before the trigger, as in the host.
        Frames(1);
        Enter(scroll);
        Frames(1);
        // Only x follows the player's 5; the player's y of 1 and z of 7 are not copied.
        Assert.Equal(new Vector3(5, 0, 0), cam.position);
    }

    [Fact]
    public void StopScrollEndsTrackingAndPinsTheCameraLeftOfItsStart()
    {
        var cam = Camera();
        var scroll = new GameObject("CameraSwitchR").AddComponent<SideScroll>();
        var stop = new GameObject("CameraSwitchL").AddComponent<StopScroll>();
        stop.offset = 4;
        Frames(1);
        scroll.track = true;
        cam.position = new Vector3(8, 0, 0);
        Enter(stop);
        Assert.False(scroll.track);
        // The 8 is not used: -4 is the camera's start of 0 minus the offset of 4, and tracking
        // stops at once with no frame run.
        Assert.Equal(new Vector3(-4, 0, 0), cam.position);
    }

    [Fact]
    public void TeleportMovesThePlayerAndTheCameraFollowsIt()
    {
        var cam = Camera();
        var player = new GameObject("hWalk 1").transform;
        player.position = new Vector3(1, 1, 5);
        var teleport = new GameObject("Teleport").AddComponent<Teleport1>();
        Frames(1);
        Enter(teleport);
        // The teleport acts inside the message and keeps the player's z of 5; the camera catches
        // up on the next frame with z 0.
        Assert.Equal(new Vector3(-18.56f, 7, 5), player.position);
        Frames(1);
        Assert.Equal(new Vector3(-18.56f, 7, 0), cam.position);
    }

    [Fact]
    public void EnemyWalksLeftWritesItsCountersAndTurnsAfter560Frames()
    {
        var text = new GameObject("Text").AddComponent<Text>();
        var enemy = new GameObject("Enemy").AddComponent<eWalk1>().transform;
        // 1.5 units per second at 0.02 s per frame gives 0.03 per frame.
        var step = 1.5f * Time.deltaTime;
        Frames(1);
        Assert.Equal("timer: 0 | timer2: 0", text.text);
        Assert.Equal(-step, enemy.position.x, 4);
        // 560 frames in all move left; the 561st steps 0.03 back to the right.
        Frames(559);
        var turnedAt = enemy.position.x;
        Frames(1);
        Assert.Equal(turnedAt + step, enemy.position.x, 4);
    }
}
