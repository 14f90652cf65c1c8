// Stand-in for the Vuforia image-tracking SDK, which can't be had here: the host reports what the
// camera sees of a target, and its handlers hear of each change. Not Vuforia's code.
using UnityEngine;

namespace Vuforia
{
    public interface ITrackableEventHandler
    {
        void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
    }

    public class TrackableBehaviour : MonoBehaviour
    {
        public enum Status
        {
            NO_POSE,
            DETECTED,
            TRACKED,
            EXTENDED_TRACKED,
        }

        readonly List<ITrackableEventHandler> handlers = new List<ITrackableEventHandler>();
        Status status = Status.NO_POSE;

        public string TrackableName { get; set; }

        public void RegisterTrackableEventHandler(ITrackableEventHandler handler) => handlers.Add(handler);

        // Host side: the tracker's new status for this target; a status that did not change is no event.
        public void ReportStatus(Status newStatus)
        {
            var previous = status;
            if (previous == newStatus)
                return;
            status = newStatus;
            foreach (var handler in handlers.ToList())
                handler.OnTrackableStateChanged(previous, newStatus);
        }
    }
}
