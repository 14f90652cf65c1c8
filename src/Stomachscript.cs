/*
 * Shows or hides the content under this object as its Vuforia target is gained or lost, and drives
 * five audio clips from four buttons. Start registers this script with the TrackableBehaviour on
 * the same GameObject. After that, OnTrackableStateChanged calls OnTrackingFound or
 * OnTrackingLost, toggles the four button objects and the Canvas child MSG, and starts or stops
 * audio. The four public button methods each play one clip and stop the other four, so the five
 * AudioSources are state shared between the tracking callback and the buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

public class Stomachscript : MonoBehaviour, ITrackableEventHandler
{
    /// <summary>
    /// Shown while the target is tracked and hidden when it is lost; all four must be assigned in
    /// the inspector, since the status callback calls SetActive on each without a check.
    /// </summary>
    public GameObject ThisButton;
    public GameObject isButton;
    public GameObject MyButton;
    public GameObject ObjButton;

    /// <summary>
    /// The first four clips belong one each to the four button methods, and AllAudio is started
    /// when tracking begins.
    /// </summary>
    public AudioSource thisAudio;
    public AudioSource isAudio;
    public AudioSource myAudio;
    public AudioSource Obj4Audio;
    public AudioSource AllAudio;

    /// <summary>
    /// Set once in Start and read afterwards only for the trackable name in the log messages.
    /// </summary>
    private TrackableBehaviour mTracker;

    // Use this for initialization
    void Start()
    {
        // With no TrackableBehaviour on this GameObject no handler is registered, so no Vuforia
        // status changes reach this script and the buttons, clips and MSG keep their scene state.
        mTracker = GetComponent<TrackableBehaviour>();
        if (mTracker)
        {
            mTracker.RegisterTrackableEventHandler(this);
        }

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnTrackableStateChanged(
                                    TrackableBehaviour.Status previousStatus,
                                    TrackableBehaviour.Status newStatus)
    {
        // Any status other than these three, such as NO_POSE, takes the lost branch below.
        if (newStatus == TrackableBehaviour.Status.DETECTED ||
            newStatus == TrackableBehaviour.Status.TRACKED ||
            newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED)
        {
            OnTrackingFound();
            ThisButton.SetActive(true);
            isButton.SetActive(true);
            MyButton.SetActive(true);
            ObjButton.SetActive(true);
            // AllAudio is the narration that starts when the picture comes into view, not on a
            // change between the three statuses. Each button handler stops it before playing its
            // own clip.
            if (previousStatus != TrackableBehaviour.Status.DETECTED &&
                previousStatus != TrackableBehaviour.Status.TRACKED &&
                previousStatus != TrackableBehaviour.Status.EXTENDED_TRACKED)
                AllAudio.Play();

            // GameObject.Find returns only active objects, so the Canvas must stay active;
            // Transform.Find searches direct children by name and also returns inactive ones,
            // which lets MSG be found again after it was hidden.
            GameObject canvas = GameObject.Find("Canvas");
            canvas.transform.Find("MSG").gameObject.SetActive(false);
        }
        else
        {
            // All five clips stop here, so no sound carries on after the target leaves view; the
            // next time tracking is gained, only AllAudio starts again.
            OnTrackingLost();
            ThisButton.SetActive(false);
            isButton.SetActive(false);
            MyButton.SetActive(false);
            ObjButton.SetActive(false);
            thisAudio.Stop();
            isAudio.Stop();
            myAudio.Stop();
            Obj4Audio.Stop();
            AllAudio.Stop();

            GameObject canvas = GameObject.Find("Canvas");
            canvas.transform.Find("MSG").gameObject.SetActive(true);
        }
    }

    private void OnTrackingFound()
    {
        // Passing true also collects renderers and colliders on inactive children, while the
        // terrain and canvas queries omit it and reach only active ones.
        Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
        Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);
        Terrain[] terrainComponents = GetComponentsInChildren<Terrain>();
        Canvas[] canvasComponents = GetComponentsInChildren<Canvas>();

        // Enable rendering:
        foreach (Renderer component in rendererComponents)
            component.enabled = true;

        // Enable colliders:
        foreach (Collider component in colliderComponents)
            component.enabled = true;

        // Enable terrain:
        foreach (Terrain component in terrainComponents)
            component.enabled = true;

        // Enable canvas:
        foreach (Canvas component in canvasComponents)
            component.enabled = true;

        Debug.Log("Trackable " + mTracker.TrackableName + " found");
    }


    private void OnTrackingLost()
    {
        // Uses the same four queries as OnTrackingFound, with the same rule for inactive children.
        Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
        Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);
        Terrain[] terrainComponents = GetComponentsInChildren<Terrain>();
        Canvas[] canvasComponents = GetComponentsInChildren<Canvas>();

        // Disable rendering:
        foreach (Renderer component in rendererComponents)
            component.enabled = false;

        // Disable colliders:
        foreach (Collider component in colliderComponents)
            component.enabled = false;

        // Disable terrain:
        foreach (Terrain component in terrainComponents)
            component.enabled = false;

        // Disable canvas:
        foreach (Canvas component in canvasComponents)
            component.enabled = false;

        Debug.Log("Trackable " + mTracker.TrackableName + " lost");
    }

    /// <summary>
    /// Play restarts thisAudio from the start even if it is already playing. Because every button
    /// method stops the other three button clips, at most one button clip plays at a time.
    /// </summary>
    public void thisButton()
    {
        thisAudio.Play();
        isAudio.Stop();
        myAudio.Stop();
        Obj4Audio.Stop();
        AllAudio.Stop();
    }

    /// <summary>
    /// Same pattern as thisButton, with isAudio as the clip that plays.
    /// </summary>
    public void issButton()
    {
        thisAudio.Stop();
        isAudio.Play();
        myAudio.Stop();
        Obj4Audio.Stop();
        AllAudio.Stop();
    }

    /// <summary>
    /// Same pattern, with myAudio as the clip that plays.
    /// </summary>
    public void myButton()
    {
        thisAudio.Stop();
        isAudio.Stop();
        myAudio.Play();
        Obj4Audio.Stop();
        AllAudio.Stop();
    }

    /// <summary>
    /// Same pattern, with Obj4Audio as the clip that plays.
    /// </summary>
    public void objectButton()
    {
        thisAudio.Stop();
        isAudio.Stop();
        myAudio.Stop();
        Obj4Audio.Play();
        AllAudio.Stop();
    }


}
