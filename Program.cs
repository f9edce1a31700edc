// Does the engine's part for the level.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds a scene of tagged objects with the scripts under test attached and wires the ball, the
/// star's effect and sound, and the result panel into them. It then sends Awake to every object
/// before any Start. Frames and Touch let Play and the tests run the level by hand, one fixed step
/// or one contact at a time.
/// </summary>
public class Level
{
    readonly List<GameObject> objects = new();
    /// <summary>
    /// Only panel has an initializer. It never enters objects, so Send never messages it, and it
    /// starts inactive so that activeSelf shows whether Complete ran.
    /// </summary>
    public GameObject player, ball, star, bar, panel = new() { activeSelf = false };

    public Level()
    {
        // This is a fixed step: 60 frames advance Time.time by about one second. Time.time itself
        // is static and is never reset.
        Time.deltaTime = 1 / 60f;
        player = Add("Player");
        player.AddComponent<Animator>();
        ball = Add("Ball");
        player.AddComponent<BallControl>().Ball = ball;
        star = Add();
        star.transform.position.z = 10;
        var bonus = star.AddComponent<Bonus>();
        bonus.bonus = star;
        bonus.anim = new GameObject { tag = "Effect" };
        bonus.piu = star.AddComponent<AudioSource>();
        bar = Add();
        bar.AddComponent<BarJump>();
        var generator = Add().AddComponent<Generator>();
        generator.playerObject = player;
        generator.uiGame = Add().AddComponent<UIGame>();
        generator.uiGame.resultPanel = panel;
        Send("Awake");
        Send("Start");
    }

    GameObject Add(string tag = "Untagged") { objects.Add(new GameObject { tag = tag }); return objects[^1]; }

    /// <summary>
    /// Destroyed objects convert to false and are skipped, though they stay in the list.
    /// </summary>
    void Send(string message) { foreach (var obj in objects) if (obj) obj.SendMessage(message); }

    /// <summary>
    /// Time advances only after a whole Update round, so every script in one frame sees the same
    /// Time.time.
    /// </summary>
    public void Frames(int count) { for (int i = 0; i < count; i++) { Send("Update"); Time.time += Time.deltaTime; } }

    // A trigger gets the other object's Collider, OnCollisionStay a Collision.
    public void Touch(GameObject target, GameObject other, string message = "OnTriggerEnter") =>
        target.SendMessage(message, message == "OnCollisionStay" ? new Collision { gameObject = other } : new Collider { gameObject = other });

    public static void Main() => new Level().Play();

    void Play()
    {
        Touch(player, ball);
        player.transform.position.z = 5;
        Frames(30);
        Touch(player, ball, "OnTriggerExit");
        player.transform.position.z = 10;
        Frames(30);
        Touch(star, player);
        Touch(bar, player);
        Frames(61);
        System.Console.WriteLine($"ball z: {ball.transform.position.z}, stars: {Bonus.starscount}, star gone: {!star}, level failed: {panel.activeSelf}");
    }
}
