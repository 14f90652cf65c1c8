// Stand-in for the Unity engine's built-in components, which can't be had here: nothing is drawn or
// heard; each keeps the state that the scripts switch and the example host reports. Not Unity's code.
using System.Collections;

namespace UnityEngine
{
    public class Renderer : Behaviour { }

    public class Collider : Behaviour { }

    public class Terrain : Behaviour { }

    public class Canvas : Behaviour { }

    // A blank placeholder for the art.
    public class Texture2D : Object { }

    public class AnimationClip : Object { }

    public class AnimationState
    {
        public string name;
        public float speed = 1;
        public bool enabled; // playing
    }

    public class Animation : Behaviour, IEnumerable
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState { name = newName };

        // Plays the clip of that name, stopping the others; false when the Animation holds no such clip.
        public bool Play(string animation)
        {
            if (!states.TryGetValue(animation, out var state))
                return false;
            Stop();
            state.enabled = true;
            return true;
        }

        public void Stop()
        {
            foreach (var state in states.Values)
                state.enabled = false;
        }

        public bool IsPlaying(string name) => states.TryGetValue(name, out var state) && state.enabled;

        public AnimationState this[string name] => states.GetValueOrDefault(name);

        public IEnumerator GetEnumerator() => states.Values.GetEnumerator();
    }

    // Plays until it is stopped.
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class Camera : Behaviour
    {
        public float nearClipPlane = 0.3f;
        public float fieldOfView = 60;

        // The first enabled camera on an active object tagged "MainCamera".
        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.tag == "MainCamera");

        // As in Unity, set only inside a camera's render callbacks; the stand-in renders nothing.
        public static Camera current => null;

        // Pixels from the bottom left, and z units in front of the camera, to a point in the world.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float halfHeight = position.z * MathF.Tan(fieldOfView * MathF.PI / 360);
            float aspect = (float)Screen.width / Screen.height;
            return transform.TransformPoint(new Vector3(
                (2 * position.x / Screen.width - 1) * halfHeight * aspect,
                (2 * position.y / Screen.height - 1) * halfHeight,
                position.z));
        }
    }
}
