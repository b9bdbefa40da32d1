// Stands in for the Unity engine: the components that the scripts use, with no renderer or device.
using System;

namespace UnityEngine
{
    public class Camera : Component
    {
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
    }

    /// <summary>
    /// A blank placeholder: a name and no art.
    /// </summary>
    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }

        public Color color { get; set; } = Color.white;
    }

    /// <summary>
    /// A blank placeholder: a name and no sound.
    /// </summary>
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        /// <summary>
        /// The sound device: one line with the clip's name.
        /// </summary>
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound: " + clip.name);
        }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = string.Empty;
    }

    /// <summary>
    /// A 2D trigger; its width on x is the only size that the engine's trigger check reads.
    /// </summary>
    public class Collider2D : Component
    {
        public float width = 1;
    }
}
