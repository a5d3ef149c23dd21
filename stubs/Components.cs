// Stand-in for the Unity engine, not the engine itself: sound, sprites, colliders and the UI components, with
// only the members that the game's scripts use.
using System;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
        /// <summary>In seconds.</summary>
        public float length { get; set; }
    }

    public class AudioSource : Behaviour
    {
        double endsAt = -1;
        public AudioClip clip { get; set; }
        public bool playOnAwake { get; set; } = true;

        /// <summary>Holds for the clip's length after Play, in unscaled time.</summary>
        public bool isPlaying => Engine.realTime < endsAt;

        public void Play()
        {
            if (clip == null)
                return;
            Console.WriteLine($"plays {clip.name}");
            endsAt = Engine.realTime + clip.length;
        }
    }

    public class SpriteRenderer : Behaviour
    {
    }

    public class Collider2D : Component
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
    }

    public class Button : Behaviour
    {
    }

    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        public string text { get; set; }
    }
}
