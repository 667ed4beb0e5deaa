/*
 * Tests the game's movement, spawner, trigger, scene and selector components in a simulated world.
 * Each test builds objects with Add, On, Cat or Panel, advances time with Run, fires contacts with
 * Touch, then checks positions, children, flags or destroyed objects. Trigger wraps Add and fills
 * the new component's public BoxCollider2D fields, so activators have a collider to drop. Arrival
 * checks use Near or InRange windows because frame steps make exact times land a little early or
 * late.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MovementTests : GameTest
{
    /// <summary>
    /// Runs set first and then gives each public BoxCollider2D field of T, as found by reflection,
    /// the collider from On on the same component.
    /// </summary>
    static T Trigger<T>(System.Action<T> set) where T : Component, new() => Add<T>(t =>
    {
        set(t);
        foreach (var f in typeof(T).GetFields().Where(f => f.FieldType == typeof(BoxCollider2D))) f.SetValue(t, On<BoxCollider2D>(t));
    });

    [Fact]
    public void EnemyActivatorSendsTheEnemyToPointBAndBack()
    {
        // Point B sits 4 units right of the enemy at the origin.
        var enemy = Add<MovingAtoB>(m => { m.pointB = new GameObject().transform; m.pointB.position = new Vector3(4f, 0f, 0f); });
        var trigger = Trigger<EnemyActivator>(a => { a.enemy = enemy.gameObject; a.speed = 4f; a.returnSpeed = 1f; });
        Run();
        Touch(trigger, "Player");
        // At speed 4 the 4 units take one second, so the extra 0.05 s puts x in the 3.9 to 4
        // window.
        Run(1.05f);
        Assert.InRange(enemy.transform.position.x, 3.9f, 4f);
        // At returnSpeed 1 the way back takes four seconds and ends at the start point.
        Run(4f);
        Near(new Vector3(0f, 0f, 0f), enemy.transform.position, 0.001f);
        // The trigger's collider is gone once the enemy has been sent.
        Assert.Null(trigger.GetComponent<BoxCollider2D>());
    }

    [Fact]
    public void EnemySinActivatorSwitchesTheEnemyToASineWave()
    {
        var enemy = Add<SimpleMovement>(m => { m.MoveSpeed = 1f; m.frequency = 2f; m.magnitude = 1f; });
        var trigger = Trigger<EnemySinActivator>(a => a.enemy = enemy.gameObject);
        Run(0.5f);
        // Before the touch the enemy only drifts left at MoveSpeed 1: 0.5 s gives x = -0.5 with y
        // unchanged.
        Near(new Vector3(-0.5f, 0f, 0f), enemy.transform.position);
        Touch(trigger, "Player");
        Run(0.5f);
        // One second in all at frequency 2 and magnitude 1 gives y = sin(2 × 1) = sin(2), while x
        // keeps drifting to -1.
        Near(new Vector3(-1f, Mathf.Sin(2f), 0f), enemy.transform.position, 0.05f);
    }

    [Fact]
    public void RunAwayMakesThePotatoRunFromThePlayer()
    {
        // The cat stands right of the potato, so running away means moving left.
        Cat().transform.position = new Vector3(6f, 0f, 0f);
        var potato = Add<PotatoeMove>(p => p.transform.position = new Vector3(5f, 0f, 0f));
        var trigger = Add<RunAway>(r => r.potato = potato.gameObject);
        Run();
        // Without a touch the potato stays put.
        Near(new Vector3(5f, 0f, 0f), potato.transform.position);
        Touch(trigger, "Player");
        Run(1f);
        // One second after the touch the potato is back at the origin, 5 units from where it
        // stood.
        Near(new Vector3(0f, 0f, 0f), potato.transform.position, 0.1f);
    }

    [Fact]
    public void EnemySpawnerSpawnsThePrefabsInTurnAfterTheFirstWait()
    {
        var prefabs = new[] { new GameObject("a"), new GameObject("b") };
        var spawner = Add<EnemySpawner>(s => { s.enemyToSpawn = prefabs; s.toSpawn = 3; s.spawnDelay = 0.5f; s.waitBeforeFirstSpawn = 1f; });
        // Nothing appears before waitBeforeFirstSpawn of one second.
        Run(0.9f);
        Assert.Empty(Children(spawner));
        Run(0.2f);
        // The first spawn comes just after one second and uses the first prefab.
        Assert.Equal(new[] { "a" }, Children(spawner));
        Run(3f);
        // Later spawns go through the prefabs in turn, back to "a" after "b", and stop at toSpawn
        // = 3 even with time left over.
        Assert.Equal(new[] { "a", "b", "a" }, Children(spawner));
    }

    [Fact]
    public void SinCosSpawnerAlternatesSpawnDelayApartAndTheCopiesRunOnTheirOwnParts()
    {
        // Hard mode with speed 1.5 is set so the copies' animators can be checked against the
        // prefab's.
        Data().hardModeAnimation = true;
        Data().newAnimationSpeed = 1.5f;
        // Prefabs are not in play: inactive objects that only Instantiate reads.
        var sin = Panel();
        sin.name = "sin";
        sin.AddComponent<Rigidbody2D>();
        sin.AddComponent<ChangePosPlayerY>().speed = 1f;
        var cos = Panel();
        cos.name = "cos";
        var wave = cos.AddComponent<CosMovement>();
        wave.anim = cos.AddComponent<Animator>();
        wave.destroyAfterSeconds = 10;
        var spawner = Add<EnemySpawnerSinCos>(s => { s.enemySin = sin; s.enemyCos = cos; s.spawnDelay = 1f; });
        Run();
        // The first "sin" copy spawns on the first frame, with no wait.
        Assert.Equal(new[] { "sin" }, Children(spawner));
        Run(1.05f);
        // The spawner then alternates types, one every spawnDelay of one second.
        Assert.Equal(new[] { "sin", "cos" }, Children(spawner));
        Run(1f);
        Assert.Equal(new[] { "sin", "cos", "sin" }, Children(spawner));
        var copy = World.objects.Last(o => o.name == "cos").GetComponent<CosMovement>();
        // The copy's anim field points to the copy's own Animator, not the prefab's.
        Assert.Same(copy.GetComponent<Animator>(), copy.anim);
        // Only the spawned copy picks up the hard-mode speed; the inactive prefab keeps 1.
        Assert.Equal((1.5f, 1f), (copy.anim.speed, wave.anim.speed));
        // The spawned "sin" copy moves right at its ChangePosPlayerY speed of 1.
        Assert.Equal(1f, World.objects.Last(o => o.name == "sin").GetComponent<Rigidbody2D>().velocity.x);
    }

    [Fact]
    public void EnemyTriggerMovesToPos1AndStopsThere()
    {
        var trigger = Trigger<EnemyTrigger>(t => { t.pos1 = new GameObject().transform; t.pos1.position = new Vector3(3f, 0f, 0f); t.speed = 2f; });
        Run();
        Touch(trigger, "Player");
        Run(1f);
        // At speed 2 the trigger is near x = 2 after one second.
        Assert.InRange(trigger.transform.position.x, 1.9f, 2.1f);
        Run(2f);
        // Three seconds would carry it to x = 6, but it stops exactly on pos1.
        Assert.Equal(new Vector3(3f, 0f, 0f), trigger.transform.position);
    }

    [Fact]
    public void ChangePosActivatorTakesTheEnemyToTheCatsHeight()
    {
        var cat = Cat();
        cat.transform.position = new Vector3(0f, 2f, 0f);
        var enemy = Add<ChangePosPlayerY>(e => { On<Rigidbody2D>(e); e.speed = 1f; });
        var trigger = Trigger<ChangePosPlayerYActivator>(a => a.enemy = enemy.gameObject);
        Run();
        Touch(trigger, "Player");
        Run(2f);
        // The enemy climbs at speed 1 toward the cat's height of 2 and settles within half a unit
        // above it.
        Assert.InRange(enemy.transform.position.y, 2f, 2.5f);
        // Vertical motion has stopped after the climb.
        Assert.Equal(0f, enemy.GetComponent<Rigidbody2D>().velocity.y);
        cat.transform.position = new Vector3(0f, -1f, 0f);
        Touch(trigger, "Player");
        Run(2f);
        // A second touch after the cat moves to y = -1 sends the enemy down to that height.
        Assert.InRange(enemy.transform.position.y, -1.5f, -1f);
        // The enemy then keeps moving right at its speed of 1.
        Assert.Equal(1f, enemy.GetComponent<Rigidbody2D>().velocity.x);
    }

    [Fact]
    public void BoomerangGoesOutComesBackAndIsGoneOnTouchingTheCat()
    {
        var boomerang = Add<Boomernag>();
        Run(0.3f);
        // After 0.3 s the boomerang is about 2 units out.
        Assert.InRange(boomerang.transform.position.x, 1.8f, 2.2f);
        Run(0.3f);
        // By 0.6 s it has come back to the origin or just short of it.
        Assert.InRange(boomerang.transform.position.x, -0.3f, 0f);
        Touch(boomerang, "Player");
        Run();
        // Unity's == on a destroyed object gives true, so this checks that the touch destroyed it.
        Assert.True(boomerang == null);
    }

    [Fact]
    public void CosMovementDriftsOnACosineWaveUntilItsTimeIsUp()
    {
        Data();
        var enemy = Add<CosMovement>(c => { c.MoveSpeed = 1f; c.frequency = 1f; c.magnitude = 1f; c.destroyAfterSeconds = 2; });
        Run(1f);
        // With MoveSpeed, frequency and magnitude all 1, the expected point is x = -1 and y =
        // -cos(0.999) after one second.
        Near(new Vector3(-1f, -Mathf.Cos(0.999f), 0f), enemy.transform.position);
        Run(1.05f);
        // destroyAfterSeconds is 2, so the enemy is gone at 2.05 s.
        Assert.True(enemy == null);
    }

    [Fact]
    public void HardModeSpeedsUpTheAnimatorsAndTheCosineWave()
    {
        Data().hardModeAnimation = true;
        Data().newAnimationSpeed = 1.5f;
        Cat();
        var wings = Add<WingsAnimationSpeed>(w => w.anim = On<Animator>(w));
        var coin = Add<CatDollar_Ctrl>(c => { c.anim = On<Animator>(c); c.catDollar = c.gameObject; });
        var enemy = Add<ChangePosPlayerY>(e => { e.anim = On<Animator>(e); On<Rigidbody2D>(e); });
        var cos = Add<CosMovement>(c => { c.anim = On<Animator>(c); c.frequency = 1f; c.magnitude = 1f; c.destroyAfterSeconds = 5; });
        // Every animator is already at speed 1.5 right after Add, before any Run.
        Assert.All(new Component[] { wings.anim, coin.anim, enemy.anim, cos.anim }, a => Assert.Equal(1.5f, ((Animator)a).speed));
        Run(1f);
        // With no MoveSpeed, x stays 0, and the wave's phase after one second is 1.25, against
        // 0.999 without hard mode.
        Near(new Vector3(0f, -Mathf.Cos(1.25f), 0f), cos.transform.position);
    }

    [Fact]
    public void PlatformFadesOnceTheFeetTouchItThenLosesItsColliders()
    {
        // The platform has a solid collider and a separate trigger collider.
        var platform = Add<Fading>(f => { On<SpriteRenderer>(f); On<BoxCollider2D>(f); f.triggerCollider = On<BoxCollider2D>(f); });
        Run();
        Touch(platform, "PlayerFeet");
        Run(0.5f);
        // Half a second after the feet touch, alpha is partway down, between 0.3 and 0.7, and a
        // collider is still there.
        Assert.InRange(platform.GetComponent<SpriteRenderer>().material.color.a, 0.3f, 0.7f);
        Assert.NotNull(platform.GetComponent<BoxCollider2D>());
        Run(1f);
        Assert.Equal(0f, platform.GetComponent<SpriteRenderer>().material.color.a);
        // At 1.5 s the platform is fully transparent and no BoxCollider2D is left.
        Assert.Null(platform.GetComponent<BoxCollider2D>());
    }

    [Fact]
    public void ABrokenChainMakesTheObjectAPlayer()
    {
        var chain = Add<ChainBreakScript>();
        // The joint-break message is sent straight to the object, with no physics step.
        chain.gameObject.SendMessage("OnJointBreak2D", On<Joint2D>(chain));
        Assert.Equal("Player", chain.tag);
    }

    [Fact]
    public void TweensMoveTheCubesTwoLeftAndTwoUpAndBackAgain()
    {
        var basics = Add<Basics>(b => { b.cubeA = new GameObject().transform; b.cubeB = new GameObject().transform; });
        basics.cubeB.position = new Vector3(1f, 0f, 0f);
        Run(0.5f);
        // Halfway through, cubeA is one unit left and one up of the origin.
        Near(new Vector3(-1f, 1f, 0f), basics.cubeA.position);
        Run(0.5f);
        // cubeB ends two left and two up of its start at (1, 0, 0).
        Near(new Vector3(-1f, 2f, 0f), basics.cubeB.position);
        Run(1f);
        // cubeA is back at the origin two seconds in.
        Near(new Vector3(0f, 0f, 0f), basics.cubeA.position);
        Run(1.5f);
        // At 3.5 s cubeB is halfway back to its start.
        Near(new Vector3(0f, 1f, 0f), basics.cubeB.position);
    }

    [Fact]
    public void WingsFlapEveryFifthOfASecond()
    {
        var wings = Add<WingsAnimation>(w => { w.sr1 = On<SpriteRenderer>(w); w.sr2 = On<SpriteRenderer>(w); });
        wings.sr2.enabled = false;
        // At 0.25 s one swap has happened, so the renderers have traded states.
        Run(0.25f);
        Assert.False(wings.sr1.enabled);
        Assert.True(wings.sr2.enabled);
        // At 0.45 s a second swap has happened, restoring the starting states.
        Run(0.2f);
        Assert.True(wings.sr1.enabled);
        Assert.False(wings.sr2.enabled);
    }

    [Fact]
    public void SceneChangerLoadsByNameAndReloadsTheCurrentScene()
    {
        int built = 0;
        // Scene 4's builder counts how often the scene is built.
        World.scenes[4] = () => built++;
        World.sceneIndexes["Menu"] = 4;
        var changer = Add<SceneChanger>();
        changer.LoadScene("Menu");
        Run();
        // The name resolves through sceneIndexes to build index 4, which is built once.
        Assert.Equal((4, 1), (SceneManager.GetActiveScene().buildIndex, built));
        // The scene load also destroys the changer.
        Assert.True(changer == null);
        Add<SceneChanger>().LoadCurrentScene();
        Run();
        // Reloading the current scene builds index 4 a second time.
        Assert.Equal((4, 2), (SceneManager.GetActiveScene().buildIndex, built));
    }

    [Fact]
    public void ControllerSelectorHandsOverTheFlagsAndRemovesItself()
    {
        var selector = Add<PlayerControllerSelector>();
        selector.controlChooseris[19] = true;
        // Only flag 19 was set on the selector, so Senderis returns an array with that single flag
        // true.
        var flags = selector.Senderis(new bool[23]);
        Assert.True(flags[19]);
        Assert.Equal(1, flags.Count(f => f));
        Run();
        // The selector is destroyed one frame later.
        Assert.True(selector == null);
    }
}
