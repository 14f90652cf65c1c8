/*
 * Drives one Vuforia image target: when the target is found it shows and animates a 3D model,
 * hides the models of other tagged targets, and counts the detection; when the target is lost it
 * hides the target's child components and, if the target was seen before, places the model in
 * front of the camera. OnTrackableStateChanged is registered in Start and is the entry point,
 * handing the component toggling to OnTrackingFound and OnTrackingLost. OnGUI draws texture
 * buttons that play pronunciation clips and step the model's scale. Two flags set by the tracking
 * handler decide which of its two identical button blocks draw. Three counter methods keep
 * per-target tallies keyed by the trackable's name, such as "eye" or "knee", and Update copies the
 * language dropdown into PlayerPrefs every frame.
 */
using UnityEngine;
using Vuforia;
using ZXing.QrCode;
using System.IO;
using UnityEngine.UI;

/// <summary>
/// Sits on the GameObject of a Vuforia image target and registers itself as that target's event
/// handler in Start. The tag loop in OnTrackableStateChanged expects other objects that carry this
/// same component, so that detecting one target hides the models of the rest. Every counter and
/// flag belongs to one instance and lives only in memory.
/// </summary>
public class fourScript : MonoBehaviour, ITrackableEventHandler
{

    /// <summary>
    /// The model shown for this target. Its scale and pose are read in Start and written back on
    /// every detection. The arrow keys in OnGUI change its scale. Its Animation component must hold
    /// a clip named exactly like the trackable.
    /// </summary>
    public GameObject Obj1;

    /// <summary>
    /// Drawn as buttons with a transparent background in OnGUI: word1 to word4 along the bottom
    /// row, and lang and secondlang stacked at the right edge above that row.
    /// </summary>
    public Texture2D word1; public Texture2D word2; public Texture2D word3; public Texture2D word4; public Texture2D lang; public Texture2D secondlang;
    /// <summary>
    /// Played on each found status and by the lang button; stopped when tracking is lost.
    /// </summary>
    public AudioSource allobj1soundInd;
    /// <summary>
    /// Each clip belongs to the bottom-row button with the same number.
    /// </summary>
    public AudioSource wordsound1US; public AudioSource wordsound2US; public AudioSource wordsound3US; public AudioSource wordsound4US;
    /// <summary>
    /// The secondlang button plays one of these three, chosen by the dropdown index: 0 plays
    /// allobj1soundTelugu, 1 plays allobj1Hindi and 2 plays allobj1US. Any other index plays
    /// nothing.
    /// </summary>
    public AudioSource allobj1soundTelugu; public AudioSource allobj1Hindi; public AudioSource allobj1US;
    /// <summary>
    /// Button sizes in pixels, recomputed every frame in Update from the current screen size, so
    /// the layout follows resolution or orientation changes.
    /// </summary>
    public float spellphowidth; public float spellphoheight;
    public float buttonwidth; public float buttonheight;
    /// <summary>
    /// Its value is restored from the PlayerPrefs key "selectedvalue" in Start and written back
    /// every frame in Update.
    /// </summary>
    public Dropdown dropdownindex;

    /// <summary>
    /// The TrackableBehaviour on this GameObject. Its TrackableName picks the animation clip, the
    /// screenshot name and the counter to raise.
    /// </summary>
    private TrackableBehaviour mTracker;

    private bool mObj1button, mObj2button;

    /// <summary>
    /// mGUIbutton1 is raised while the target is tracked. mGUIbutton is raised after a loss that
    /// follows a detection, and by EnableGUI. Each flag turns on one of the two identical button
    /// blocks in OnGUI. Other tagged instances clear mGUIbutton here when their own target is
    /// detected.
    /// </summary>
    public bool mGUIbutton, mGUIbutton1;

    /// <summary>
    /// Set on detection and never cleared in this class. From then on, every loss takes the branch
    /// that places the model in front of the camera.
    /// </summary>
    public bool gotpos = false;

    private int Screen_Shot_Count = 0;

    /// <summary>
    /// The step added to or subtracted from each scale axis per arrow-key press: with 0.01 and a
    /// starting scale of 1, three Up presses give 1.03. dropdownvalue is the dropdown index, cached
    /// in Update for OnGUI to read.
    /// </summary>
    public float scaling = 0.01f; private int dropdownvalue;
    /// <summary>
    /// The local scale read in Start. Each detection writes it back, which discards any arrow-key
    /// scaling made earlier.
    /// </summary>
    public Vector3 Objscale;

    bool Shot_Taken = false;
    /// <summary>
    /// folder is created in Start if absent. The screenshot name is built for each capture in
    /// Screenshot.
    /// </summary>
    string Screen_Shot_File_Name; string folder;
    private string savedvalue;

    /// <summary>
    /// Number of detections of each target, raised by cardcounter from the trackable name. Because
    /// these fields are public they are serialized, so a start value set in the Inspector is where
    /// counting begins.
    /// </summary>
    public int Card_Head_Count;
    public int Card_Forehead_Count;
    public int Card_Eye_Count;
    public int Card_EyeBrow_Count;
    public int Card_Ear_Count;
    public int Card_Nose_Count;
    public int Card_Mouth_Count;
    public int Card_Teeth_Count;
    public int Card_Tongue_Count;
    public int Card_Cheek_Count;
    public int Card_Face_Count;
    public int Card_Chin_Count;
    public int Card_Throat_Count;
    public int Card_Neck_Count;
    public int Card_Shoulder_Count;
    public int Card_Arm_Count;
    public int Card_Elbow_Count;
    public int Card_Forearm_Count;
    public int Card_Hand_Count;
    public int Card_Finger_Count;
    public int Card_Chest_Count;
    public int Card_Stomach_Count;
    public int Card_Leg_Count;
    public int Card_Thigh_Count;
    public int Card_Knee_Count;
    public int Card_Foot_Count;
    public int Card_Toe_Count;
    public int Card_Hair_Count;
    public int Card_Waist_Count;
    public int Card_Back_Count;

    //-------------------LANGUAGE WISE-------------------------------------

