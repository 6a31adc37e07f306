/*
 * Exercises the hazard, enemy, projectile, portal and scenery scripts inside the frame-stepping
 * engine. Each test builds its objects by hand, wiring fields and components directly. It then
 * advances time with Engine.Frame or Run and asserts on positions, velocities, rotations, collider
 * and sprite flags, and whether objects were destroyed. Movers carry a Tracker that logs, in
 * order, which of the given points they came near. Those logs let one assertion check a whole
 * route, including whether a mover loops back to its first point or reverses along the same
 * points.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HazardTests : GameTest
{
    /// <summary>
    /// Builds a PathDefinition holding the given transforms in order. Called with no arguments it
    /// yields an empty points array, which FollowPathWithoutPathLogsAndStays relies on.
    /// </summary>
    static PathDefinition Path(params Transform[] points)
    {
        var path = new GameObject().AddComponent<PathDefinition>();
        path.points = points;
        return path;
    }

    [Fact]
    public void PlatformsAndPatrolsWalkTheirPoints()
    {
        var a = new Vector3(0, 0);
        var b = new Vector3(2, 0);
        var c = new Vector3(2, 2);
        // The platform starts at (9, 9), far from its points, and targets point 1. The check after
        // the first frame expects it to be placed on point 0 before it moves.
        var platform = new GameObject().AddComponent<MovePlatform>();
        platform.point = new[] { Point(0, 0), Point(2, 0), Point(2, 2) };
        platform.targetpoint = 1;
        platform.speed = 4;
        platform.transform.position = new Vector3(9, 9);
        // The 0.01 radius is tight enough that the starting point a is not logged. That is why the
        // expected log opens at 1, then c, then back to a: the platform loops. Over 7 s at speed 4
        // it covers 28 units, well past the 8.8-unit a→b→c→a→b lap that Take(4) checks.
        var platformSeen = Track(platform.transform, 0.01f, a, b, c);

        var wall = new GameObject().AddComponent<MoveAndUpWall>();
        wall.OriginalPos = Point(0, 0);
        wall.nextTransform = Point(0, 2);
        // The tracker sits on the OriginalPos transform, not on the wall itself. So the test
        // expects that transform to shuttle between (0, 0) and (0, 2).
        var wallSeen = Track(wall.OriginalPos, 0.1f, a, new Vector3(0, 2));

        var towards = new GameObject().AddComponent<FollowPath>();
        towards.path = Path(Point(0, 0), Point(2, 0), Point(2, 2));
        towards.speed = 4;
        // This follower starts at the origin, which is point a, so 0 is logged first. The expected
        // 0, 1, 2, 1 means it turns back along the path rather than jumping to the start.
        var towardsSeen = Track(towards.transform, 0.1f, a, b, c);
        var lerp = new GameObject().AddComponent<FollowPath>();
        lerp.path = Path(Point(0, 0), Point(2, 0), Point(2, 2));
        lerp.Type = FollowPath.FollowType.lerp;
        lerp.speed = 6;
        var lerpSeen = Track(lerp.transform, 0.1f, a, b, c);

        var patrol = new GameObject().AddComponent<MovePatrol>();
        patrol.patrolPoints = new[] { Point(4, 0), Point(4, 4) };
        patrol.speed = 4;
        // The patrol starts at the origin, 4 units from its first point, so a 1-unit radius is
        // used to log the pass.
        var patrolSeen = Track(patrol.transform, 1, new Vector3(4, 0), new Vector3(4, 4));

        var saw = new GameObject().AddComponent<SawPatrol>();
        saw.patrolPoints = new[] { Point(0, 3), Point(3, 3) };
        saw.speed = 3;
        var sawSeen = Track(saw.transform, 0.1f, new Vector3(0, 3), new Vector3(3, 3));

        Engine.Frame(Frame);
        Assert.True(Vector3.Distance(platform.transform.position, a) < 0.1f);
        // Seven seconds is long enough for every mover to complete the prefix that its Take()
        // checks. Longer logs are ignored.
        Run(7);
        Assert.Equal(new[] { 1, 2, 0, 1 }, platformSeen.Take(4));
        Assert.Equal(new[] { 0, 1, 0 }, wallSeen.Take(3));
        Assert.Equal(new[] { 0, 1, 2, 1 }, towardsSeen.Take(4));
        Assert.Equal(new[] { 0, 1, 2, 1 }, lerpSeen.Take(4));
        Assert.Equal(new[] { 0, 1, 0 }, patrolSeen.Take(3));
        Assert.Equal(new[] { 0, 1, 0 }, sawSeen.Take(3));
    }

    [Fact]
    public void FollowPathWithoutPathLogsAndStays()
    {
        var errors = new StringWriter();
        Console.SetError(errors);
        var lost = new GameObject().AddComponent<FollowPath>();
        var empty = new GameObject().AddComponent<FollowPath>();
        // Two failure cases: lost has no path at all, empty has a path with zero points. Both must
        // stay at (1, 1) through a full second.
        empty.path = Path();
        lost.transform.position = empty.transform.position = new Vector3(1, 1);
        Run(1);
        Console.SetError(new StreamWriter(Console.OpenStandardError()) { AutoFlush = true });
        Assert.Contains("Path cannot be null", errors.ToString());
        Assert.Equal(new Vector3(1, 1), lost.transform.position);
        Assert.Equal(new Vector3(1, 1), empty.transform.position);
    }

    /// <summary>
    /// Make gives a trigger collider by default; the kinematic body keeps the object hanging in
    /// place. The falling scripts show they have acted by clearing isKinematic.
    /// </summary>
    static GameObject Hanging(float x, float y)
    {
        var hanging = Make("Untagged", x, y);
        hanging.AddComponent<Rigidbody2D>().isKinematic = true;
        return hanging;
    }

    [Fact]
    public void PlatformsAndTrapsFallWhenThePlayerComes()
    {
        var player = Level();
        var platform = Hanging(0, 1.2f).AddComponent<FallingPlatform>().GetComponent<Rigidbody2D>();
        var fall = Hanging(0, 1.2f).AddComponent<FallPlatform>().GetComponent<Rigidbody2D>();
        var cave = Hanging(0, 1.2f).AddComponent<CaveFallingPlatform>().GetComponent<Rigidbody2D>();
        var trap = Hanging(0, 1.2f).AddComponent<FallingTraps>().GetComponent<Rigidbody2D>();
        // The thorn's first collider is 1 by 5 around y = 3, so it reaches down to the player's
        // height of 0.5. A second, default collider is added after it.
        var thorn = Hanging(0, 3);
        thorn.GetComponent<Collider2D>().size = new Vector2(1, 5);
        thorn.AddComponent<Collider2D>();
        thorn.AddComponent<FallinThorm>();
        var hidden = Make("Untagged", 9, 1.2f);
        var sprite = hidden.AddComponent<SpriteRenderer>();
        hidden.AddComponent<InvisiblePlatforms>();
        // A wide spawner-tagged trigger sits at y = -5, below where the platforms fall.
        var pit = Make("spawner", 0, -5);
        pit.GetComponent<Collider2D>().size = new Vector2(10, 2);

        Engine.Frame(Frame);
        // Traps and the thorn are expected to start falling on the first frame. The three
        // platforms still hang then and only drop by 1.1 s, so they wait before falling.
        Assert.False(trap.isKinematic || thorn.GetComponent<Rigidbody2D>().isKinematic);
        Assert.True(platform.isKinematic && fall.isKinematic && cave.isKinematic);
        Assert.False(sprite.enabled);
        Run(1.1f);
        Assert.True(thorn == null);
        Assert.False(platform.isKinematic || fall.isKinematic || cave.isKinematic);
        Assert.True(trap.transform.position.y < 0);
        Run(1.1f);
        // After another 1.1 s, the falling and fall platforms are expected back at y = 1.2, to
        // three decimals, and hanging again. The cave platform is not checked for a return.
        Assert.True(platform.isKinematic && fall.isKinematic);
        Assert.Equal(1.2f, platform.transform.position.y, 3);
        Assert.Equal(1.2f, fall.transform.position.y, 3);
        // The hidden platform at x = 9 had its sprite turned off on the first frame. Moving it
        // onto the player is expected to show it again.
        hidden.transform.position = player.transform.position;
        Engine.Frame(Frame);
        Assert.True(sprite.enabled);
    }

    [Fact]
    public void HazardsFallRiseSwingAndSwitch()
    {
        var rock = new GameObject().AddComponent<FallingObjects>();
        rock.transform.position = new Vector3(0, -9);
        var spike = new GameObject().AddComponent<FallingSpike>();
        spike.speed = 10;
        spike.transform.position = new Vector3(0, -12.9f);
        var fire = new GameObject().AddComponent<FireMoveUP>();
        fire.gameObject.AddComponent<Rigidbody2D>().isKinematic = true;
        fire.transform.position = new Vector3(0, 14.9f);
        var pendulum = new GameObject().AddComponent<Pendulum>();
        pendulum.gameObject.AddComponent<Rigidbody2D>().isKinematic = true;
        (pendulum.velocityThreshold, pendulum.rightPushRange, pendulum.leftPushRange) = (90, 0.5f, -0.5f);
        var electric = Make("fire", 0, 0).AddComponent<Electric>();

        Engine.Frame(Frame);
        // On its first frame the rock gets a speed between 10 and 14.
        Assert.InRange(rock.speed, 10, 14);
        Run(0.1f);
        // At most 14 units/s, 0.1 s moves the rock only 1.4 units, so reaching y > 10 from -9
        // means the rock is expected to be placed back up high. Its x should land between 30 and
        // 95. The spike at -12.9 and the fire at 14.9 are likewise expected in new bands, not at
        // small steps from where they started.
        Assert.True(rock.transform.position.y > 10);
        Assert.InRange(rock.transform.position.x, 30, 95);
        Assert.InRange(spike.transform.position.y, 5, 6);
        Assert.InRange(spike.transform.position.x, -8.13f, 10);
        Assert.InRange(fire.transform.position.y, -20, -19);
        Assert.InRange(Turned(pendulum, 0, 0, 0), 8, 12);
        // The pendulum is expected to push its angular velocity to the ±90 threshold in the
        // direction it is already swinging. This is checked once swinging positive near its start
        // angle and once at -30 degrees swinging negative.
        pendulum.penBd.angularVelocity = 10;
        Engine.Frame(Frame);
        Assert.Equal(90, pendulum.penBd.angularVelocity);
        pendulum.transform.rotation = Quaternion.Euler(0, 0, -30);
        pendulum.penBd.angularVelocity = -10;
        Engine.Frame(Frame);
        Assert.Equal(-90, pendulum.penBd.angularVelocity);

        // offCol and OnCol are called directly, without a frame, and must toggle the collider's
        // enabled flag at once.
        electric.offCol();
        Assert.False(electric.GetComponent<Collider2D>().enabled);
        electric.OnCol();
        Assert.True(electric.GetComponent<Collider2D>().enabled);
    }

    [Fact]
    public void EnemiesWalkTurnAndHurt()
    {
        var player = Level();
        // facingLeft is static, so it is set explicitly; a value left over from another test would
        // otherwise decide the first direction.
        Enemy.facingLeft = true;
        var enemy = new GameObject().AddComponent<Enemy>();
        var enemyBody = enemy.gameObject.AddComponent<Rigidbody2D>();
        enemyBody.isKinematic = true;
        var animator = enemy.gameObject.AddComponent<Animator>();
        var sprite = enemy.gameObject.AddComponent<SpriteRenderer>();
        var edge = Make("Untagged", 0, 0);
        edge.AddComponent<EndWay>();

        var ai = new GameObject().AddComponent<AI>();
        var aiBody = ai.gameObject.AddComponent<Rigidbody2D>();
        aiBody.isKinematic = true;
        (ai.start, ai.end, ai.detectWhat) = (Point(1, 10), Point(3, 10), 1 << 8);
        var shinigami = new GameObject().AddComponent<ShinigamiAI>();
        var shinigamiBody = shinigami.gameObject.AddComponent<Rigidbody2D>();
        shinigamiBody.isKinematic = true;
        (shinigami.start, shinigami.end, shinigami.detectWhat) = (Point(1, 20), Point(3, 20), 1 << 8);

        Run(0.1f);
        Assert.Equal(-2, enemyBody.velocity.x);
        Assert.Equal(2, animator.GetFloat("speed"));
        Assert.True(sprite.flipX);
        Assert.Equal(5, aiBody.velocity.x);
        // The AI has turned 12 degrees after six 1/60 s frames, i.e. 2 degrees per frame.
        Assert.Equal(12, Turned(ai, 0, 0, 0), 1);
        Assert.Equal(5, shinigamiBody.velocity.x);

        // Moving the EndWay edge off the enemy and placing the layer-8 walls is expected to turn
        // all three walkers within two frames. The shinigami's flip shows first, as a negative x
        // scale.
        edge.transform.position = new Vector3(0, 50);
        Make("Untagged", 2, 10).layer = 8;
        Make("Untagged", 2, 20).layer = 8;
        Engine.Frame(Frame);
        Assert.True(shinigami.transform.localScale.x < 0);
        Engine.Frame(Frame);
        Assert.False(Enemy.facingLeft);
        Assert.Equal(2, enemyBody.velocity.x);
        Assert.Equal(-5, aiBody.velocity.x);
        Assert.Equal(-5, shinigamiBody.velocity.x);
        // The wall still in the AI's line turns it only once.
        Engine.Frame(Frame);
        Assert.Equal(-5, aiBody.velocity.x);

        // An EnemyDamage object placed on the player's spot is expected to remove the player
        // object after a single frame.
        Make("Untagged", 0, 0.5f).AddComponent<EnemyDamage>();
        Engine.Frame(Frame);
        Assert.True(player == null);

        // An enemy gone idle stops only itself.
        for (int i = 0; i < 200 && enemyBody.velocity.x != 0; i++)
        {
            // Frames of 0.1 s are stepped, up to 200 of them (20 s), until the first enemy stops.
            Engine.Frame(0.1f);
        }
        Assert.Equal(0, enemyBody.velocity.x);
        // A fresh enemy added afterwards must still walk, at +2 since facingLeft is now false. So
        // the idle state of the first enemy does not stop the second.
        var second = new GameObject().AddComponent<Enemy>();
        var secondBody = second.gameObject.AddComponent<Rigidbody2D>();
        secondBody.isKinematic = true;
        second.gameObject.AddComponent<Animator>();
        second.gameObject.AddComponent<SpriteRenderer>();
        Engine.Frame(Frame);
        Assert.Equal(2, secondBody.velocity.x);
    }

    [Fact]
    public void ShootersAndPortalsSpawnProjectiles()
    {
        var player = Level();
        var shooter = new GameObject().AddComponent<Shooter>();
        (shooter.projectile, shooter.speedFactor, shooter.delay) = (Prefab("a"), 3, 1);
        new GameObject().AddComponent<Shootter>().projectile = Prefab("b");
        var portal = Make("Untagged", 0, 0.5f).AddComponent<EnemyPortal>();
        (portal.projectile, portal.delay) = (Prefab("c"), 1);
        Make("Untagged", 0, 0.5f).AddComponent<EnemyPortal1>().projectile = Prefab("d");
        Run(4.1f);
        // In 4.1 s with a 1 s delay, the shooter is expected to have fired four times, each shot
        // moving at (-3, 0) from speedFactor 3.
        Assert.Equal(4, Copies("a").Length);
        Assert.All(Copies("a"), bullet => Assert.Equal(new Vector3(-3, 0), (Vector3)bullet.velocity));
        // The two copies of b are sorted by x so the comparison does not depend on spawn order.
        Assert.Equal(new[] { new Vector3(0, 5), new Vector3(5, 0) }, Copies("b").Select(bullet => (Vector3)bullet.velocity).OrderBy(v => v.x));
        Assert.Equal(4, Copies("c").Length);
        Assert.Single(Copies("d"));
        // Coming back into the portal keeps one spawn loop going.
        player.transform.position = new Vector3(10, 0.5f);
        Engine.Frame(Frame);
        player.transform.position = new Vector3(0, 0.5f);
        // Over 2.1 s with a 1 s delay, a single loop adds 2 copies, giving 6. A second loop
        // started on re-entry would have added about 4.
        Run(2.1f);
        Assert.Equal(6, Copies("c").Length);
    }

    [Fact]
    public void ProjectilesMoveAndGo()
    {
        var player = Level().GetComponent<Player>();
        var bullet = new GameObject().AddComponent<BulletMove>();
        bullet.speed = 2;
        var mob = Make("Untagged", 0, 20).AddComponent<mobBullet>();
        mob.gameObject.AddComponent<Rigidbody2D>().isKinematic = true;
        (mob.speed, mob.player) = (3, player);
        var walker = new GameObject().AddComponent<MobMove>();
        (walker.speed, walker.destroyTime) = (2, 1);
        var timed = new GameObject().AddComponent<DestroyBullet>();
        var once = new GameObject().AddComponent<DestroyMe>();
        var catcher = Make("Untagged", 30, 0.5f).AddComponent<DestroyBullet1>();
        var caught = Make("bullet", 30, 0.5f);
        var grounded = Make("Untagged", 40, 0.2f).AddComponent<DestroyBulletmove>();
        grounded.destroyTime = 5;
        var aloft = Make("Untagged", 70, 5).AddComponent<DestroyBulletmove>();
        aloft.destroyTime = 1;
        var landing = Make("Untagged", 50, 5).AddComponent<DestroyOnGround>();
        Make("onGround", 50, 5);
        var fourth = Make("ground", 60, 5).AddComponent<Destroy4th>();
        var notFourth = Make("Untagged", 60, 5).AddComponent<Destroy4th>();

        // Half a second is enough for the collision cases: the bullet-tagged object, the grounded
        // DestroyBulletmove despite its 5 s timer, the landing object and the ground-tagged
        // Destroy4th are all gone. The untagged Destroy4th twin, overlapping it, stays.
        Run(0.5f);
        Assert.True(caught == null && grounded == null && landing == null && fourth == null);
        Assert.False(catcher == null || notFourth == null);
        Assert.Equal(3, mob.GetComponent<Rigidbody2D>().velocity.x);
        player.transform.localScale = new Vector3(-1, 1, 1);
        // Flipping the player's x scale to -1 is expected to flip the mob bullet's speed from 3 to
        // -3 on the next frame.
        Engine.Frame(Frame);
        Assert.Equal(-3, mob.speed);
        var mobX = mob.transform.position.x;
        Run(0.5f);
        Assert.True(mob.transform.position.x < mobX - 1);
        // 61 frames at 1/60 s is about 1.017 s, so speed 2 carries the bullet about 2.03 left,
        // which is -2 to one decimal.
        Assert.Equal(-2, bullet.transform.position.x, 1);
        Assert.True(walker.transform.position.x < -1.5f);
        Run(0.2f);
        // By about 1.22 s, objects with a 1 s lifetime are gone, including the aloft
        // DestroyBulletmove. The plain DestroyBullet is gone only by about 3.22 s.
        Assert.True(walker == null && once == null && aloft == null);
        Assert.False(timed == null);
        Run(2);
        Assert.True(timed == null);
        mob.transform.position = player.transform.position;
        Engine.Frame(Frame);
        Assert.True(mob == null);
    }

    [Fact]
    public void PortalsTeleportSpinAndSpawn()
    {
        var player = Level();
        var portal = Make("Untagged", 0, 0.5f).AddComponent<Portal>();
        portal.spawnPoint = Point(5, 0.5f);
        Make("Untagged", 5, 0.5f).AddComponent<AIportal>().spawnPoint = Point(10, 0.5f);
        // The portals form a chain: 0 sends to 5, 5 to 10, 10 to 15 and 15 to 20. Ending at x = 20
        // after 0.1 s shows each hop was taken in turn.
        Make("Untagged", 10, 0.5f).AddComponent<ChasingPortalSpawnPoint>().spawnPoint = Point(15, 0.5f);
        var chasing = Make("Untagged", 15, 0.5f).AddComponent<PortalAIchasing>();
        chasing.spawnPoint = Point(20, 0.5f);
        var goingRight = Make("Untagged", 20, 0.5f).AddComponent<PortalGoingRight>();
        var goingBody = goingRight.gameObject.AddComponent<Rigidbody2D>();
        goingBody.isKinematic = true;
        var goingSprite = goingRight.gameObject.AddComponent<SpriteRenderer>();
        var switching = new GameObject().AddComponent<SwitchinPortal>();
        (switching.prefab1, switching.prefab2, switching.prefab3) = (Prefab("p"), Prefab("p"), Prefab("p"));
        var rotating = new GameObject().AddComponent<RotatingPortal>();
        var fast = new GameObject().AddComponent<FastRotatingPortal>();
        fast.rotatingPortal = 10;

        Engine.Frame(Frame);
        Assert.False(goingSprite.enabled);
        Run(0.1f);
        Assert.Equal(20, player.transform.position.x);
        Assert.True(goingSprite.enabled);
        Assert.Equal(new Vector3(5, 0), (Vector3)goingBody.velocity);
        // After 7 frames, the angles of 28, 56 and 70 degrees come to 4, 8 and 10 degrees per
        // frame. The last matches rotatingPortal = 10.
        Assert.Equal(28, Turned(chasing, 0, 0, 0), 1);
        Assert.Equal(56, Turned(rotating, 0, 0, 0), 1);
        Assert.Equal(70, Turned(fast, 0, 0, 0), 1);
        Run(1.4f);
        Assert.True(portal == null);
        // About 1.5 s in, the first portal is expected to be destroyed and two switching-portal
        // copies to exist.
        Assert.Equal(2, Copies("p").Length);
    }

    [Fact]
    public void SceneryTurnsBlinksHidesAndCountsDown()
    {
        var coin = new GameObject().AddComponent<RotationCoins>();
        coin.CoinsRotation = 3;
        var coin6 = new GameObject().AddComponent<rotatingCoinsLevel6>();
        coin6.CoinsRotation = 3;
        var spear = new GameObject().AddComponent<SpearRotate>();
        spear.rotatingSpear = 3;
        var still = new GameObject().AddComponent<NoRotation>();
        still.rotatingSpear = 2;
        var camera = Point(0, 0);
        var background = new GameObject().AddComponent<BackgroundGeneration>();
        (background.background1, background.background2, background.cam) = (Point(0, -2.4f), Point(47, -2.4f), camera);
        var text = new GameObject().AddComponent<BlinkingText>().gameObject.AddComponent<Text>();
        var half = new GameObject().AddComponent<BlinkingText>().gameObject.AddComponent<Text>();
        half.color = new Color(1, 1, 1, 0.5f);
        var image = new GameObject().AddComponent<VisibleButton>().gameObject.AddComponent<Image>();
        var countdown = new GameObject { tag = "countdown" }.AddComponent<CountdownManager>();

        Run(10 * Frame);
        // Ten frames at CoinsRotation 3 give 30 degrees about y. The spear gets the same about z,
        // and NoRotation at 2 gets 20 degrees about z.
        Assert.Equal(0, Turned(coin, 0, 30, 0), 1);
        Assert.Equal(0, Turned(coin6, 0, 30, 0), 1);
        Assert.Equal(0, Turned(spear, 0, 0, 30), 1);
        Assert.Equal(0, Turned(still, 0, 0, 20), 1);
        // These flags are static and are also read by the in-level menu tests. Clearing them must
        // freeze both coin types at 30 degrees.
        RotationCoins.rotating = rotatingCoinsLevel6.rotating = false;
        Run(10 * Frame);
        Assert.Equal(0, Turned(coin, 0, 30, 0), 1);
        Assert.Equal(0, Turned(coin6, 0, 30, 0), 1);

        Assert.False(image.enabled);
        Assert.Equal(1, text.color.a);
        // After twenty frames, text that began at the default color has alpha 1 and text that
        // began at alpha 0.5 has alpha 0. Half a second later the first reaches 0.
        Assert.Equal(0, half.color.a);
        Run(0.5f);
        Assert.Equal(0, text.color.a);

        camera.position = new Vector3(50, 0);
        Engine.Frame(Frame);
        // With backgrounds at 0 and 47, a camera at 50 sends background1 to 94, one width ahead of
        // background2. Returning the camera to 0 sends it back to 0.
        Assert.Equal(94, background.background1.position.x);
        camera.position = new Vector3(0, 0);
        Engine.Frame(Frame);
        Assert.Equal(0, background.background1.position.x);

        // The call is made without a frame. It must set the countdown flag on the manager whose
        // object carries the countdown tag.
        new GameObject().AddComponent<Countdown>().startCountdownNow();
        Assert.True(countdown.countdown);
    }
}
