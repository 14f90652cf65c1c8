// Stand-in for the Unity engine's UI and event types, which can't be had here: only the members that
// the scripts and the example host call. Not Unity's code.
namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call) => calls.Add(call);

        public void Invoke() => calls.ForEach(call => call());
    }
}

namespace UnityEngine.UI
{
    public class Dropdown : MonoBehaviour
    {
        public int value;
    }

    public class Text : MonoBehaviour { }

    // The host clicks it; its onClick calls what the scene wired to it.
    public class Button : MonoBehaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}