    public int DefaultLang_Forehead_Count;
    /// <summary>
    /// Number of lang-button activations, by click or Return, for each target, raised by
    /// defaultlangcounter.
    /// </summary>
    public int DefaultLang_Eye_Count;
    public int DefaultLang_EyeBrow_Count;
    public int DefaultLang_Head_Count;
    public int DefaultLang_Ear_Count;
    public int DefaultLang_Nose_Count;
    public int DefaultLang_Mouth_Count;
    public int DefaultLang_Teeth_Count;
    public int DefaultLang_Tongue_Count;
    public int DefaultLang_Cheek_Count;
    public int DefaultLang_Face_Count;
    public int DefaultLang_Chin_Count;
    public int DefaultLang_Throat_Count;
    public int DefaultLang_Neck_Count;
    public int DefaultLang_Arm_Count;
    public int DefaultLang_Elbow_Count;
    public int DefaultLang_Shoulder_Count;
    public int DefaultLang_Forearm_Count;
    public int DefaultLang_Hand_Count;
    public int DefaultLang_Finger_Count;
    public int DefaultLang_Chest_Count;
    public int DefaultLang_Stomach_Count;
    public int DefaultLang_Leg_Count;
    public int DefaultLang_Thigh_Count;
    public int DefaultLang_Knee_Count;
    public int DefaultLang_Foot_Count;
    public int DefaultLang_Toe_Count;
    public int DefaultLang_Hair_Count;
    public int DefaultLang_Waist_Count;
    public int DefaultLang_Back_Count;

    //-----------------------------------------------------------------

    public int LocalLang_Forehead_Count;
    /// <summary>
    /// Number of secondlang-button activations for each target, raised by locallangcounter
    /// whichever of the three clips the dropdown selects.
    /// </summary>
    public int LocalLang_Eye_Count;
    public int LocalLang_EyeBrow_Count;
    public int LocalLang_Head_Count;
    public int LocalLang_Ear_Count;
    public int LocalLang_Nose_Count;
    public int LocalLang_Mouth_Count;
    public int LocalLang_Teeth_Count;
    public int LocalLang_Tongue_Count;
    public int LocalLang_Cheek_Count;
    public int LocalLang_Face_Count;
    public int LocalLang_Chin_Count;
    public int LocalLang_Throat_Count;
    public int LocalLang_Neck_Count;
    public int LocalLang_Arm_Count;
    public int LocalLang_Elbow_Count;
    public int LocalLang_Shoulder_Count;
    public int LocalLang_Forearm_Count;
    public int LocalLang_Hand_Count;
    public int LocalLang_Finger_Count;
    public int LocalLang_Chest_Count;
    public int LocalLang_Stomach_Count;
    public int LocalLang_Leg_Count;
    public int LocalLang_Thigh_Count;
    public int LocalLang_Knee_Count;
    public int LocalLang_Foot_Count;
    public int LocalLang_Toe_Count;
    public int LocalLang_Hair_Count;
    public int LocalLang_Waist_Count;
    public int LocalLang_Back_Count;

    //--------------
    public Vector3 ObjectScale;
    /// <summary>
    /// The pose of Obj1 read in Start and reapplied on every detection, so a model moved in front
    /// of the camera after a loss goes back to its place on the target.
    /// </summary>
    public Vector3 ObjectPosition;
    public float ObjectRotationX; public float ObjectRotationY; public float ObjectRotationZ;
    public float ObjectPositionX; public float ObjectPositionY; public float ObjectPositionZ;
    public float originScale;

    //OBJECT ARRAY----
    public GameObject[] fourscript;

    public GameObject[] threescript;
    public GameObject[] allscript;
    public GameObject[] fivescript;
    public GameObject[] sixscript;
    public GameObject[] twoscript;
    public string date; public string savetime; public string deviceid; public string device_name; public string device_OS; public string device_model;

    public float childrotx; public float childroty; public float childrotz;


    // Use this for initialization
    void Start()
    {
        // Must run before anything changes Obj1, because the scale read here is the one every
        // detection restores.
        Objscale = Obj1.transform.localScale;
        // With no TrackableBehaviour on this GameObject the handler is never registered, so
        // Vuforia never calls OnTrackableStateChanged.
        mTracker = GetComponent<TrackableBehaviour>();
        if (mTracker)
        {
            mTracker.RegisterTrackableEventHandler(this);
        }

        // CreateDirectory runs only when the folder is absent, so a restart leaves any files
        // already in it untouched.
        folder = "/mnt/sdcard/DCIM/ABCLearn/";
        if (!Directory.Exists(folder))
        {
            Directory.CreateDirectory(folder);
        }
        // GetInt returns 0 when the key has never been stored, so on first run the dropdown starts
        // at index 0, which OnGUI maps to the Telugu clip.
        dropdownindex.value = PlayerPrefs.GetInt("selectedvalue");


        // A value of 2 waits for every second vertical blank, so a 60 Hz display gets at most 30
        // frames per second.
        QualitySettings.vSyncCount = 2;


        // Read before any tracking event has run, so these are the scale, position and angles set
        // in the scene.
        originScale = Obj1.transform.localScale.x;
        ObjectScale = Obj1.transform.localScale;
        ObjectPosition = Obj1.transform.localPosition;
        ObjectRotationX = Obj1.transform.localEulerAngles.x; ObjectRotationY = Obj1.transform.localEulerAngles.y; ObjectRotationZ = Obj1.transform.localEulerAngles.z;

        // FindGameObjectsWithTag returns only active objects. A tagged target that becomes active
        // after this call is not in the list, so this target's detection will not hide it.
        fourscript = GameObject.FindGameObjectsWithTag("fourscript");
        childrotx = Obj1.transform.localEulerAngles.x; childroty = Obj1.transform.localEulerAngles.y; childrotz = Obj1.transform.localEulerAngles.z;
    }

    // Update is called once per frame
    void Update()
    {
        // Example at 1920 by 1080: spellphowidth is 364.8 pixels and spellphoheight is 172.8
        // pixels. buttonwidth and buttonheight are worked out the same way.
        spellphowidth = Screen.width * 0.19f;
        spellphoheight = Screen.height * 0.16f;
        buttonwidth = Screen.width * 0.16f;
        buttonheight = Screen.height * 0.16f;

        // Writing every frame keeps PlayerPrefs in step with the dropdown however it was changed,
        // so the choice survives a restart.
        dropdownvalue = dropdownindex.value;
        PlayerPrefs.SetInt("selectedvalue", dropdownvalue);

    }



