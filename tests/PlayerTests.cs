/*
 * Tests the cat's ground contact, boss-fight setup and charged jumps. Stand parents FeetCtrl to
 * the cat and sends OnTriggerStay2D from a collider tagged "Platform" straight to the feet. Fight
 * builds on that: it sets jumpCharge and multiplier to 600 and powerBarTreshold to 1, starts a
 * CatCtrlBoss fight and runs one frame. Jump tests hold keys or mouse buttons through Input, run
 * time, and read the cat's velocity, jump strength, charge and flags.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
    /// <summary>The cat's feet, standing on a Platform.</summary>
    static (GameObject feet, BoxCollider2D platform) Stand(PlayerCtrl cat)
    {
        // Run follows so the feet component is set up before the platform contact arrives.
        var feet = Add<FeetCtrl>(f => { f.transform.parent = cat.transform; f.player = cat.gameObject; });
        Run();
        var platform = Add<BoxCollider2D>(null, "Platform");
        feet.gameObject.SendMessage("OnTriggerStay2D", platform);
        return (feet.gameObject, platform);
    }

    static (CatCtrlBoss boss, GameObject feet, BoxCollider2D platform) Fight(PlayerCtrl cat)
    {
        var (feet, platform) = Stand(cat);
        cat.jumpCharge = cat.multiplier = 600f;
        cat.powerBarTreshold = 1f;
        var boss = On<CatCtrlBoss>(cat);
        boss.fightStarted = true;
        Run();
        return (boss, feet, platform);
    }

    [Fact]
    public void BeforeTheFightTheCatWalksAtItsSpeed()
    {
        var cat = Cat();
        cat.playerSpeed = 2f;
        On<CatCtrlBoss>(cat);
        Run(1f);
        // At playerSpeed 2, one second of walking gives x = 2.
        Near(new Vector3(2f, 0f, 0f), cat.transform.position, 0.05f);
    }

    [Fact]
    public void AShortChargeJumpsStraightUpOnTheNextPhysicsStep()
    {
        var cat = Cat();
        Fight(cat);
        Input.keysHeld.Add(KeyCode.Space);
        Run(0.5f);
        // Half a second at a charge rate of 600 gives jumpStrength 300 and a half-full power bar.
        Assert.Equal(300f, cat.jumpStrength, 0);
        Assert.Equal(0.5f, cat.powerBar.value, 1);
        Input.keysHeld.Clear();
        Run();
        Time.timeScale = 0f;
        Run();
        // With the time scale at 0, no physics step runs, so the released jump has not happened
        // yet.
        Assert.Equal(0f, cat.rb.velocity.y);
        Time.timeScale = 1f;
        Run();
        // The first physics step after time resumes applies the jump, straight up because the
        // charge was short.
        Assert.True(cat.rb.velocity.y > 0f);
        Assert.Equal(0f, cat.rb.velocity.x);
        // Jump strength and power bar reset after the jump.
        Assert.Equal((0f, 0f), (cat.jumpStrength, cat.powerBar.value));
    }

    [Fact]
    public void AFullChargeCapsJumpsForwardAndStopsOnLanding()
    {
        var cat = Cat();
        var (_, feet, platform) = Fight(cat);
        Input.mouseButtonsHeld.Add(0);
        Run(3f);
        // Three seconds of charge would pass 1300, but strength stops at 1300 and jumpCharge drops
        // to 1.
        Assert.Equal((1300f, 1f), (cat.jumpStrength, cat.jumpCharge));
        Input.mouseButtonsHeld.Clear();
        Run(2f / 60f);
        var jump = cat.rb.velocity;
        Assert.True(jump.x > 0f && jump.y > 0f);
        // After release, jumpCharge is back at 600.
        Assert.Equal(600f, cat.jumpCharge);
        feet.SendMessage("OnTriggerExit2D", platform);
        Run(0.5f);
        // In the air the velocity keeps its launch values, with haltJump set and the cat above y =
        // 1.
        Assert.Equal((jump.x, jump.y), (cat.rb.velocity.x, cat.rb.velocity.y));
        Assert.True(cat.haltJump && cat.transform.position.y > 1f);
        feet.SendMessage("OnTriggerStay2D", platform);
        Run();
        // Landing zeroes the velocity and clears haltJump and canJumpFromPlace.
        Assert.Equal((0f, 0f), (cat.rb.velocity.x, cat.rb.velocity.y));
        Assert.False(cat.haltJump || cat.canJumpFromPlace);
    }

    [Fact]
    public void TheFightTurnsTheCatBlueWithMoreGravityUntilDisabled()
    {
        var cat = Cat();
        var boss = Fight(cat).boss;
        Assert.Equal(Color.blue, cat.rend.color);
        // The fight turns the cat blue and sets gravity to 5.5.
        Assert.Equal(5.5f, cat.rb.gravityScale);
        boss.EnableJumpMeter();
        Assert.True(cat.canvass.activeSelf);
        boss.enabled = false;
        Assert.False(cat.canvass.activeSelf);
        // Disabling the boss hides the jump meter and drops gravity to 4.
        Assert.Equal(4f, cat.rb.gravityScale);
    }

    [Fact]
    public void FeetGroundTheCatOnAPlatformThatCarriesIt()
    {
        var cat = Cat();
        var (feet, platform) = Stand(cat);
        Assert.True(cat.isGrounded);
        platform.transform.position = new Vector3(3f, 1f, 0f);
        // The cat follows the platform, so the feet have parented it to the platform.
        Near(new Vector3(3f, 1f, 0f), cat.transform.position);
        feet.SendMessage("OnTriggerExit2D", platform);
        Assert.False(cat.isGrounded);
        // Leaving the platform ungrounds the cat and unparents it.
        Assert.Null(cat.transform.parent);
    }
}
