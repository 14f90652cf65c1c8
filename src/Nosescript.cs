/*
 * Shows and hides the content attached to a Vuforia image target as the camera finds or loses it,
 * and drives five audio sources from four on-screen buttons. Start registers this component with
 * the target's TrackableBehaviour, after which Vuforia calls OnTrackableStateChanged on each
 * status change. A visible status enables child renderers, colliders, terrains and canvases, shows
 * the buttons, hides the Canvas's MSG child and plays AllAudio on entry. Any other status reverses
 * all of this and stops every clip, while the four button methods each play one clip and silence
 * the rest.
 */
using UnityEngine;
using Vuforia;

/// <summary>
/// Implementing ITrackableEventHandler lets the TrackableBehaviour call back into this class once
/// Start has registered it.
/// </summary>
public class Nosescript : MonoBehaviour, ITrackableEventHandler
{
    /// <summary>
    /// These four buttons are visible only while the target is; both branches of
    /// OnTrackableStateChanged call SetActive on each, so all of them must be assigned.
    /// </summary>
    public GameObject ThisButton;
    public GameObject isButton;
    public GameObject MyButton;
    public GameObject ObjButton;

    /// <summary>
    /// AllAudio is the clip played when the target first appears; the other four belong to one
    /// button each, and all five are stopped when the target is lost.
    /// </summary>
    public AudioSource thisAudio;
    public AudioSource isAudio;
    public AudioSource myAudio;
    public AudioSource Obj4Audio;
    public AudioSource AllAudio; 

    private TrackableBehaviour mTracker;  //Vuforia 트래커 객체 설정


    //Vuforia에서 제공하는 mTracker 실행
    void Start()
    {
        mTracker = GetComponent<TrackableBehaviour>();

        // With no TrackableBehaviour on this object nothing is registered, so the show, hide and
        // audio logic below never runs.
        if (mTracker)
        {
            mTracker.RegisterTrackableEventHandler(this);
        }
    }


    // Update is called once per frame
    void Update()
    {

    }


    //  카메라에 마커 찍힘 상태에 따른 이벤트 처리
    public void OnTrackableStateChanged(
        TrackableBehaviour.Status previousStatus,
        TrackableBehaviour.Status newStatus)
    {
        // Only these three statuses count as visible. AllAudio plays only when entering this set
        // from a status outside it, so a move from TRACKED to EXTENDED_TRACKED does not restart
        // the clip.
        if (newStatus == TrackableBehaviour.Status.DETECTED ||
            newStatus == TrackableBehaviour.Status.TRACKED ||
            newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED)
        {
            OnTrackingFound();
            ThisButton.SetActive(true);
            isButton.SetActive(true);
            MyButton.SetActive(true);
            ObjButton.SetActive(true);
            // Play audio when target is found
            if (previousStatus != TrackableBehaviour.Status.DETECTED &&
                previousStatus != TrackableBehaviour.Status.TRACKED &&
                previousStatus != TrackableBehaviour.Status.EXTENDED_TRACKED)
                AllAudio.Play();
            // The Canvas is looked up by name on every status change; its MSG child is hidden
            // while the target is visible and shown again once it is lost.
            GameObject canvasObject = GameObject.Find("Canvas");
            canvasObject.transform.Find("MSG").gameObject.SetActive(false);
        }

        else
        {
            OnTrackingLost();
            ThisButton.SetActive(false);
            isButton.SetActive(false);
            MyButton.SetActive(false);
            ObjButton.SetActive(false);

            // Every clip is stopped, so no audio keeps playing for a target that has left the
            // screen.
            thisAudio.Stop();
            isAudio.Stop();
            myAudio.Stop();
            Obj4Audio.Stop();
            AllAudio.Stop();

            GameObject canvasObject = GameObject.Find("Canvas");
            canvasObject.transform.Find("MSG").gameObject.SetActive(true);
        }

    }

    //마커가 인식되면, 주어진 컴포넌트 화면에 표시
    private void OnTrackingFound()
    {
        // Passing true also collects renderers and colliders on inactive children, while terrains
        // and canvases come only from active objects; components on this object itself are
        // included.
        Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
        Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);
        Terrain[] terrainComponents = GetComponentsInChildren<Terrain>();
        Canvas[] canvasComponents = GetComponentsInChildren<Canvas>();

        foreach (var component in rendererComponents)
            component.enabled = true;

        foreach (var component in colliderComponents)
            component.enabled = true;

        foreach (var component in terrainComponents)
            component.enabled = true;

        foreach (var component in canvasComponents)
            component.enabled = true;

        Debug.Log("Trackable " + mTracker.TrackableName + " found");
    }

    //마커 인식 놓치게 되면, 사라짐
    private void OnTrackingLost()
    {
        // Collected with the same rules as in OnTrackingFound, so the two methods toggle the same
        // set of components.
        Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
        Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);
        Terrain[] terrainComponents = GetComponentsInChildren<Terrain>();
        Canvas[] canvasComponents = GetComponentsInChildren<Canvas>();

        // Disable rendering:
        foreach (var component in rendererComponents)
            component.enabled = false;

        // Disable colliding:
        foreach (var component in colliderComponents)
            component.enabled = false;

        foreach (var component in terrainComponents)
            component.enabled = false;

        foreach (var component in canvasComponents)
            component.enabled = false;

        Debug.Log("Trackable " + mTracker.TrackableName + " lost");
    }

    //Baloon 버튼 클릭 시, 오디오 재생
    public void thisButton()
    {
        // Each button method plays its own clip and stops the other four, so after a press at most
        // one of these five sources is playing.
        thisAudio.Play();
        isAudio.Stop();
        myAudio.Stop();
        Obj4Audio.Stop();
        AllAudio.Stop();
    }



    public void issButton()
    {
        thisAudio.Stop();
        isAudio.Play();
        myAudio.Stop();
        Obj4Audio.Stop();
        AllAudio.Stop();
    }

    public void myButton()
    {
        thisAudio.Stop();
        isAudio.Stop();
        myAudio.Play();
        Obj4Audio.Stop();
        AllAudio.Stop();
    }

    public void objectButton()
    {
        thisAudio.Stop();
        isAudio.Stop();
        myAudio.Stop();
        Obj4Audio.Play();
        AllAudio.Stop();
    }
 }
