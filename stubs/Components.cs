// Stand-in for Unity's 2D physics components, Animator, audio, SpriteRenderer, RectTransform, Camera and
// the Microphone device. No gravity and no collision detection: contacts come from the host.
using System.Diagnostics;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        // Moves the object each fixed step (Engine.Frame); a force acts over one fixed step on a mass of 1.
        public Vector2 velocity;
        public bool isKinematic;
        public void AddForce(Vector2 force) => velocity += force * Engine.FixedStep;
    }

    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D { }
    public class CircleCollider2D : Collider2D { }

    public class Collision2D
    {
        public readonly GameObject gameObject;
        public Collision2D(GameObject other) => gameObject = other;
    }

    public class SpriteRenderer : Behaviour { }

    public class RectTransform : Component
    {
        public Vector2 sizeDelta;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, int> values = new();
        public string state = "";
        public IReadOnlyDictionary<string, int> Values => values;
        public void SetInteger(string name, int value) => values[name] = value;
        public int GetInteger(string name) => values.GetValueOrDefault(name);
        public void Play(string stateName) => state = stateName;

        internal override Component Copy()
        {
            var copy = (Animator)base.Copy();
            copy.values = new Dictionary<string, int>(values);
            return copy;
        }
    }

    public class AudioClip : Object
    {
        public float length;
        public AudioClip(string name, float length = 1f)
        {
            this.name = name;
            this.length = length;
        }
    }

    // Keeps what it last played.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public AudioClip lastPlayed;
        public bool isPlaying;

        public void Play()
        {
            lastPlayed = clip;
            isPlaying = true;
        }
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip, float volumeScale) => lastPlayed = clip;
    }

    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        // A fixed view: 192 screen pixels a world unit, the screen's centre (540, 960) at the origin,
        // the camera 10 units behind the scene.
        public Vector3 ScreenToWorldPoint(Vector3 position) =>
            new Vector3((position.x - 540f) / 192f, (position.y - 960f) / 192f, position.z - 10f);
    }

    // A device that records silence. It is polled at most once a millisecond; its position stays 0
    // for the first poll and a short start-up in real time, then counts the samples recorded.
    public static class Microphone
    {
        const double StartUpSeconds = 0.003;
        static readonly Stopwatch clock = new();
        static int frequency, samples, polls;

        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            Microphone.frequency = frequency;
            samples = lengthSec * frequency;
            polls = 0;
            clock.Restart();
            return new AudioClip("Microphone", lengthSec);
        }

        public static int GetPosition(string deviceName)
        {
            if (polls++ == 0 || clock.Elapsed.TotalSeconds < StartUpSeconds)
            {
                Thread.Sleep(1);
                return 0;
            }
            return (int)Math.Min(samples, clock.Elapsed.TotalSeconds * frequency);
        }
    }
}
