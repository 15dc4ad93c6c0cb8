/*
 * Checks the Beamlight, Mine and ZombiesAI scripts by calling their Start, Update and message
 * methods by hand in place of a frame loop. Before each test, the constructor clears leftover
 * objects under the names the tests look up, sets 0.02 s frames and adds a car named Coupe(Clone)
 * with a Rigidbody. Handlers are stepped with MoveNext, and the WaitForSeconds they yield is read
 * directly instead of waited out. Results are read back from the stub components, the static list
 * of live objects and the script fields.
 */
using UnityEngine;
using Xunit;
// The scene is static, so the tests run one at a time, each in a scene without these objects.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
public class ScriptTests
{
    private readonly Transform car;
    public ScriptTests()
    {
        // Leftover objects with these names would otherwise be found before this test's own.
        // Objects named Beam or Rock are left in place.
        ScriptTests.Clear("Coupe(Clone)");
        ScriptTests.Clear("Zombie");
        Time.deltaTime = 0.02f;
        this.car = new GameObject("Coupe(Clone)").transform;
        this.car.gameObject.AddComponent<Rigidbody>();
    }
    // Destroys every object of that name and counts them.
    private static int Clear(string name)
    {
        int count = 0;
        // Find returns the first remaining match and Destroy takes it out of the list, so the loop
        // ends once none is left, counting one per object removed.
        for (GameObject found; (found = GameObject.Find(name)) != null; count++)
        {
            UnityEngine.Object.Destroy(found);
        }
        return count;
    }
    private static ZombiesAI Zombie()
    {
        // A zombie with sound, animation and its three animation names set. Tests that need death
        // sounds or blood add them.
        ZombiesAI zombie = new GameObject("Zombie").AddComponent<ZombiesAI>();
        zombie.gameObject.AddComponent<AudioSource>();
        zombie.gameObject.AddComponent<Animation>();
        (zombie.ani1, zombie.ani2, zombie.ani3) = ("run", "attack", "die");
        return zombie;
    }
    [Fact]
    public void BeamlightTintsTheColourPropertyOfItsKind()
    {
        // Both kinds run in one test: the solid beam should set _Color, and the other _TintColor,
        // to the same colour.
        foreach (bool solid in new[] { true, false })
        {
            Beamlight beam = new GameObject("Beam").AddComponent<Beamlight>();
            beam.gameObject.AddComponent<Renderer>();
            (beam.isSolid, beam.beamColor) = (solid, new Color(1, 0.5f, 0, 1));
            beam.Start();
            Assert.Equal(beam.beamColor, beam.renderer.materials[0].GetColor(solid ? "_Color" : "_TintColor"));
        }
    }
    [Fact]
    public void MineSpinsThenFliesOffFasterEachFrameAndIsDestroyed()
    {
        Mine mine = new GameObject("Mine").AddComponent<Mine>();
        mine.gameObject.AddComponent<AudioSource>();
        // Before the trigger, an Update turns the mine but leaves it at z 0.
        mine.Update();
        Assert.Equal(0, mine.transform.position.z);
        Assert.NotEqual(Quaternion.identity, mine.transform.rotation);
        // The first MoveNext runs the handler up to its wait, which plays the sound and marks the
        // mine exploded.
        var explosion = mine.OnTriggerEnter(this.car.gameObject.AddComponent<Collider>());
        Assert.True(explosion.MoveNext());
        Assert.True(mine.audio.isPlaying && mine.exploded);
        mine.Update();
        float first = mine.transform.position.z;
        mine.Update();
        // The mine moved forward on the first Update and further on the second, so its step grows
        // each frame.
        Assert.True(first > 0 && mine.transform.position.z - first > first);
        Assert.Equal(1, ((WaitForSeconds)explosion.Current).seconds);
        // Resuming after the 1 s wait ends the handler, and by then the mine is gone from the
        // scene.
        Assert.False(explosion.MoveNext());
        Assert.Null(GameObject.Find("Mine"));
    }
    [Fact]
    public void ZombieChasesFromAfarKeepsChasingAndAttacksUpClose()
    {
        ZombiesAI zombie = ScriptTests.Zombie();
        this.car.position = new Vector3(0, 0, 20);
        // At distance 20 the zombie stays put, and at 10 it starts chasing and plays run.
        zombie.Update();
        Assert.False(zombie.chasing);
        Assert.Equal(0, zombie.transform.position.z);
        this.car.position = new Vector3(0, 0, 10);
        zombie.Update();
        Assert.True(zombie.chasing && zombie.animation.IsPlaying("run"));
        // One Update moves it 0.04, which at 0.02 s a frame is 2 units per second, checked to 4
        // decimals.
        Assert.Equal(0.04f, zombie.transform.position.z, 4);
        this.car.position = new Vector3(0, 0, 30);
        // Once chasing, it keeps following even with the car 30 away, reaching 0.08.
        zombie.Update();
        Assert.Equal(0.08f, zombie.transform.position.z, 4);
        this.car.position = new Vector3(0, 0, 2);
        // With the car 1.92 away it stops chasing, plays attack and does not move.
        zombie.Update();
        Assert.True(!zombie.chasing && zombie.animation.IsPlaying("attack"));
        Assert.Equal(0.08f, zombie.transform.position.z, 4);
    }
    [Fact]
    public void ZombieDiesOnlyWhenTheCarHitsFastOnOneAxisBleedsTwiceAndIsDestroyed()
    {
        ZombiesAI zombie = ScriptTests.Zombie();
        (zombie.die1, zombie.die2, zombie.die3) = (new AudioClip(), new AudioClip(), new AudioClip());
        zombie.blood = new GameObject("Blood").transform;
        zombie.Start();
        Assert.Contains(zombie.audio.clip, new[] { zombie.die1, zombie.die2, zombie.die3 });
        Transform rock = new GameObject("Rock").AddComponent<Rigidbody>().transform;
        (rock.rigidbody.velocity, this.car.rigidbody.velocity) = (new Vector3(0, 0, 10), new Vector3(3, 3, 3));
        Assert.False(zombie.OnCollisionEnter(new Collision { transform = rock }).MoveNext());
        Assert.False(zombie.OnCollisionEnter(new Collision { transform = this.car }).MoveNext());
        this.car.rigidbody.velocity = new Vector3(0, -3.5f, 0);
        var death = zombie.OnCollisionEnter(new Collision { transform = this.car });
        Assert.True(death.MoveNext());
        Assert.True(zombie.die && zombie.audio.isPlaying && zombie.animation.IsPlaying("die"));
        // The first step leaves one blood clone, and resuming after the 2 s wait leaves another
        // before the zombie is removed.
        Assert.Equal(1, ScriptTests.Clear("Blood(Clone)"));
        Assert.Equal(2, ((WaitForSeconds)death.Current).seconds);
        Assert.False(death.MoveNext());
        Assert.Equal(1, ScriptTests.Clear("Blood(Clone)"));
        Assert.Null(GameObject.Find("Zombie"));
    }
}