    /// <summary>
    /// Vuforia calls this when the registered target's status changes. Any of the three found
    /// statuses takes the first branch, so each such call replays the intro clip and adds one to
    /// the target's counter. Every other status takes the lost branch.
    /// </summary>
    public void OnTrackableStateChanged(
         TrackableBehaviour.Status previousStatus,
         TrackableBehaviour.Status newStatus)
    {
        if (newStatus == TrackableBehaviour.Status.DETECTED ||
            newStatus == TrackableBehaviour.Status.TRACKED ||
            newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED)
        {

            // Raising mGUIbutton1 switches OnGUI to its tracked-target block.
            mGUIbutton1 = true;
            mObj1button = true;
            Obj1.transform.localScale = Objscale;
            // AudioSource.Play starts the clip from the beginning, so a change from one found
            // status to another restarts it.
            allobj1soundInd.Play();
            gotpos = true;
            OnTrackingFound();
            // Needs a scene object named "Canvas" with a child named "MSG". GameObject.Find
            // returns null when no such object exists, and the next line then throws.
            GameObject canvas = GameObject.Find("Canvas");

            canvas.transform.Find("MSG").gameObject.SetActive(false);

            cardcounter();
            // Every tagged object must carry a fourScript component. If this object is tagged too,
            // its own Obj1 is switched off here, which is why Obj1 is activated again after the
            // loop rather than before it.
            foreach (GameObject go in fourscript)

            {
                go.GetComponent<fourScript>().mGUIbutton = false;
                go.GetComponent<fourScript>().Obj1.SetActive(false);

            }


            gotpos = true;
            Obj1.SetActive(true);
            Obj1.transform.localScale = Objscale;
            // Puts back the pose read in Start, so the model sits on the target again even after
            // the lost branch moved it and turned it toward the camera.
            Obj1.transform.eulerAngles = new Vector3(ObjectRotationX, ObjectRotationY, ObjectRotationZ);
            Obj1.transform.localPosition = ObjectPosition;


            // The clip to play has the trackable's name: a target named "knee" plays the clip
            // "knee".
            Obj1.GetComponent<Animation>().enabled = true;
            string animationName = mTracker.TrackableName;
            Obj1.GetComponent<Animation>().Play(animationName);
        }
        else
        {


            // First disables the components under this target, then moves Obj1 if the target was
            // seen before, and finally stops every clip.
            OnTrackingLost();
            mObj1button = false; mObj2button = false;
            if (gotpos == true)
            {
                // foreach over a Transform visits direct children only, not deeper descendants.
                // Each child gets a world rotation of 180 degrees about Y.
                foreach (Transform child in Obj1.transform)
                {
                    child.transform.eulerAngles = new Vector3(0, 180, 0);

                }
                // Switches OnGUI from the tracked block to the after-loss block, so the buttons
                // stay on screen once the target has been seen.
                mGUIbutton = true; mGUIbutton1 = false;
                // Example: on a 1080 by 1920 screen the point is pixel (540, 960) at a depth of
                // nearClipPlane plus 20, which is 20.3 units with a 0.3 near plane. Screen.width /
                // 2 is integer division, so an odd width drops the half pixel.
                Obj1.transform.localPosition = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height / 2, Camera.main.nearClipPlane + 20));
                // Points the model's forward axis at the camera and passes the camera's up vector
                // as the up direction.
                Obj1.transform.LookAt(Camera.main.transform.position, Camera.main.transform.up);

            }
            else
            {
                // A loss before the first detection leaves no buttons on screen.
                mGUIbutton = false;
            }


