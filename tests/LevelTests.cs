/*
 * xUnit builds a new instance for each test, so Level's constructor rebuilds the scene every time.
 * Static counters, Time.time and the object registry keep running on, though, so the checks are
 * relative or filtered.
 */
using UnityEngine;
using Xunit;

// One class: the tests share the stand-in's static scene.
public class LevelTests : Level
{
    [Fact]
    public void BallFollowsPlayerOnlyInsideTrigger()
    {
        Touch(player, ball);
        Frames(60);
        // The last argument makes the comparison round to three decimal places.
        Assert.Equal(2, ball.transform.position.z, 3);
        Touch(player, ball, "OnTriggerExit");
        // After the exit, a touch by an untagged object must not restart following. Moving the
        // player to z 9 must therefore leave the ball at 2.
        Touch(player, new GameObject());
        player.transform.position.z = 9;
        Frames(5);
        Assert.Equal(2, ball.transform.position.z, 3);
    }

    [Fact]
    public void PlayerPicksUpStar()
    {
        int before = Bonus.starscount;
        Touch(star, player);
        Assert.Equal(before + 1, Bonus.starscount);
        Assert.True(Bonus.flagScore && star.GetComponent<AudioSource>().isPlaying && !star);
        // The predicate excludes the Effect templates that each Level construction leaves at the
        // origin, so only the spawned effect at (0, 2, 12) can match.
        var effect = Assert.Single(GameObject.FindGameObjectsWithTag("Effect"), o => o.transform.position.Equals(new Vector3(0, 2, 12)));
        // Taken together, the two checks require the effect to survive 55 frames (about 0.92 s)
        // and be gone after 65 (about 1.08 s).
        Frames(55);
        Assert.True(effect);
        Frames(10);
        Assert.False(effect);
    }

    [Fact]
    public void StarWithinFiveOfDangerRemovesItself()
    {
        var danger = new GameObject { tag = "Dangerous" };
        // The star sits at z 10, so this is a distance of 5.01, which keeps it. At exactly 5 the
        // star removes itself.
        danger.transform.position.z = 15.01f;
        Frames(1);
        Assert.True(star);
        danger.transform.position.z = 15;
        Frames(1);
        // Destroyed here so that later tests' searches of the shared registry skip it.
        Object.Destroy(danger);
        Assert.False(star);
    }

    [Fact]
    public void StrayUntaggedObjectsAreRemoved()
    {
        // Both objects are untagged, while the player is tagged Player and must survive the same
        // collision.
        GameObject stray = new(), other = new();
        Touch(star, stray, "OnCollisionStay");
        Touch(bar, other);
        Touch(star, player, "OnCollisionStay");
        Assert.False(stray || other);
        Assert.True(player);
    }

    [Fact]
    public void BarHitFailsLevelAfterOneSecondUnlessJumping()
    {
        var animator = player.GetComponent<Animator>();
        // State 2 counts as jumping: 70 frames after the hit, the panel stays hidden and the state
        // is unchanged.
        animator.SetInteger("anim", 2);
        Touch(bar, player);
        Frames(70);
        Assert.False(panel.activeSelf || animator.GetInteger("anim") != 2);
        animator.SetInteger("anim", 0);
        Touch(bar, player);
        // A grounded player is switched to state 11 at once. The panel then appears between frames
        // 55 and 65, about one second later.
        Assert.Equal(11, animator.GetInteger("anim"));
        Frames(55);
        Assert.False(panel.activeSelf);
        Frames(10);
        Assert.True(panel.activeSelf);
    }
}
