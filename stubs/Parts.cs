// Stand-in for the Unity engine: a plain replacement written from this project's scripts, not the engine.
// The parts an object carries; each keeps what is done to it, so it can be read back. Art and sound are names only.
namespace UnityEngine
{
    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class Animator : Component
    {
        public string lastTrigger;
        public int triggerCount;

        public void SetTrigger(string name)
        {
            lastTrigger = name;
            triggerCount++;
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class AudioSource : Component
    {
        public AudioClip lastPlayed;
        public int playCount;

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            lastPlayed = clip;
            playCount++;
        }
    }

    /// <summary>
    /// A box of width by height around its object.
    /// </summary>
    public class Collider2D : Component
    {
        public float width = 1f;
        public float height = 1f;

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position;
            Vector3 b = other.transform.position;
            return System.Math.Abs(a.x - b.x) < (width + other.width) / 2f
                && System.Math.Abs(a.y - b.y) < (height + other.height) / 2f;
        }
    }

    /// <summary>
    /// Makes its object fall under gravity, in scaled time.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public const float Gravity = 9.81f;
        internal float fallSpeed;
    }
}

namespace UnityEngine.UI
{
    public class CanvasRenderer
    {
        private float alpha = 1f;

        public float GetAlpha()
        {
            return alpha;
        }

        public void SetAlpha(float alpha)
        {
            this.alpha = alpha;
        }
    }

    public class Image : MonoBehaviour
    {
        public CanvasRenderer canvasRenderer { get; } = new CanvasRenderer();
        private float fadeFrom;
        private float fadeTo;
        private float fadeDuration;
        private float fadeTime;

        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            fadeFrom = canvasRenderer.GetAlpha();
            fadeTo = alpha;
            fadeDuration = duration;
            fadeTime = 0f;
        }

        // Moves the alpha evenly towards its target over the fade's duration.
        private void Update()
        {
            if (fadeTime < fadeDuration)
            {
                fadeTime += PlayerLoop.FrameTime * Time.timeScale;
                float done = fadeTime >= fadeDuration - 1e-4f ? 1f : fadeTime / fadeDuration;
                canvasRenderer.SetAlpha(fadeFrom + (fadeTo - fadeFrom) * done);
            }
        }
    }
}
