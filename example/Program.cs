// Plays the engine's part: builds a scene, then runs the scripts for 6 seconds of frames.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
// The first command-line argument sets the car's speed in units per second. Without one the speed
// is 10, and text that float.Parse cannot read throws before the scene is built.
float speed = (args.Length > 0) ? float.Parse(args[0]) : 10;
GameObject coupe = new GameObject("Coupe");
coupe.AddComponent<Rigidbody>();
coupe.AddComponent<Collider>();
// The car is a clone named Coupe(Clone), the same name the tests give their car. The returned
// Transform belongs to the clone, and the Coupe object itself stays in the scene unchanged.
Transform car = UnityEngine.Object.Instantiate(coupe.transform, new Vector3(0, 0, 0), Quaternion.identity);
// At speed 10 and 0.02 s a frame, the car moves 0.2 per frame along z, so it comes within 1 of the
// mine at z 8 after about 0.7 s.
car.rigidbody.velocity = new Vector3(0, 0, speed);
var behaviours = new List<MonoBehaviour>();
// Builds a behaviour on a new object at (x, 0, z) with the sound, animation and renderer
// components, and records it so that Start and Update reach it in the order added.
T Add<T>(string name, float x, float z) where T : MonoBehaviour, new()
{
    T behaviour = new GameObject(name).AddComponent<T>();
    behaviour.transform.position = new Vector3(x, 0, z);
    behaviour.gameObject.AddComponent<AudioSource>();
    behaviour.gameObject.AddComponent<Animation>();
    behaviour.gameObject.AddComponent<Renderer>();
    behaviours.Add(behaviour);
    return behaviour;
}
var zombies = new[] { Add<ZombiesAI>("Zombie on the road", 0, 12), Add<ZombiesAI>("Zombie aside", 10, 40) };
foreach (ZombiesAI z in zombies)
{
    (z.ani1, z.ani2, z.ani3, z.blood) = ("run", "attack", "die", new GameObject("Blood").transform);
    (z.die1, z.die2, z.die3) = (new AudioClip { name = "die1" }, new AudioClip { name = "die2" }, new AudioClip { name = "die3" });
}
Mine mine = Add<Mine>("Mine", 0, 8);
var beams = new[] { Add<Beamlight>("Solid beam", -5, 0), Add<Beamlight>("Beam", 5, 0) };
(beams[0].isSolid, beams[0].beamColor, beams[1].beamColor) = (true, new Color(1, 1, 1, 1), new Color(1, 0.5f, 0, 0.5f));
// The engine calls a message method by its name, where the behaviour has one.
object Send(MonoBehaviour b, string message, params object[] args) => b.GetType().GetMethod(message)?.Invoke(b, args);
// An object counts as alive while Find by its name returns it. Find takes the first match, so of
// two objects that share a name only the first counts.
bool Alive(Component c) => GameObject.Find(c.name) == c.gameObject;
// Each suspended handler, paired with the time at which it may resume.
var waiting = new List<(IEnumerator routine, float at)>();
// A handler runs to its first yield at once; it is resumed once its wait has passed.
void Run(IEnumerator routine, float now)
{
    // Every yield must be a WaitForSeconds or the cast throws. A handler that ends without
    // yielding is simply dropped.
    if (routine.MoveNext())
    {
        waiting.Add((routine, now + ((WaitForSeconds)routine.Current).seconds));
    }
}
// Start runs once for every behaviour before the first frame.
behaviours.ForEach(b => Send(b, "Start"));
foreach (Beamlight beam in beams)
{
    Console.WriteLine($"{beam.name}: _Color {beam.renderer.materials[0].GetColor("_Color")}, _TintColor {beam.renderer.materials[0].GetColor("_TintColor")}");
}
// HashSet.Add returns false after the first contact, so each object gets its enter message at most
// once, even while the car stays near it.
var touched = new HashSet<Component>();
Time.deltaTime = 0.02f;
// 300 frames of 0.02 s make the 6 seconds, and now is 0.02 on frame 1.
for (int frame = 1; frame <= 300; frame++)
{
    float now = frame * Time.deltaTime;
    car.Translate(car.rigidbody.velocity * Time.deltaTime);
    foreach (MonoBehaviour b in new MonoBehaviour[] { mine, zombies[0], zombies[1] })
    {
        if ((Vector3.Distance(car.position, b.transform.position) < 1) && touched.Add(b))
        {
            // The mine gets OnTriggerEnter with the car's Collider, and a zombie gets
            // OnCollisionEnter with a Collision holding the car. Either result is then run as a
            // handler.
            Run((IEnumerator)((b is Mine) ? Send(b, "OnTriggerEnter", car.gameObject.GetComponent<Collider>()) : Send(b, "OnCollisionEnter", new Collision { transform = car })), now);
        }
    }
    // Objects that their scripts have destroyed drop out here, so they get no further Update.
    behaviours.FindAll(Alive).ForEach(b => Send(b, "Update"));
    // FindAll takes a copy, so entries can be removed inside the loop, and Run may add the same
    // handler back with a new due time. Within a frame, contacts come first, then Update, then
    // resumed handlers.
    foreach (var w in waiting.FindAll(w => w.at <= now))
    {
        waiting.Remove(w);
        Run(w.routine, now);
    }
    // Every 25 frames, that is each 0.5 s, giving 12 reports in all.
    if (frame % 25 == 0)
    {
        Console.WriteLine($"{now:0.0}s car {car.position}");
        foreach (ZombiesAI z in zombies)
        {
            // A living zombie is reported by the first state that holds, in the order dying,
            // chasing, attacking, else standing.
            Console.WriteLine($"  {z.name} " + (Alive(z) ? $"{z.transform.position} {(z.die ? "dying" : z.chasing ? "chasing" : z.animation.IsPlaying(z.ani2) ? "attacking" : "standing")}" : "gone"));
        }
        Console.WriteLine("  Mine " + (Alive(mine) ? $"{mine.transform.position} {(mine.exploded ? "exploded" : "armed")}" : "gone"));
    }
}
