// Stand-in for the Unity engine (not rebuilt): components that play, draw or sound in Unity. Each
// keeps what it was given, so that a run can be read; nothing is played, drawn or heard.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public string lastTrigger;

        public void SetTrigger(string name)
        {
            lastTrigger = name;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public AudioClip lastOneShot;
        /// <summary>The stand-in's clips have no length, so the clip that Play starts keeps playing.</summary>
        public bool isPlaying;
        /// <summary>How many sounds Play and PlayOneShot have started.</summary>
        public int started;

        public void Play()
        {
            isPlaying = true;
            started++;
        }

        public void PlayOneShot(AudioClip clip)
        {
            lastOneShot = clip;
            started++;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;

        public void SetTextureOffset(string name, Vector2 value)
        {
            mainTextureOffset = value;
        }
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Camera : Behaviour
    {
        /// <summary>No projection here: the point lies position.z ahead of the camera.</summary>
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            return transform.position + transform.forward * position.z;
        }
    }
}