            mObj2button = false;
            // Stops all eight clips, whichever one is playing, so no audio carries over to the
            // next target.
            allobj1soundInd.Stop();
            allobj1US.Stop(); wordsound1US.Stop(); wordsound2US.Stop(); wordsound3US.Stop(); wordsound4US.Stop();
            allobj1soundTelugu.Stop(); allobj1Hindi.Stop();
            // MSG is hidden in both branches.
            GameObject canvas = GameObject.Find("Canvas");
            canvas.transform.Find("MSG").gameObject.SetActive(false);


        }
    }
    /// <summary>
    /// GetComponentsInChildren with true also returns components on inactive children and on this
    /// GameObject itself. Only the enabled flags change, so the objects stay active and their
    /// scripts keep running.
    /// </summary>
    private void OnTrackingFound()
    {
        var rendererComponents = GetComponentsInChildren<Renderer>(true);
        var colliderComponents = GetComponentsInChildren<Collider>(true);
        var terrainComponents = GetComponentsInChildren<Terrain>(true);
        Canvas[] canvasComponents = this.GetComponentsInChildren<Canvas>(true);

        foreach (var component in terrainComponents)
            component.enabled = true;

        foreach (var component in canvasComponents)
            component.enabled = true;

        foreach (var component in rendererComponents)
            component.enabled = true;

        foreach (var component in colliderComponents)
            component.enabled = true;


        Debug.Log("Trackable " + mTracker.TrackableName + " found");
    }

    /// <summary>
    /// The reverse of OnTrackingFound: the same four component types and the same search, with
    /// enabled set to false. Obj1's own renderers are hidden here only if Obj1 sits under this
    /// GameObject.
    /// </summary>
    private void OnTrackingLost()
    {
        var rendererComponents = this.GetComponentsInChildren<Renderer>(true);
        var colliderComponents = this.GetComponentsInChildren<Collider>(true);
        var terrainComponents = this.GetComponentsInChildren<Terrain>(true);
        Canvas[] canvasComponents = this.GetComponentsInChildren<Canvas>(true);

        foreach (var component in terrainComponents)
            component.enabled = false;

        foreach (var component in canvasComponents)
            component.enabled = false;

        foreach (var component in rendererComponents)
            component.enabled = false;

        foreach (var component in colliderComponents)
            component.enabled = false;



        Debug.Log("Trackable " + mTracker.TrackableName + " lost");
    }
    /// <summary>
    /// Saves the current frame as a PNG named from the trackable and the local time, plays the clip
    /// on the object named "camsound", then schedules EnableGUI.
    /// </summary>
    void Screenshot()
    {

        Screen_Shot_Count++;
        // "HH" is the 24-hour clock, so captures at 09:15:00 and 21:15:00 on the same day get
        // different names.
        Screen_Shot_File_Name = "ABCLearn_" + mTracker.TrackableName + "_" + System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".png";
        // The name has a resolution of one second, so two captures within the same second produce
        // the same file name.
        Application.CaptureScreenshot(Screen_Shot_File_Name);
        // Needs a scene object named "camsound" with an AudioSource, or the next line throws.
        GameObject camsound = GameObject.Find("camsound");
        camsound.GetComponent<AudioSource>().Play();
        Shot_Taken = true;

        // The IsInvoking check keeps at most one call pending: several screenshots within half a
        // second schedule EnableGUI once, 0.5 s after the first.
        if (!IsInvoking("EnableGUI"))
            Invoke("EnableGUI", .5f);

    }
    /// <summary>
    /// Runs 0.5 s after a screenshot and raises mGUIbutton, so the after-loss button block in OnGUI
    /// draws from then on.
    /// </summary>
    void EnableGUI()
    {

        mGUIbutton = true;
        mObj1button = true;

    }

    /// <summary>
    /// IMGUI calls this several times per frame, once for each GUI event. GUI.Button draws during
    /// Repaint and returns true on the mouse-up that completes a click. The two blocks are the
    /// same, and the flags decide which of them draw. With both flags true the buttons are drawn
    /// twice, and a Return press is handled by each block.
    /// </summary>
    private void OnGUI()
    {

        if (mGUIbutton == true)
        {
            // A clear background tint leaves only the button's texture visible.
            GUI.backgroundColor = Color.clear;

            // && binds tighter than ||, so the test is (Return down during Repaint) or (button
            // clicked), and GUI.Button is not evaluated when the key half is true. Position at
            // 1920 by 1080: x = 1920 - 364.8 = 1555.2 and y = 1080 - 172.8 × 1.9 = 751.68, because
            // GUI y counts down from the top.
            if (Input.GetKeyDown(KeyCode.Return) && Event.current.type == EventType.Repaint || GUI.Button(new Rect(Screen.width - spellphowidth, Screen.height - (spellphoheight * 1.9f), spellphowidth, spellphoheight), lang))
            {

                // Input.GetKeyDown stays true for the whole frame, and OnGUI runs once for each
                // GUI event in that frame, so keys are taken in the Repaint event alone: a single
                // Return press runs this block, and the one below, once.
                defaultlangcounter();
                // Replays the intro clip and restarts the target's animation, the same pair that
                // detection starts.
                allobj1soundInd.Play();
                string animationName = mTracker.TrackableName;
                Obj1.GetComponent<Animation>().Play(animationName);



            }
            // Sits one button height above the lang button: at 1080 pixels high, y = 1080 - 172.8
            // × 2.9 = 578.88, so the gap between the tops of the two buttons is exactly
            // spellphoheight.
            if (Input.GetKeyDown(KeyCode.Return) && Event.current.type == EventType.Repaint || GUI.Button(new Rect(Screen.width - spellphowidth, Screen.height - (spellphoheight * 2.9f), spellphowidth, spellphoheight), secondlang))
            {
                locallangcounter();
                // The counter above is raised before this choice, so an index outside 0 to 2 still
                // counts even though no clip plays.
                if (dropdownvalue == 1)
                {
                    allobj1Hindi.Play();

                }
                else if (dropdownvalue == 0)
                {
                    allobj1soundTelugu.Play();


                }
                else if (dropdownvalue == 2)
                {
                    allobj1US.Play();


                }


            }

            // The four word buttons share the bottom row at y = Screen.height - spellphoheight,
            // with x stepping by one button width. At 1920 wide the factors 4.8, 3.8, 2.8 and 1.8
            // give 168.96, 533.76, 898.56 and 1263.36, so the buttons touch edge to edge and end
            // 0.8 widths, or 291.84 pixels, short of the right edge.
            if (GUI.Button(new Rect(Screen.width - spellphowidth * 4.8f, Screen.height - spellphoheight, spellphowidth, spellphoheight), word1))
            {
                wordsound1US.Play();
            }
            if (GUI.Button(new Rect(Screen.width - spellphowidth * 3.8f, Screen.height - spellphoheight, spellphowidth, spellphoheight), word2))
            {
                wordsound2US.Play();
            }
            if (GUI.Button(new Rect(Screen.width - spellphowidth * 2.8f, Screen.height - spellphoheight, spellphowidth, spellphoheight), word3))
            {
                wordsound3US.Play();
            }
            if (GUI.Button(new Rect(Screen.width - spellphowidth * 1.8f, Screen.height - spellphoheight, spellphowidth, spellphoheight), word4))
            {
                wordsound4US.Play();
            }

            // Each Up press adds scaling to all three axes and each Down press subtracts it. The
            // result is not clamped: from 1 with a step of 0.01, 100 Down presses reach 0 and
            // further presses go negative.
            if (Input.GetKeyDown(KeyCode.UpArrow) && Event.current.type == EventType.Repaint)
            {
                Obj1.transform.localScale = Obj1.transform.localScale + new Vector3(scaling, scaling, scaling);
            }
            if (Input.GetKeyDown(KeyCode.DownArrow) && Event.current.type == EventType.Repaint)
            {
                Obj1.transform.localScale = Obj1.transform.localScale + new Vector3(-scaling, -scaling, -scaling);
            }
        }
        // Drawn while the target is tracked. It is identical to the block above, so a change to
        // one button has to be made in both.
        if (mGUIbutton1 == true)
        {
            GUI.backgroundColor = Color.clear;

            // Same rectangle and key handling as the lang button in the block above.
            if (Input.GetKeyDown(KeyCode.Return) && Event.current.type == EventType.Repaint || GUI.Button(new Rect(Screen.width - spellphowidth, Screen.height - (spellphoheight * 1.9f), spellphowidth, spellphoheight), lang))
            {
                defaultlangcounter();
                allobj1soundInd.Play();
                string animationName = mTracker.TrackableName;
                Obj1.GetComponent<Animation>().Play(animationName);
            }
            if (Input.GetKeyDown(KeyCode.Return) && Event.current.type == EventType.Repaint || GUI.Button(new Rect(Screen.width - spellphowidth, Screen.height - (spellphoheight * 2.9f), spellphowidth, spellphoheight), secondlang))
            {
                locallangcounter();

                if (dropdownvalue == 1)
                {
                    allobj1Hindi.Play();

                }
                else if (dropdownvalue == 0)
                {
                    allobj1soundTelugu.Play();


                }
                else if (dropdownvalue == 2)
                {
                    allobj1US.Play();


                }

            }

            if (GUI.Button(new Rect(Screen.width - spellphowidth * 4.8f, Screen.height - spellphoheight, spellphowidth, spellphoheight), word1))
            {
                wordsound1US.Play();
            }
            if (GUI.Button(new Rect(Screen.width - spellphowidth * 3.8f, Screen.height - spellphoheight, spellphowidth, spellphoheight), word2))
            {
                wordsound2US.Play();
            }
            if (GUI.Button(new Rect(Screen.width - spellphowidth * 2.8f, Screen.height - spellphoheight, spellphowidth, spellphoheight), word3))
            {

                wordsound3US.Play();

            }
            if (GUI.Button(new Rect(Screen.width - spellphowidth * 1.8f, Screen.height - spellphoheight, spellphowidth, spellphoheight), word4))
            {
                wordsound4US.Play();
            }

            // Same unclamped step as in the block above; the next detection restores Objscale.
            if (Input.GetKeyDown(KeyCode.UpArrow) && Event.current.type == EventType.Repaint)
            {
                Obj1.transform.localScale = Obj1.transform.localScale + new Vector3(scaling, scaling, scaling);
            }
            if (Input.GetKeyDown(KeyCode.DownArrow) && Event.current.type == EventType.Repaint)
            {
                Obj1.transform.localScale = Obj1.transform.localScale + new Vector3(-scaling, -scaling, -scaling);
            }

        }


    }
    /// <summary>
    /// Raises the default-language counter that matches the trackable's name and logs the new
    /// total. The comparison is exact and case-sensitive, so a name that matches no branch changes
    /// nothing.
    /// </summary>
    public void defaultlangcounter()
    {
        if (mTracker.TrackableName == "forehead")
        {
            DefaultLang_Forehead_Count = DefaultLang_Forehead_Count + 1;
            Debug.Log("DefaultLang_Forehead_Count:" + DefaultLang_Forehead_Count);
        }
        else if (mTracker.TrackableName == "eye")
        {
            // Example: with counting started at 0, the third activation on the "eye" target logs
            // "DefaultLang_Eye_Count:3".
            DefaultLang_Eye_Count = DefaultLang_Eye_Count + 1;
            Debug.Log("DefaultLang_Eye_Count:" + DefaultLang_Eye_Count);
        }
        else if (mTracker.TrackableName == "eyebrows")
        {
            DefaultLang_EyeBrow_Count = DefaultLang_EyeBrow_Count + 1;
            Debug.Log("DefaultLang_EyeBrow_Count:" + DefaultLang_EyeBrow_Count);
        }
        else if (mTracker.TrackableName == "ear")
        {
            DefaultLang_Ear_Count = DefaultLang_Ear_Count + 1;
            Debug.Log("DefaultLang_Ear_Count:" + DefaultLang_Ear_Count);
        }
        else if (mTracker.TrackableName == "nose")
        {
            DefaultLang_Nose_Count = DefaultLang_Nose_Count + 1;
            Debug.Log("DefaultLang_Nose_Count:" + DefaultLang_Nose_Count);
        }

        else if (mTracker.TrackableName == "head")
        {
            DefaultLang_Head_Count = DefaultLang_Head_Count + 1;
            Debug.Log("DefaultLang_Head_Count:" + DefaultLang_Head_Count);
        }
        else if (mTracker.TrackableName == "mouth")
        {
            DefaultLang_Mouth_Count = DefaultLang_Mouth_Count + 1;
            Debug.Log("DefaultLang_Mouth_Count:" + DefaultLang_Mouth_Count);
        }
        else if (mTracker.TrackableName == "teeth")
        {
            DefaultLang_Teeth_Count = DefaultLang_Teeth_Count + 1;
            Debug.Log("DefaultLang_Teeth_Count:" + DefaultLang_Teeth_Count);
        }
        else if (mTracker.TrackableName == "tongue")
        {
            DefaultLang_Tongue_Count = DefaultLang_Tongue_Count + 1;
            Debug.Log("DefaultLang_Tongue_Count:" + DefaultLang_Tongue_Count);
        }
        else if (mTracker.TrackableName == "cheek")
        {
            DefaultLang_Cheek_Count = DefaultLang_Cheek_Count + 1;
            Debug.Log("DefaultLang_Cheek_Count:" + DefaultLang_Cheek_Count);
        }
        else if (mTracker.TrackableName == "face")
        {
            DefaultLang_Face_Count = DefaultLang_Face_Count + 1;
            Debug.Log("DefaultLang_Face_Count:" + DefaultLang_Face_Count);
        }
        else if (mTracker.TrackableName == "chin")
        {
            DefaultLang_Chin_Count = DefaultLang_Chin_Count + 1;
            Debug.Log("DefaultLang_Chin_Count:" + DefaultLang_Chin_Count);
        }
        else if (mTracker.TrackableName == "throat")
        {
            DefaultLang_Throat_Count = DefaultLang_Throat_Count + 1;
            Debug.Log("DefaultLang_Throat_Count:" + DefaultLang_Throat_Count);
        }

        else if (mTracker.TrackableName == "neck")
        {
            DefaultLang_Neck_Count = DefaultLang_Neck_Count + 1;
            Debug.Log("DefaultLang_Neck_Count:" + DefaultLang_Neck_Count);
        }

        else if (mTracker.TrackableName == "arm")
        {
            DefaultLang_Arm_Count = DefaultLang_Arm_Count + 1;
            Debug.Log("DefaultLang_Arm_Count:" + DefaultLang_Arm_Count);
        }
        else if (mTracker.TrackableName == "elbow")
        {
            DefaultLang_Elbow_Count = DefaultLang_Elbow_Count + 1;
            Debug.Log("DefaultLang_Elbow_Count:" + DefaultLang_Elbow_Count);
        }
        else if (mTracker.TrackableName == "shoulder")
        {
            DefaultLang_Shoulder_Count = DefaultLang_Shoulder_Count + 1;
            Debug.Log("DefaultLang_Shoulder_Count:" + DefaultLang_Shoulder_Count);
        }
        else if (mTracker.TrackableName == "forearm")
        {
            DefaultLang_Forearm_Count = DefaultLang_Forearm_Count + 1;
            Debug.Log("DefaultLang_Forearm_Count:" + DefaultLang_Forearm_Count);
        }
        else if (mTracker.TrackableName == "hand")
        {
            DefaultLang_Hand_Count = DefaultLang_Hand_Count + 1;
            Debug.Log("DefaultLang_Hand_Count:" + DefaultLang_Hand_Count);
        }
        else if (mTracker.TrackableName == "fingers")
        {
            // Some keys are plural while the field name is singular: "fingers" raises the Finger
            // count, and "legs", "thighs" and "eyebrows" work the same way.
            DefaultLang_Finger_Count = DefaultLang_Finger_Count + 1;
            Debug.Log("DefaultLang_Finger_Count:" + DefaultLang_Finger_Count);
        }
        else if (mTracker.TrackableName == "chest")
        {
            DefaultLang_Chest_Count = DefaultLang_Chest_Count + 1;
            Debug.Log("DefaultLang_Chest_Count:" + DefaultLang_Chest_Count);
        }
        else if (mTracker.TrackableName == "stomach")
        {
            DefaultLang_Stomach_Count = DefaultLang_Stomach_Count + 1;
            Debug.Log("DefaultLang_Stomach_Count:" + DefaultLang_Stomach_Count);
        }
        else if (mTracker.TrackableName == "legs")
        {
            DefaultLang_Leg_Count = DefaultLang_Leg_Count + 1;
            Debug.Log("DefaultLang_Leg_Count:" + DefaultLang_Leg_Count);
        }
        else if (mTracker.TrackableName == "thighs")
        {
            DefaultLang_Thigh_Count = DefaultLang_Thigh_Count + 1;
            Debug.Log("DefaultLang_Thigh_Count:" + DefaultLang_Thigh_Count);
        }
        else if (mTracker.TrackableName == "knee")
        {
            DefaultLang_Knee_Count = DefaultLang_Knee_Count + 1;
            Debug.Log("DefaultLang_Knee_Count:" + DefaultLang_Knee_Count);
        }
        else if (mTracker.TrackableName == "foot")
        {
            DefaultLang_Foot_Count = DefaultLang_Foot_Count + 1;
            Debug.Log("DefaultLang_Foot_Count:" + DefaultLang_Foot_Count);
        }
        else if (mTracker.TrackableName == "toe")
        {
            DefaultLang_Toe_Count = DefaultLang_Toe_Count + 1;
            Debug.Log("DefaultLang_Toe_Count:" + DefaultLang_Toe_Count);
        }
        else if (mTracker.TrackableName == "hair")
        {
            DefaultLang_Hair_Count = DefaultLang_Hair_Count + 1;
            Debug.Log("DefaultLang_Hair_Count:" + DefaultLang_Hair_Count);
        }
        else if (mTracker.TrackableName == "waist")
        {
            DefaultLang_Waist_Count = DefaultLang_Waist_Count + 1;
            Debug.Log("DefaultLang_Waist_Count:" + DefaultLang_Waist_Count);
        }
        else if (mTracker.TrackableName == "back")
        {
            DefaultLang_Back_Count = DefaultLang_Back_Count + 1;
            Debug.Log("DefaultLang_Back_Count:" + DefaultLang_Back_Count);
        }
    }

    /// <summary>
    /// Uses the same name-to-field mapping as defaultlangcounter, applied to the LocalLang
    /// counters. It counts the secondlang activation whether or not the dropdown index picks a
    /// clip.
    /// </summary>
    public void locallangcounter()
    {
        if (mTracker.TrackableName == "forehead")
        {
            LocalLang_Forehead_Count = LocalLang_Forehead_Count + 1;
            Debug.Log("LocalLang_Forehead_Count:" + LocalLang_Forehead_Count);
        }
        else if (mTracker.TrackableName == "eye")
        {
            LocalLang_Eye_Count = LocalLang_Eye_Count + 1;
            Debug.Log("LocalLang_Eye_Count:" + LocalLang_Eye_Count);
        }
        else if (mTracker.TrackableName == "eyebrows")
        {
            LocalLang_EyeBrow_Count = LocalLang_EyeBrow_Count + 1;
            Debug.Log("LocalLang_EyeBrow_Count:" + LocalLang_EyeBrow_Count);
        }
        else if (mTracker.TrackableName == "ear")
        {
            LocalLang_Ear_Count = LocalLang_Ear_Count + 1;
            Debug.Log("LocalLang_Ear_Count:" + LocalLang_Ear_Count);
        }
        else if (mTracker.TrackableName == "nose")
        {
            LocalLang_Nose_Count = LocalLang_Nose_Count + 1;
            Debug.Log("LocalLang_Nose_Count:" + LocalLang_Nose_Count);
        }

        else if (mTracker.TrackableName == "head")
        {
            LocalLang_Head_Count = LocalLang_Head_Count + 1;
            Debug.Log("LocalLang_Head_Count:" + LocalLang_Head_Count);
        }
        else if (mTracker.TrackableName == "mouth")
        {
            LocalLang_Mouth_Count = LocalLang_Mouth_Count + 1;
            Debug.Log("LocalLang_Mouth_Count:" + LocalLang_Mouth_Count);
        }
        else if (mTracker.TrackableName == "teeth")
        {
            LocalLang_Teeth_Count = LocalLang_Teeth_Count + 1;
            Debug.Log("LocalLang_Teeth_Count:" + LocalLang_Teeth_Count);
        }
        else if (mTracker.TrackableName == "tongue")
        {
            LocalLang_Tongue_Count = LocalLang_Tongue_Count + 1;
            Debug.Log("LocalLang_Tongue_Count:" + LocalLang_Tongue_Count);
        }
        else if (mTracker.TrackableName == "cheek")
        {
            LocalLang_Cheek_Count = LocalLang_Cheek_Count + 1;
            Debug.Log("LocalLang_Cheek_Count:" + LocalLang_Cheek_Count);
        }
        else if (mTracker.TrackableName == "face")
        {
            LocalLang_Face_Count = LocalLang_Face_Count + 1;
            Debug.Log("LocalLang_Face_Count:" + LocalLang_Face_Count);
        }
        else if (mTracker.TrackableName == "chin")
        {
            LocalLang_Chin_Count = LocalLang_Chin_Count + 1;
            Debug.Log("LocalLang_Chin_Count:" + LocalLang_Chin_Count);
        }
        else if (mTracker.TrackableName == "throat")
        {
            LocalLang_Throat_Count = LocalLang_Throat_Count + 1;
            Debug.Log("LocalLang_Throat_Count:" + LocalLang_Throat_Count);
        }

        else if (mTracker.TrackableName == "neck")
        {
            LocalLang_Neck_Count = LocalLang_Neck_Count + 1;
            Debug.Log("LocalLang_Neck_Count:" + LocalLang_Neck_Count);
        }

        else if (mTracker.TrackableName == "arm")
        {
            LocalLang_Arm_Count = LocalLang_Arm_Count + 1;
            Debug.Log("LocalLang_Arm_Count:" + LocalLang_Arm_Count);
        }
        else if (mTracker.TrackableName == "elbow")
        {
            LocalLang_Elbow_Count = LocalLang_Elbow_Count + 1;
            Debug.Log("LocalLang_Elbow_Count:" + LocalLang_Elbow_Count);
        }
        else if (mTracker.TrackableName == "shoulder")
        {
            LocalLang_Shoulder_Count = LocalLang_Shoulder_Count + 1;
            Debug.Log("LocalLang_Shoulder_Count:" + LocalLang_Shoulder_Count);
        }
        else if (mTracker.TrackableName == "forearm")
        {
            LocalLang_Forearm_Count = LocalLang_Forearm_Count + 1;
            Debug.Log("LocalLang_Forearm_Count:" + LocalLang_Forearm_Count);
        }
        else if (mTracker.TrackableName == "hand")
        {
            LocalLang_Hand_Count = LocalLang_Hand_Count + 1;
            Debug.Log("LocalLang_Hand_Count:" + LocalLang_Hand_Count);
        }
        else if (mTracker.TrackableName == "fingers")
        {
            LocalLang_Finger_Count = LocalLang_Finger_Count + 1;
            Debug.Log("LocalLang_Finger_Count:" + LocalLang_Finger_Count);
        }
        else if (mTracker.TrackableName == "chest")
        {
            LocalLang_Chest_Count = LocalLang_Chest_Count + 1;
            Debug.Log("LocalLang_Chest_Count:" + LocalLang_Chest_Count);
        }
        else if (mTracker.TrackableName == "stomach")
        {
            LocalLang_Stomach_Count = LocalLang_Stomach_Count + 1;
            Debug.Log("LocalLang_Stomach_Count:" + LocalLang_Stomach_Count);
        }
        else if (mTracker.TrackableName == "legs")
        {
            // Matches only the plural "legs"; a trackable named "leg" falls through every branch.
            LocalLang_Leg_Count = LocalLang_Leg_Count + 1;
            Debug.Log("LocalLang_Leg_Count:" + LocalLang_Leg_Count);
        }
        else if (mTracker.TrackableName == "thighs")
        {
            LocalLang_Thigh_Count = LocalLang_Thigh_Count + 1;
            Debug.Log("LocalLang_Thigh_Count:" + LocalLang_Thigh_Count);
        }
        else if (mTracker.TrackableName == "knee")
        {
            LocalLang_Knee_Count = LocalLang_Knee_Count + 1;
            Debug.Log("LocalLang_Knee_Count:" + LocalLang_Knee_Count);
        }
        else if (mTracker.TrackableName == "foot")
        {
            LocalLang_Foot_Count = LocalLang_Foot_Count + 1;
            Debug.Log("LocalLang_Foot_Count:" + LocalLang_Foot_Count);
        }
        else if (mTracker.TrackableName == "toe")
        {
            LocalLang_Toe_Count = LocalLang_Toe_Count + 1;
            Debug.Log("LocalLang_Toe_Count:" + LocalLang_Toe_Count);
        }
        else if (mTracker.TrackableName == "hair")
        {
            LocalLang_Hair_Count = LocalLang_Hair_Count + 1;
            Debug.Log("LocalLang_Hair_Count:" + LocalLang_Hair_Count);
        }
        else if (mTracker.TrackableName == "waist")
        {
            LocalLang_Waist_Count = LocalLang_Waist_Count + 1;
            Debug.Log("LocalLang_Waist_Count:" + LocalLang_Waist_Count);
        }
        else if (mTracker.TrackableName == "back")
        {
            LocalLang_Back_Count = LocalLang_Back_Count + 1;
            Debug.Log("LocalLang_Back_Count:" + LocalLang_Back_Count);
        }
    }
    /// <summary>
    /// Uses the same mapping again for the Card counters. It is called on every found status, so a
    /// change from one found status to another, such as TRACKED to EXTENDED_TRACKED, adds one more.
    /// </summary>
    public void cardcounter()
    {
        if (mTracker.TrackableName == "forehead")
        {
            Card_Forehead_Count = Card_Forehead_Count + 1;
            Debug.Log("Card_Forehead_Count:" + Card_Forehead_Count);
        }
        else if (mTracker.TrackableName == "eye")
        {
            Card_Eye_Count = Card_Eye_Count + 1;
            Debug.Log("Card_Eye_Count:" + Card_Eye_Count);
        }
        else if (mTracker.TrackableName == "eyebrows")
        {
            Card_EyeBrow_Count = Card_EyeBrow_Count + 1;
            Debug.Log("Card_EyeBrow_Count:" + Card_EyeBrow_Count);
        }
        else if (mTracker.TrackableName == "ear")
        {
            Card_Ear_Count = Card_Ear_Count + 1;
            Debug.Log("Card_Ear_Count:" + Card_Ear_Count);
        }
        else if (mTracker.TrackableName == "nose")
        {
            Card_Nose_Count = Card_Nose_Count + 1;
            Debug.Log("Card_Nose_Count:" + Card_Nose_Count);
        }

        else if (mTracker.TrackableName == "head")
        {
            Card_Head_Count = Card_Head_Count + 1;
            Debug.Log("Card_Head_Count:" + Card_Head_Count);
        }
        else if (mTracker.TrackableName == "mouth")
        {
            Card_Mouth_Count = Card_Mouth_Count + 1;
            Debug.Log("Card_Mouth_Count:" + Card_Mouth_Count);
        }
        else if (mTracker.TrackableName == "teeth")
        {
            Card_Teeth_Count = Card_Teeth_Count + 1;
            Debug.Log("Card_Teeth_Count:" + Card_Teeth_Count);
        }
        else if (mTracker.TrackableName == "tongue")
        {
            Card_Tongue_Count = Card_Tongue_Count + 1;
            Debug.Log("Card_Tongue_Count:" + Card_Tongue_Count);
        }
        else if (mTracker.TrackableName == "cheek")
        {
            Card_Cheek_Count = Card_Cheek_Count + 1;
            Debug.Log("Card_Cheek_Count:" + Card_Cheek_Count);
        }
        else if (mTracker.TrackableName == "face")
        {
            Card_Face_Count = Card_Face_Count + 1;
            Debug.Log("Card_Face_Count:" + Card_Face_Count);
        }
        else if (mTracker.TrackableName == "chin")
        {
            Card_Chin_Count = Card_Chin_Count + 1;
            Debug.Log("Card_Chin_Count:" + Card_Chin_Count);
        }
        else if (mTracker.TrackableName == "throat")
        {
            Card_Throat_Count = Card_Throat_Count + 1;
            Debug.Log("Card_Throat_Count:" + Card_Throat_Count);
        }

        else if (mTracker.TrackableName == "neck")
        {
            Card_Neck_Count = Card_Neck_Count + 1;
            Debug.Log("Card_Neck_Count:" + Card_Neck_Count);
        }

        else if (mTracker.TrackableName == "arm")
        {
            Card_Arm_Count = Card_Arm_Count + 1;
            Debug.Log("Card_Arm_Count:" + Card_Arm_Count);
        }
        else if (mTracker.TrackableName == "elbow")
        {
            Card_Elbow_Count = Card_Elbow_Count + 1;
            Debug.Log("Card_Elbow_Count:" + Card_Elbow_Count);
        }
        else if (mTracker.TrackableName == "shoulder")
        {
            Card_Shoulder_Count = Card_Shoulder_Count + 1;
            Debug.Log("Card_Shoulder_Count:" + Card_Shoulder_Count);
        }
        else if (mTracker.TrackableName == "forearm")
        {
            Card_Forearm_Count = Card_Forearm_Count + 1;
            Debug.Log("Card_Forearm_Count:" + Card_Forearm_Count);
        }
        else if (mTracker.TrackableName == "hand")
        {
            Card_Hand_Count = Card_Hand_Count + 1;
            Debug.Log("Card_Hand_Count:" + Card_Hand_Count);
        }
        else if (mTracker.TrackableName == "fingers")
        {
            // As in the other two counters, "fingers" maps to the singular Card_Finger_Count
            // field.
            Card_Finger_Count = Card_Finger_Count + 1;
            Debug.Log("Card_Finger_Count:" + Card_Finger_Count);
        }
        else if (mTracker.TrackableName == "chest")
        {
            Card_Chest_Count = Card_Chest_Count + 1;
            Debug.Log("Card_Chest_Count:" + Card_Chest_Count);
        }
        else if (mTracker.TrackableName == "stomach")
        {
            Card_Stomach_Count = Card_Stomach_Count + 1;
            Debug.Log("Card_Stomach_Count:" + Card_Stomach_Count);
        }
        else if (mTracker.TrackableName == "legs")
        {
            Card_Leg_Count = Card_Leg_Count + 1;
            Debug.Log("Card_Leg_Count:" + Card_Leg_Count);
        }
        else if (mTracker.TrackableName == "thighs")
        {
            Card_Thigh_Count = Card_Thigh_Count + 1;
            Debug.Log("Card_Thigh_Count:" + Card_Thigh_Count);
        }
        else if (mTracker.TrackableName == "knee")
        {
            Card_Knee_Count = Card_Knee_Count + 1;
            Debug.Log("Card_Knee_Count:" + Card_Knee_Count);
        }
        else if (mTracker.TrackableName == "foot")
        {
            Card_Foot_Count = Card_Foot_Count + 1;
            Debug.Log("Card_Foot_Count:" + Card_Foot_Count);
        }
        else if (mTracker.TrackableName == "toe")
        {
            Card_Toe_Count = Card_Toe_Count + 1;
            Debug.Log("Card_Toe_Count:" + Card_Toe_Count);
        }
        else if (mTracker.TrackableName == "hair")
        {
            Card_Hair_Count = Card_Hair_Count + 1;
            Debug.Log("Card_Hair_Count:" + Card_Hair_Count);
        }
        else if (mTracker.TrackableName == "waist")
        {
            Card_Waist_Count = Card_Waist_Count + 1;
            Debug.Log("Card_Waist_Count:" + Card_Waist_Count);
        }
        else if (mTracker.TrackableName == "back")
        {
            Card_Back_Count = Card_Back_Count + 1;
            Debug.Log("Card_Back_Count:" + Card_Back_Count);
        }
    }

}
