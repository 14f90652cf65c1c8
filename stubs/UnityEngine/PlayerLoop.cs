// Stand-in for the Unity engine's player loop, which can't be had here: the host builds a scene and
// runs it frame by frame with that frame's key and tap. Not Unity's code.
using System.Collections;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();
        internal static readonly List<string> screenshots = new List<string>();
        internal static readonly List<Texture2D> buttonsDrawn = new List<Texture2D>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        internal static KeyCode? keyDown, keyUp;
        internal static (float x, float y)? tap;

        // Seconds since the scene started.
        internal static float time;

        // The GUI buttons drawn in the last frame.
        public static IReadOnlyList<Texture2D> ButtonsDrawn => buttonsDrawn;

        // Empties the scene, for a new one.
        public static void Clear()
        {
            GameObject.all.Clear();
            invokes.Clear();
            coroutines.Clear();
            screenshots.Clear();
            started.Clear();
            Application.ClearQuitting();
            time = 0;
        }

        // One frame: Start on scripts not yet started, then Update, the Invokes that are due, the
        // coroutines whose wait is over, OnGUI with this frame's key and tap (a GUI point, y from the
        // top), the screen captures; then time moves on.
        public static void Frame(float deltaTime, KeyCode? down = null, KeyCode? up = null, (float x, float y)? tapAt = null)
        {
            keyDown = down;
            keyUp = up;
            tap = tapAt;
            buttonsDrawn.Clear();
            foreach (var script in Scripts())
                if (started.Add(script))
                    script.Call("Start");
            foreach (var script in Scripts())
                script.Call("Update");
            foreach (var due in invokes.Where(i => i.due <= time).ToList())
            {
                if (invokes.Remove(due))
                    due.target.Call(due.method);
            }
            foreach (var routine in coroutines.ToList())
                if (!(routine.Current is WWW www && !www.isDone) && !routine.MoveNext())
                    coroutines.Remove(routine);
            // As in Unity, OnGUI runs for each GUI event: the key, the tap and Repaint, each after a Layout.
            var events = new List<Event>();
            if (down != null)
                events.Add(new Event { type = EventType.KeyDown });
            if (up != null)
                events.Add(new Event { type = EventType.KeyUp });
            if (tapAt != null)
                events.AddRange(new[] { new Event { type = EventType.MouseDown }, new Event { type = EventType.MouseUp } });
            events.Add(new Event { type = EventType.Repaint });
            foreach (var e in events)
                foreach (var pass in new[] { new Event { type = EventType.Layout }, e })
                {
                    Event.current = pass;
                    foreach (var script in Scripts())
                        script.Call("OnGUI");
                }
            Event.current = null;
            foreach (var path in screenshots)
                Application.WriteBlankPng(path);
            screenshots.Clear();
            keyDown = keyUp = null;
            tap = null;
            time += deltaTime;
        }

        static MonoBehaviour[] Scripts() => Object.FindObjectsOfType<MonoBehaviour>().Where(s => s.enabled).ToArray();
    }
}
