/*
 * Drives one augmented-reality image card. When the Vuforia tracker reports the card found, it
 * shows the card's child content, restores two models to the poses saved at startup, starts
 * English narration and counts the view. When the card is lost, it hides that content, stops every
 * clip and shows a prompt. While the card is tracked, OnGUI draws a snapshot button, two narration
 * buttons and three word buttons; their audio depends on the dropdown value, which Update copies
 * into dropdownvalue and PlayerPrefs every frame. A snapshot hides the buttons, captures the
 * screen half a second later and shows them again after another half second, after which OnGUI
 * moves the image into a gallery folder.
 */
using UnityEngine;
using Vuforia;
using System;
using System.IO;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Must sit on the same GameObject as a TrackableBehaviour. Start registers with it, and every
/// handler, counter and the screenshot name read mTracker.TrackableName without a null check.
/// </summary>
public class ThreeScript: MonoBehaviour, ITrackableEventHandler
{
    /// <summary>
    /// Model whose local scale the keypad plus and minus keys change. Each found event puts its
    /// scale back to the value Start saved in Objscale, and for the FireMan card its Animation is
    /// stopped.
    /// </summary>
    public GameObject Obj1;
    /// <summary>
    /// Main animated model. Start saves its scale, position and rotation, and each found event
    /// restores them and plays or stops its "Take 001" clip.
    /// </summary>
    public GameObject Object;
    /// <summary>
    /// Button textures drawn by OnGUI: Snap for the capture button, word1 to word3 for the three
    /// word buttons, and lang and secondlang for the two narration buttons.
    /// </summary>
    public Texture2D Snap;
    public Texture2D word1;
    public Texture2D word2;
    public Texture2D word3;
    public Texture2D lang;
    public Texture2D secondlang;
    /// <summary>
    /// allobj1sound starts on a fresh detection and on the lang button. The Telugu, Hindi and US
    /// narration clips play from the secondlang button according to the dropdown value. The word
    /// clips come in pairs: the plain clip serves dropdown values 0 and 1, and the US clip serves
    /// 2. Tracking loss stops all ten.
    /// </summary>
    public AudioSource allobj1sound;
    public AudioSource wordsound1;
    public AudioSource wordsound2;
    public AudioSource wordsound3;
    public AudioSource allobj1soundUS;
    public AudioSource wordsound1US;
    public AudioSource wordsound2US;
    public AudioSource wordsound3US;
    public AudioSource allobj1soundTelugu;
    public AudioSource allobj1soundHindi;
    /// <summary>
    /// Sizes in pixels, recomputed from the screen size in every Update so the OnGUI layout follows
    /// resolution changes. Any values set in the Inspector are overwritten on the first frame.
    /// </summary>
    public float spellphowidth;
    public float spellphoheight;
    public float buttonwidth;
    public float buttonheight;
    /// <summary>
    /// Language selector. Start restores its value from PlayerPrefs and Update writes it back every
    /// frame. OnGUI reads the copy in dropdownvalue, where 0, 1 and 2 pick the Telugu, Hindi and US
    /// branches for the secondlang button.
    /// </summary>
    public Dropdown dropdownindex;
    /// <summary>
    /// Vuforia trackable on this object. Its TrackableName selects the FireMan animation case, the
    /// counter fields and part of the screenshot file name.
    /// </summary>
    private TrackableBehaviour mTracker;
    /// <summary>
    /// Gate for all of OnGUI. It is true while the card is tracked, false while a capture is
    /// pending, and set back to true by EnableGUI.
    /// </summary>
    private bool mGUIbutton = false;
    private bool mObj1button = false;
    private bool mObj2button = false;
    private int Screen_Shot_Count = 0;
    /// <summary>
    /// Copied from the dropdown in Update, so OnGUI acts on the selection as of the last Update.
    /// </summary>
    private int dropdownvalue = 0;
    /// <summary>
    /// Obj1's local scale as set up in the scene, saved by Start. Every found event reapplies it,
    /// which undoes any keypad scaling.
    /// </summary>
    public Vector3 Objscale;
    /// <summary>
    /// Set by Screenshot after the capture call and cleared only once OnGUI has moved the file.
    /// Until then OnGUI checks for the file on each call in which the buttons are drawn.
    /// </summary>
    private bool Shot_Taken = false;
    /// <summary>
    /// Name given to the pending capture. OnGUI reuses it both to find the file and to name the
    /// moved copy.
    /// </summary>
    private string Screen_Shot_File_Name;
    private string folder;
    private string savedvalue;
    /// <summary>
    /// Times each card was found, chosen by card name in cardcounter. Nothing in this class saves
    /// or resets these fields, so each run starts from their serialized values.
    /// </summary>
    public int Card_Doctor_Count;
    public int Card_Nurse_Count;
    public int Card_Lawyer_Count;
    public int Card_Teacher_Count;
    public int Card_FashionDesigner_Count;
    public int Card_Pilot_Count;
    public int Card_Singer_Count;
    public int Card_Judge_Count;
    public int Card_Engineer_Count;
    public int Card_Actor_Count;
    public int Card_Athlete_Count;
    public int Card_Astronaut_Count;
    public int Card_Archaeologist_Count;
    public int Card_Scientist_Count;
    public int Card_Police_Count;
    public int Card_NavyOfficer_Count;
    public int Card_NewsReader_Count;
    public int Card_PostMan_Count;
    public int Card_FireMan_Count;
    public int Card_Photographer_Count;
    public int Card_Painter_Count;
    public int Card_Farmer_Count;
    public int Card_Carpenter_Count;
    public int Card_Chef_Count;
    public int Card_VeternaryDoctor_Count;
    public int Card_FilmDirector_Count;
    public int Card_Businessman_Count;
    public int Card_ArmyOfficer_Count;
    public int Card_Electrician_Count;
    public int Card_Accountant_Count;
    /// <summary>
    /// Presses of the lang button for each card, incremented by defaultlangcounter.
    /// </summary>
    public int DefaultLang_Nurse_Count;
    public int DefaultLang_Lawyer_Count;
    public int DefaultLang_Teacher_Count;
    public int DefaultLang_Doctor_Count;
    public int DefaultLang_FashionDesigner_Count;
    public int DefaultLang_Pilot_Count;
    public int DefaultLang_Singer_Count;
    public int DefaultLang_Judge_Count;
    public int DefaultLang_Engineer_Count;
    public int DefaultLang_Actor_Count;
    public int DefaultLang_Athlete_Count;
    public int DefaultLang_Astronaut_Count;
    public int DefaultLang_Archaeologist_Count;
    public int DefaultLang_Scientist_Count;
    public int DefaultLang_NavyOfficer_Count;
    public int DefaultLang_NewsReader_Count;
    public int DefaultLang_Police_Count;
    public int DefaultLang_PostMan_Count;
    public int DefaultLang_FireMan_Count;
    public int DefaultLang_Photographer_Count;
    public int DefaultLang_Painter_Count;
    public int DefaultLang_Farmer_Count;
    public int DefaultLang_Carpenter_Count;
    public int DefaultLang_Chef_Count;
    public int DefaultLang_VeternaryDoctor_Count;
    public int DefaultLang_FilmDirector_Count;
    public int DefaultLang_Businessman_Count;
    public int DefaultLang_ArmyOfficer_Count;
    public int DefaultLang_Electrician_Count;
    public int DefaultLang_Accountant_Count;
    /// <summary>
    /// Presses of the secondlang button for each card, incremented by locallangcounter whatever
    /// language the dropdown selects.
    /// </summary>
    public int LocalLang_Nurse_Count;
    public int LocalLang_Lawyer_Count;
    public int LocalLang_Teacher_Count;
    public int LocalLang_Doctor_Count;
    public int LocalLang_FashionDesigner_Count;
    public int LocalLang_Pilot_Count;
    public int LocalLang_Singer_Count;
    public int LocalLang_Judge_Count;
    public int LocalLang_Engineer_Count;
    public int LocalLang_Actor_Count;
    public int LocalLang_Athlete_Count;
    public int LocalLang_Astronaut_Count;
    public int LocalLang_Archaeologist_Count;
    public int LocalLang_Scientist_Count;
    public int LocalLang_NavyOfficer_Count;
    public int LocalLang_NewsReader_Count;
    public int LocalLang_Police_Count;
    public int LocalLang_PostMan_Count;
    public int LocalLang_FireMan_Count;
    public int LocalLang_Photographer_Count;
    public int LocalLang_Painter_Count;
    public int LocalLang_Farmer_Count;
    public int LocalLang_Carpenter_Count;
    public int LocalLang_Chef_Count;
    public int LocalLang_VeternaryDoctor_Count;
    public int LocalLang_FilmDirector_Count;
    public int LocalLang_Businessman_Count;
    public int LocalLang_ArmyOfficer_Count;
    public int LocalLang_Electrician_Count;
    public int LocalLang_Accountant_Count;
    /// <summary>
    /// Object's starting transform, captured once in Start. Each found event writes it back, so the
    /// pose left by an earlier view does not carry into the next one.
    /// </summary>
    public Vector3 ObjectScale;
    public Vector3 ObjectPosition;
    public float ObjectRotationX;
    public float ObjectRotationY;
    public float ObjectRotationZ;
    public float ObjectPositionX;
    public float ObjectPositionY;
    public float ObjectPositionZ;
    /// <summary>
    /// Step added to or taken from each axis of Obj1's scale per keypad press. With 0.01, a scale
    /// of 1 becomes 1.01 after one plus press.
    /// </summary>
    public float scaling = 0.01f;
    public float originScale;
    /// <summary>
    /// Playback speed set on the "Take 001" state on each found event. A value of 1 is normal speed
    /// and 0 holds the clip still.
    /// </summary>
    public float objspeed;
    // Use this for initialization
    void Start ()
    {
        // This must be captured before any found event, because each found event restores Obj1 to
        // this scale.
        Objscale = Obj1.transform.localScale;
        // Registration happens only if the component exists. Without it no tracking callbacks
        // arrive, so the content is never shown or hidden by this script.
        mTracker = GetComponent<TrackableBehaviour> ();
        if (mTracker)
        mTracker.RegisterTrackableEventHandler (this);
        // Screenshots end up in this folder; OnGUI moves each capture into it.
        folder = "/mnt/sdcard/DCIM/ABCLearn/";
        // Creating the folder here lets the move in OnGUI write into it without checking again.
        // The path is on Android external storage.
        if (!Directory.Exists(folder))
        {        
            Directory.CreateDirectory(folder);
        }
        // PlayerPrefs.GetInt returns 0 when the key was never written, so a first run selects the
        // Telugu branch.
        dropdownindex.value = PlayerPrefs.GetInt("selectedvalue");
        // A vSyncCount of 2 waits for every second vertical blank, so a 60 Hz display runs at 30
        // frames per second.
        QualitySettings.vSyncCount = 2;
        originScale = Object.transform.localScale.x;
        // Object's scale, position and rotation are snapshotted once here. Later scene changes are
        // not saved, and every found event resets Object to these values.
        ObjectScale = Object.transform.localScale;
        ObjectPosition = Object.transform.localPosition;
        ObjectRotationX = Object.transform.localEulerAngles.x;
        ObjectRotationY = Object.transform.localEulerAngles.y;
        ObjectRotationZ = Object.transform.localEulerAngles.z;
    }
    void Update ()
    {
        // Example on a 1920 x 1080 screen: spellphowidth is 364.8, spellphoheight 172.8,
        // buttonwidth 307.2 and buttonheight 172.8.
        spellphowidth = Screen.width * 0.19f;
        spellphoheight = Screen.height * 0.16f;
        buttonwidth = Screen.width * 0.16f;
        buttonheight = Screen.height * 0.16f;
        dropdownvalue = dropdownindex.value;
        // Writing every frame keeps the stored choice current without a change listener. Start
        // reads it back on the next launch.
        PlayerPrefs.SetInt("selectedvalue", dropdownvalue);
    }
    // Implementation of the ITrackableEventHandler function called when the
// tracking state changes.
    public void OnTrackableStateChanged(
        TrackableBehaviour.Status previousStatus,
        TrackableBehaviour.Status newStatus)
    {
        // All three statuses count as "found". Every callback carrying one of them runs the whole
        // block, including cardcounter. A change between two of these statuses therefore counts as
        // another view.
        if (newStatus == TrackableBehaviour.Status.DETECTED ||
            newStatus == TrackableBehaviour.Status.TRACKED ||
            newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED)
        {
            // Setting mGUIbutton makes OnGUI draw the buttons from its next call onward.
            mGUIbutton = true;
            mObj1button = true;
            // Undoes keypad scaling left from the previous view.
            Obj1.transform.localScale = Objscale;
            // English narration starts automatically when the card comes into view, whatever
            // language is selected; a change between the three statuses does not restart it.
            if (previousStatus != TrackableBehaviour.Status.DETECTED &&
                previousStatus != TrackableBehaviour.Status.TRACKED &&
                previousStatus != TrackableBehaviour.Status.EXTENDED_TRACKED)
                allobj1sound.Play ();                
            OnTrackingFound ();
            cardcounter();
            // GameObject.Find returns only active objects, so the Canvas must stay active.
            // transform.Find also returns inactive children, which lets MSG be found again after
            // it was hidden.
            GameObject canvas  = GameObject.Find("Canvas");
            canvas.transform.Find("MSG").gameObject.SetActive(false);
            // The Animation component is re-enabled here because the lost branch disables it.
            Object.GetComponent<Animation>().enabled = true;
            Animation anim = Object.GetComponent<Animation>();
            string cardName = mTracker.TrackableName;
            // For FireMan both models are stopped. Every other card plays "Take 001" from Object's
            // Animation and leaves Obj1's animation as it is.
            if (cardName == "FireMan")
            {
                Object.GetComponent<Animation>().Stop();
                Obj1.GetComponent<Animation>().Stop();
            }
            else
            {
                Object.GetComponent<Animation>().Play("Take 001");
            }
            // The speed is set even when the clip was stopped, so it applies to the state the next
            // time it plays.
            anim["Take 001"].speed = objspeed;
            // The stored transform is written after Play, so the model starts the new view at its
            // scene pose.
            Object.transform.localScale = ObjectScale;
            Object.transform.localEulerAngles = new Vector3(ObjectRotationX,ObjectRotationY,ObjectRotationZ);
            Object.transform.localPosition = ObjectPosition;
        }
        else
        {
            // Child content is hidden first, then all button flags are cleared so OnGUI draws
            // nothing.
            OnTrackingLost ();
            mGUIbutton = false;
            mObj1button = false;
            mObj2button = false;
            // Every narration clip and every word clip in both language sets is stopped, so no
            // audio continues once the card leaves view.
            allobj1sound.Stop ();
            wordsound1.Stop ();
            wordsound2.Stop ();
            // Disabling the Animation component halts Object's clip while it is hidden. The found
            // branch enables it again before choosing Play or Stop.
            Object.GetComponent<Animation>().enabled = false;
            wordsound3.Stop ();          
            allobj1soundUS.Stop ();
            wordsound1US.Stop ();
            wordsound2US.Stop ();
            wordsound3US.Stop ();
            allobj1soundTelugu.Stop ();
            allobj1soundHindi.Stop ();
            // MSG is shown whenever the card is not found and is hidden again on the next found
            // event.
            GameObject canvas  = GameObject.Find("Canvas");
            canvas.transform.Find("MSG").gameObject.SetActive(true);
        }
    }
    private void OnTrackingFound ()
    {
        // Passing true includes inactive children, and the result also contains components on this
        // object itself. Only each component's enabled flag is set; GameObject active states are
        // left untouched.
        Renderer[] rendererComponents = GetComponentsInChildren<Renderer> (true);
        Collider[] colliderComponents = GetComponentsInChildren<Collider> (true);
        Terrain [] terrainComponents = GetComponentsInChildren<Terrain> (true);
        Canvas [] canvasComponents = GetComponentsInChildren<Canvas> (true);
        // Enable rendering:
        foreach (Terrain component in terrainComponents)
        {
            component.enabled = true;
        }
        foreach (Canvas component in canvasComponents)
        {
            component.enabled = true;
        }
        foreach (Renderer component in rendererComponents) {
            component.enabled = true;
        }
        // Enable colliders:
        foreach (Collider component in colliderComponents) {
            component.enabled = true;
        }
        Debug.Log ("Trackable " + mTracker.TrackableName + " found");
    }
    private void OnTrackingLost ()
    {
        // Mirror of OnTrackingFound over the same four component types. The children stay active,
        // so scripts on them keep running while the content is hidden.
        Renderer[] rendererComponents = GetComponentsInChildren<Renderer> (true);
        Collider[] colliderComponents = GetComponentsInChildren<Collider> (true);
        Terrain[] terrainComponents = GetComponentsInChildren<Terrain>(true);
        Canvas[] canvasComponents = GetComponentsInChildren<Canvas>(true);
        // Disable rendering:
        foreach (Terrain component in terrainComponents)
        {
            component.enabled = false;
        }
        foreach (Canvas component in canvasComponents)
        {
            component.enabled = false;
        }
        foreach (Renderer component in rendererComponents)
        {
            component.enabled = false;
        }
        // Disable colliders:
        foreach (Collider component in colliderComponents)
        {
            component.enabled = false;
        }
        Debug.Log ("Trackable " + mTracker.TrackableName + " lost");
    }   
    private void Screenshot ()
    {
        Screen_Shot_Count++;
        // The name combines the card name with a timestamp to the second. "HH" is the 24-hour
        // clock. Example: the Nurse card at 3:05:09 PM gives "ABCLearn_Nurse_" followed by the
        // date and "-15-05-09.png".
        Screen_Shot_File_Name = "ABCLearn_" + mTracker.TrackableName + "_" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".png";
        // Unity writes the capture at the end of the frame, not during this call. The file may
        // therefore not exist yet when Shot_Taken is set, and OnGUI's File.Exists check waits for
        // it.
        Application.CaptureScreenshot (Screen_Shot_File_Name);
        // Needs an active object named camsound with an AudioSource in the scene; the sound plays
        // at the moment of capture.
        GameObject camsound = GameObject.Find ("camsound");
        camsound.GetComponent<AudioSource> ().Play ();
        Shot_Taken = true;
        // The IsInvoking check keeps a second EnableGUI from being queued while one is already
        // pending.
        if (!IsInvoking("EnableGUI"))
            Invoke("EnableGUI", 0.5f);
    }
    /// <summary>
    /// Called by Invoke half a second after the capture. It turns the buttons back on, and since
    /// OnGUI's file move sits inside the same gate, that also lets the move run.
    /// </summary>
    private void EnableGUI ()
    {
        mGUIbutton = true;
    }

    /// <summary>
    /// Unity calls OnGUI for each GUI event, which can mean several calls in one frame. GUI.Button
    /// returns true only on the click event, and the key checks below are limited to the Repaint
    /// event so that one key press acts once.
    /// </summary>
    void OnGUI ()
    {
        if (mGUIbutton)
        {
            // Clear background so only the button textures show.
            GUI.backgroundColor = Color.clear;
            // Snap sits at the right edge, one button height plus 10 pixels from the top. On 1920
            // x 1080 its rectangle starts at x 1612.8, y 182.8 and measures 307.2 by 172.8.
            if (GUI.Button (new Rect (Screen.width- buttonwidth, buttonheight + 10, buttonwidth, buttonheight), Snap))
            {
                // The capture is delayed by half a second and mGUIbutton is cleared at once, so
                // OnGUI draws nothing and the buttons are absent from the image. Further clicks
                // cannot occur until EnableGUI runs.
                if (!IsInvoking("Screenshot"))
                    Invoke("Screenshot", 0.5f);

                mGUIbutton = false;
            }
            if (Shot_Taken)
            {
                // The code looks for the capture under Application.persistentDataPath and moves it
                // into folder under the same name. Shot_Taken stays true, so the check repeats on
                // later calls until the file appears.
                string capturedPath = System.IO.Path.Combine(Application.persistentDataPath, Screen_Shot_File_Name);
                string galleryPath = folder + Screen_Shot_File_Name;
                if (File.Exists(capturedPath))
                {
                    // File.Move keeps the name. The per-second timestamp gives captures taken in
                    // different seconds different destination names.
                    File.Move(capturedPath,galleryPath);
                    Shot_Taken = false;
                }
            }

            // The lang button sits at the right edge, 1.9 button heights above the bottom. On a
            // 1080-pixel-high screen its top is at 1080 - 1.9 x 172.8 = 751.68. The Return key
            // also enters this block on the Repaint event.
            if (Input.GetKeyDown(KeyCode.Return) && Event.current.type == EventType.Repaint || GUI.Button (new Rect (Screen.width -spellphowidth, Screen.height - spellphoheight * 1.9f, spellphowidth, spellphoheight), lang))
             {
                // The press is counted for the current card, then English narration plays and the
                // other three narration clips stop. Word clips are left playing.
                defaultlangcounter ();
                allobj1sound.Play ();   
                allobj1soundTelugu.Stop ();
                allobj1soundHindi.Stop ();
                allobj1soundUS.Stop ();
            }
            // secondlang sits one button height above lang, 2.9 heights from the bottom, which on
            // a 1080-pixel screen puts its top at 578.88.
            if (Input.GetKeyDown(KeyCode.Return) && Event.current.type == EventType.Repaint || GUI.Button (new Rect (Screen.width -spellphowidth, Screen.height - spellphoheight * 2.9f, spellphowidth, spellphoheight), secondlang))
            {
                // The press is counted before the language check, so it counts even when the
                // dropdown value matches none of the branches.
                locallangcounter ();
                // Value 0 plays Telugu, 1 plays Hindi and 2 plays US, and each branch stops the
                // other three narration clips. Any other value changes no audio.
                if (dropdownvalue == 0)
                {
                    allobj1soundTelugu.Play ();
                    allobj1sound.Stop ();
                    allobj1soundHindi.Stop ();
                    allobj1soundUS.Stop ();
                }
                else if (dropdownvalue == 1)
                {
                    allobj1soundHindi.Play ();
                    allobj1sound.Stop ();
                    allobj1soundTelugu.Stop ();
                    allobj1soundUS.Stop ();
                }
                else if (dropdownvalue == 2)
                {
                    allobj1soundHindi.Stop ();
                    allobj1sound.Stop ();
                    allobj1soundTelugu.Stop ();
                    allobj1soundUS.Play ();
                }
            }
            // The three word buttons share the bottom row with no gaps between them, their left
            // edges at the screen width minus 4.3, 3.3 and 2.3 button widths. On a 1920-wide
            // screen with a width of 364.8 that gives 351.36, 716.16 and 1080.96, and the last
            // button ends at 1445.76.
            if (GUI.Button (new Rect (Screen.width - spellphowidth*4.3f, Screen.height - spellphoheight, spellphowidth, spellphoheight), word1))
            {
                // Every narration clip and both variants of the other two words stop first, so
                // after the branch only this word's clip can be sounding.
                allobj1sound.Stop ();
                allobj1soundHindi.Stop ();
                allobj1soundTelugu.Stop ();
                allobj1soundUS.Stop ();
                wordsound2.Stop ();
                wordsound3.Stop ();
                wordsound2US.Stop ();
                wordsound3US.Stop ();
                // Values 0 and 1 both use the plain clip and 2 uses the US clip. With any other
                // value, neither variant of this word is started or stopped.
                if (dropdownvalue == 0)
                {
                    wordsound1.Play ();
                    wordsound1US.Stop ();
                }
                else if (dropdownvalue == 1)
                {
                    wordsound1.Play ();
                    wordsound1US.Stop ();
                }
                else if (dropdownvalue == 2)
                {
                    wordsound1.Stop ();
                    wordsound1US.Play ();
                }
            }
            // Same order as the first word button: stop everything else, then choose the plain or
            // US clip for the second word.
            if (GUI.Button (new Rect (Screen.width - spellphowidth*3.3f, Screen.height - spellphoheight, spellphowidth, spellphoheight), word2))
            {
                allobj1sound.Stop ();
                allobj1soundHindi.Stop ();
                allobj1soundTelugu.Stop ();
                allobj1soundUS.Stop ();
                wordsound1.Stop ();
                wordsound3.Stop ();
                wordsound1US.Stop ();
                wordsound3US.Stop ();
                if (dropdownvalue == 0)
                {
                    wordsound2.Play ();
                    wordsound2US.Stop ();
                }
                else if (dropdownvalue == 1)
                {
                    wordsound2.Play ();
                    wordsound2US.Stop ();
                }
                else if (dropdownvalue == 2)
                {
                    wordsound2.Stop ();
                    wordsound2US.Play ();
                }
            }
            // Third word button, with the same stop-then-choose order and the same dropdown
            // mapping.
            if (GUI.Button (new Rect (Screen.width - spellphowidth*2.3f, Screen.height - spellphoheight, spellphowidth, spellphoheight), word3))
            {
                allobj1sound.Stop ();
                allobj1soundHindi.Stop ();
                allobj1soundTelugu.Stop ();
                allobj1soundUS.Stop ();
                wordsound2.Stop ();
                wordsound1.Stop ();
                wordsound2US.Stop ();
                wordsound1US.Stop ();
                if (dropdownvalue == 0)
                {
                    wordsound3.Play ();
                    wordsound3US.Stop ();
                }
                else if (dropdownvalue == 1)
                {
                    wordsound3.Play ();
                    wordsound3US.Stop ();
                }
                else if (dropdownvalue == 2)
                {
                    wordsound3.Stop ();
                    wordsound3US.Play ();
                }
            }
            // Input.GetKeyDown stays true for the whole frame while OnGUI runs for several events
            // in it. Gating on Repaint applies the step once per press.
            if (Input.GetKeyDown(KeyCode.KeypadPlus) && Event.current.type == EventType.Repaint)
            {
                Obj1.transform.localScale += new Vector3 (scaling,scaling,scaling);
            }
            if (Input.GetKeyDown(KeyCode.KeypadMinus) && Event.current.type == EventType.Repaint)
            {
                // No lower bound is applied: from a scale of 0.03, three presses reach 0 and a
                // fourth gives -0.01 on each axis. The next found event restores Objscale.
                Obj1.transform.localScale += new Vector3 (-scaling,-scaling,-scaling);
            }
        }
    }

    /// <summary>
    /// Adds one to the DefaultLang count that matches the tracked card's name and logs the new
    /// value. Names are compared exactly and case-sensitively, and a name that matches no branch
    /// changes nothing. Called from OnGUI's lang button.
    /// </summary>
    public void defaultlangcounter()
    {
        if (mTracker.TrackableName == "Nurse")
        {        
            DefaultLang_Nurse_Count = DefaultLang_Nurse_Count + 1;
            // The log shows the value after the increment; the first Nurse press from 0 logs
            // DefaultLang_Nurse_Count:1.
            Debug.Log("DefaultLang_Nurse_Count:" +DefaultLang_Nurse_Count);
        }
        else if (mTracker.TrackableName == "Lawyer")
        {
            DefaultLang_Lawyer_Count = DefaultLang_Lawyer_Count + 1;
            Debug.Log("DefaultLang_Lawyer_Count:" +DefaultLang_Lawyer_Count);
        }
        else if (mTracker.TrackableName == "Teacher")
        {
            DefaultLang_Teacher_Count = DefaultLang_Teacher_Count + 1;
            Debug.Log("DefaultLang_Teacher_Count:" +DefaultLang_Teacher_Count);
        }
        else if (mTracker.TrackableName == "FashionDesigner")
        {
            DefaultLang_FashionDesigner_Count = DefaultLang_FashionDesigner_Count + 1;
            Debug.Log("DefaultLang_FashionDesigner_Count:" +DefaultLang_FashionDesigner_Count);
        }
        else if (mTracker.TrackableName == "Pilot")
        {
            DefaultLang_Pilot_Count = DefaultLang_Pilot_Count + 1;
            Debug.Log("DefaultLang_Pilot_Count:" +DefaultLang_Pilot_Count);
        }
        else if (mTracker.TrackableName == "Doctor")
        {
            DefaultLang_Doctor_Count = DefaultLang_Doctor_Count + 1;
            Debug.Log("DefaultLang_Doctor_Count:" +DefaultLang_Doctor_Count);
        }
        else if (mTracker.TrackableName == "Singer")
        {
            DefaultLang_Singer_Count = DefaultLang_Singer_Count + 1;
            Debug.Log("DefaultLang_Singer_Count:" + DefaultLang_Singer_Count);
        }
        else if (mTracker.TrackableName == "Judge")
        {
            DefaultLang_Judge_Count = DefaultLang_Judge_Count + 1;
            Debug.Log("DefaultLang_Judge_Count:" + DefaultLang_Judge_Count);
        }
        else if (mTracker.TrackableName == "Engineer")
        {
            DefaultLang_Engineer_Count = DefaultLang_Engineer_Count + 1;
            Debug.Log("DefaultLang_Engineer_Count:" +DefaultLang_Engineer_Count);
        }
        else if (mTracker.TrackableName == "Actor")
        {
            DefaultLang_Actor_Count = DefaultLang_Actor_Count + 1;
            Debug.Log("DefaultLang_Actor_Count:" +DefaultLang_Actor_Count);
        }
        else if (mTracker.TrackableName == "Athlete")
        {
            DefaultLang_Athlete_Count = DefaultLang_Athlete_Count + 1;
            Debug.Log("DefaultLang_Athlete_Count:" +DefaultLang_Athlete_Count);
        }
        else if (mTracker.TrackableName == "Astronaut")
        {
            DefaultLang_Astronaut_Count = DefaultLang_Astronaut_Count+1;
            Debug.Log("DefaultLang_Astronaut_Count:" +DefaultLang_Astronaut_Count);
        }
        else if (mTracker.TrackableName == "Archaeologist")
        {
            DefaultLang_Archaeologist_Count = DefaultLang_Archaeologist_Count + 1;
            Debug.Log("DefaultLang_Archaeologist_Count:" +DefaultLang_Archaeologist_Count);
        }
        else if (mTracker.TrackableName == "Scientist")
        {
            DefaultLang_Scientist_Count = DefaultLang_Scientist_Count + 1;
            Debug.Log("DefaultLang_Scientist_Count:" +DefaultLang_Scientist_Count);
        }
        else if (mTracker.TrackableName == "Navy")
        {
            // The card is named Navy, but the count kept is the NavyOfficer field.
            DefaultLang_NavyOfficer_Count = DefaultLang_NavyOfficer_Count + 1;
            Debug.Log("DefaultLang_NavyOfficer_Count:" +DefaultLang_NavyOfficer_Count);
        }
        else if (mTracker.TrackableName == "NewsReader")
        {
            DefaultLang_NewsReader_Count = DefaultLang_NewsReader_Count + 1;
            Debug.Log("DefaultLang_NewsReader_Count:" +DefaultLang_NewsReader_Count);
        }
        else if (mTracker.TrackableName == "Police")
        {
            DefaultLang_Police_Count = DefaultLang_Police_Count + 1;
            Debug.Log("DefaultLang_Police_Count:" +DefaultLang_Police_Count);
        }
        else if (mTracker.TrackableName == "PostMan")
        {
            DefaultLang_PostMan_Count = DefaultLang_PostMan_Count + 1;
            Debug.Log("DefaultLang_PostMan_Count:" +DefaultLang_PostMan_Count);
        }
        else if (mTracker.TrackableName == "FireMan")
        {
            DefaultLang_FireMan_Count = DefaultLang_FireMan_Count + 1;
            Debug.Log("DefaultLang_FireMan_Count:" +DefaultLang_FireMan_Count);
        }
        else if (mTracker.TrackableName == "Photographer")
        {
            DefaultLang_Photographer_Count = DefaultLang_Photographer_Count + 1;
            Debug.Log("DefaultLang_Photographer_Count:" +DefaultLang_Photographer_Count);
        }
        else if (mTracker.TrackableName == "Painter")
        {
            DefaultLang_Painter_Count = DefaultLang_Painter_Count + 1;
            Debug.Log("DefaultLang_Painter_Count:" +DefaultLang_Painter_Count);
        }
        else if (mTracker.TrackableName == "Farmer")
        {
            DefaultLang_Farmer_Count = DefaultLang_Farmer_Count + 1;
            Debug.Log("DefaultLang_Farmer_Count:" +DefaultLang_Farmer_Count);
        }
        else if (mTracker.TrackableName == "Carpenter")
        {
            DefaultLang_Carpenter_Count = DefaultLang_Carpenter_Count + 1;
            Debug.Log("DefaultLang_Carpenter_Count:" +DefaultLang_Carpenter_Count);
        }
        else if (mTracker.TrackableName == "Chef")
        {
            DefaultLang_Chef_Count = DefaultLang_Chef_Count + 1;
            Debug.Log("DefaultLang_Chef_Count:" +DefaultLang_Chef_Count);
        }
        else if (mTracker.TrackableName == "VeternaryDoctor")
        {
            DefaultLang_VeternaryDoctor_Count = DefaultLang_VeternaryDoctor_Count + 1;
            Debug.Log("DefaultLang_VeternaryDoctor_Count:" +DefaultLang_VeternaryDoctor_Count);
        }
        else if (mTracker.TrackableName == "FilmDirector")
        {
            DefaultLang_FilmDirector_Count = DefaultLang_FilmDirector_Count + 1;
            Debug.Log("DefaultLang_FilmDirector_Count:" +DefaultLang_FilmDirector_Count);
        }
        else if (mTracker.TrackableName == "Businessman")
        {
            DefaultLang_Businessman_Count = DefaultLang_Businessman_Count + 1;
            Debug.Log("DefaultLang_Businessman_Count:" +DefaultLang_Businessman_Count);
        }
        else if (mTracker.TrackableName == "Army")
        {
            // Card name Army maps to the ArmyOfficer count.
            DefaultLang_ArmyOfficer_Count = DefaultLang_ArmyOfficer_Count + 1;
            Debug.Log("DefaultLang_ArmyOfficer_Count:" +DefaultLang_ArmyOfficer_Count);
        }
        else if (mTracker.TrackableName == "Electrician")
        {
            DefaultLang_Electrician_Count = DefaultLang_Electrician_Count + 1;
            Debug.Log("DefaultLang_Electrician_Count:" +DefaultLang_Electrician_Count);
        }
        else if (mTracker.TrackableName == "Accountant")
        {
            DefaultLang_Accountant_Count = DefaultLang_Accountant_Count + 1;
            Debug.Log("DefaultLang_Accountant_Count:" +DefaultLang_Accountant_Count);
        }
    }
    /// <summary>
    /// Uses the same card-name mapping as defaultlangcounter, including Navy and Army, but for the
    /// LocalLang counts. Called from the secondlang button before the language is chosen.
    /// </summary>
    public void locallangcounter()
    {
        if (mTracker.TrackableName == "Nurse")
        {        
            LocalLang_Nurse_Count = LocalLang_Nurse_Count + 1;
            Debug.Log("LocalLang_Nurse_Count:" +LocalLang_Nurse_Count);
        }
        else if (mTracker.TrackableName == "Lawyer")
        {
            LocalLang_Lawyer_Count = LocalLang_Lawyer_Count + 1;
            Debug.Log("LocalLang_Lawyer_Count:" +LocalLang_Lawyer_Count);
        }
        else if (mTracker.TrackableName == "Teacher")
        {
            LocalLang_Teacher_Count = LocalLang_Teacher_Count + 1;
            Debug.Log("LocalLang_Teacher_Count:" +LocalLang_Teacher_Count);
        }
        else if (mTracker.TrackableName == "FashionDesigner")
        {
            LocalLang_FashionDesigner_Count = LocalLang_FashionDesigner_Count + 1;
            Debug.Log("LocalLang_FashionDesigner_Count:" +LocalLang_FashionDesigner_Count);
        }
        else if (mTracker.TrackableName == "Pilot")
        {
            LocalLang_Pilot_Count = LocalLang_Pilot_Count + 1;
            Debug.Log("LocalLang_Pilot_Count:" +LocalLang_Pilot_Count);
        }
        else if (mTracker.TrackableName == "Doctor")
        {
            LocalLang_Doctor_Count = LocalLang_Doctor_Count + 1;
            Debug.Log("LocalLang_Doctor_Count:" +LocalLang_Doctor_Count);
        }
        else if (mTracker.TrackableName == "Singer")
        {
            LocalLang_Singer_Count = LocalLang_Singer_Count + 1;
            Debug.Log("LocalLang_Singer_Count:" + LocalLang_Singer_Count);
        }
        else if (mTracker.TrackableName == "Judge")
        {
            LocalLang_Judge_Count = LocalLang_Judge_Count + 1;
            Debug.Log("LocalLang_Judge_Count:" + LocalLang_Judge_Count);
        }
        else if (mTracker.TrackableName == "Engineer")
        {
            LocalLang_Engineer_Count = LocalLang_Engineer_Count + 1;
            Debug.Log("LocalLang_Engineer_Count:" +LocalLang_Engineer_Count);
        }
        else if (mTracker.TrackableName == "Actor")
        {
            LocalLang_Actor_Count = LocalLang_Actor_Count + 1;
            Debug.Log("LocalLang_Actor_Count:" +LocalLang_Actor_Count);
        }
        else if (mTracker.TrackableName == "Athlete")
        {
            LocalLang_Athlete_Count = LocalLang_Athlete_Count + 1;
            Debug.Log("LocalLang_Athlete_Count:" +LocalLang_Athlete_Count);
        }
        else if (mTracker.TrackableName == "Astronaut")
        {
            LocalLang_Astronaut_Count = LocalLang_Astronaut_Count+1;
            Debug.Log("LocalLang_Astronaut_Count:" +LocalLang_Astronaut_Count);
        }
        else if (mTracker.TrackableName == "Archaeologist")
        {
            LocalLang_Archaeologist_Count = LocalLang_Archaeologist_Count + 1;
            Debug.Log("LocalLang_Archaeologist_Count:" +LocalLang_Archaeologist_Count);
        }
        else if (mTracker.TrackableName == "Scientist")
        {
            LocalLang_Scientist_Count = LocalLang_Scientist_Count + 1;
            Debug.Log("LocalLang_Scientist_Count:" +LocalLang_Scientist_Count);
        }
        else if (mTracker.TrackableName == "Navy")
        {
            // Navy maps to LocalLang_NavyOfficer_Count here as well.
            LocalLang_NavyOfficer_Count = LocalLang_NavyOfficer_Count + 1;
            Debug.Log("LocalLang_NavyOfficer_Count:" +LocalLang_NavyOfficer_Count);
        }
        else if (mTracker.TrackableName == "NewsReader")
        {
            LocalLang_NewsReader_Count = LocalLang_NewsReader_Count + 1;
            Debug.Log("LocalLang_NewsReader_Count:" +LocalLang_NewsReader_Count);
        }
        else if (mTracker.TrackableName == "Police")
        {
            LocalLang_Police_Count = LocalLang_Police_Count + 1;
            Debug.Log("LocalLang_Police_Count:" +LocalLang_Police_Count);
        }
        else if (mTracker.TrackableName == "PostMan")
        {
            LocalLang_PostMan_Count = LocalLang_PostMan_Count + 1;
            Debug.Log("LocalLang_PostMan_Count:" +LocalLang_PostMan_Count);
        }
        else if (mTracker.TrackableName == "FireMan")
        {
            LocalLang_FireMan_Count = LocalLang_FireMan_Count + 1;
            Debug.Log("LocalLang_FireMan_Count:" +LocalLang_FireMan_Count);
        }
        else if (mTracker.TrackableName == "Photographer")
        {
            LocalLang_Photographer_Count = LocalLang_Photographer_Count + 1;
            Debug.Log("LocalLang_Photographer_Count:" +LocalLang_Photographer_Count);
        }
        else if (mTracker.TrackableName == "Painter")
        {
            LocalLang_Painter_Count = LocalLang_Painter_Count + 1;
            Debug.Log("LocalLang_Painter_Count:" +LocalLang_Painter_Count);
        }
        else if (mTracker.TrackableName == "Farmer")
        {
            LocalLang_Farmer_Count = LocalLang_Farmer_Count + 1;
            Debug.Log("LocalLang_Farmer_Count:" +LocalLang_Farmer_Count);
        }
        else if (mTracker.TrackableName == "Carpenter")
        {
            LocalLang_Carpenter_Count = LocalLang_Carpenter_Count + 1;
            Debug.Log("LocalLang_Carpenter_Count:" +LocalLang_Carpenter_Count);
        }
        else if (mTracker.TrackableName == "Chef")
        {
            LocalLang_Chef_Count = LocalLang_Chef_Count + 1;
            Debug.Log("LocalLang_Chef_Count:" +LocalLang_Chef_Count);
        }
        else if (mTracker.TrackableName == "VeternaryDoctor")
        {
            LocalLang_VeternaryDoctor_Count = LocalLang_VeternaryDoctor_Count + 1;
            Debug.Log("LocalLang_VeternaryDoctor_Count:" +LocalLang_VeternaryDoctor_Count);
        }
        else if (mTracker.TrackableName == "FilmDirector")
        {
            LocalLang_FilmDirector_Count = LocalLang_FilmDirector_Count + 1;
            Debug.Log("LocalLang_FilmDirector_Count:" +LocalLang_FilmDirector_Count);
        }
        else if (mTracker.TrackableName == "Businessman")
        {
            LocalLang_Businessman_Count = LocalLang_Businessman_Count + 1;
            Debug.Log("LocalLang_Businessman_Count:" +LocalLang_Businessman_Count);
        }
        else if (mTracker.TrackableName == "Army")
        {
            // Army maps to LocalLang_ArmyOfficer_Count.
            LocalLang_ArmyOfficer_Count = LocalLang_ArmyOfficer_Count + 1;
            Debug.Log("LocalLang_ArmyOfficer_Count:" +LocalLang_ArmyOfficer_Count);
        }
        else if (mTracker.TrackableName == "Electrician")
        {
            LocalLang_Electrician_Count = LocalLang_Electrician_Count + 1;
            Debug.Log("LocalLang_Electrician_Count:" +LocalLang_Electrician_Count);
        }
        else if (mTracker.TrackableName == "Accountant")
        {
            LocalLang_Accountant_Count = LocalLang_Accountant_Count + 1;
            Debug.Log("LocalLang_Accountant_Count:" +LocalLang_Accountant_Count);
        }
    }
    /// <summary>
    /// Uses the same mapping again, for the Card counts. It is called from the found branch of
    /// OnTrackableStateChanged after the content is enabled. A card whose name is absent from the
    /// chain is still shown and narrated, but it is not counted.
    /// </summary>
    public void cardcounter()
    {
        if (mTracker.TrackableName == "Nurse")
        {        
            // Starting from 0, the first found callback for the Nurse card logs
            // Card_Nurse_Count:1.
            Card_Nurse_Count = Card_Nurse_Count + 1;
            Debug.Log("Card_Nurse_Count:" +Card_Nurse_Count);
        }
        else if (mTracker.TrackableName == "Lawyer")
        {
            Card_Lawyer_Count = Card_Lawyer_Count + 1;
            Debug.Log("Card_Lawyer_Count:" +Card_Lawyer_Count);
        }
        else if (mTracker.TrackableName == "Teacher")
        {
            Card_Teacher_Count = Card_Teacher_Count + 1;
            Debug.Log("Card_Teacher_Count:" +Card_Teacher_Count);
        }
        else if (mTracker.TrackableName == "FashionDesigner")
        {
            Card_FashionDesigner_Count = Card_FashionDesigner_Count + 1;
            Debug.Log("Card_FashionDesigner_Count:" +Card_FashionDesigner_Count);
        }
        else if (mTracker.TrackableName == "Pilot")
        {
            Card_Pilot_Count = Card_Pilot_Count + 1;
            Debug.Log("Card_Pilot_Count:" +Card_Pilot_Count);
        }
        else if (mTracker.TrackableName == "Doctor")
        {
            Card_Doctor_Count = Card_Doctor_Count + 1;
            Debug.Log("Card_Doctor_Count:" +Card_Doctor_Count);
        }
        else if (mTracker.TrackableName == "Singer")
        {
            Card_Singer_Count = Card_Singer_Count + 1;
            Debug.Log("Card_Singer_Count:" +Card_Singer_Count);
        }
        else if (mTracker.TrackableName == "Judge")
        {
            Card_Judge_Count = Card_Judge_Count + 1;
            Debug.Log("Card_Judge_Count:" +Card_Judge_Count);
        }
        else if (mTracker.TrackableName == "Engineer")
        {
            Card_Engineer_Count = Card_Engineer_Count + 1;
            Debug.Log("Card_Engineer_Count:" +Card_Engineer_Count);
        }
        else if (mTracker.TrackableName == "Actor")
        {
            Card_Actor_Count = Card_Actor_Count + 1;
            Debug.Log("Card_Actor_Count:" +Card_Actor_Count);
        }
        else if (mTracker.TrackableName == "Athlete")
        {
            Card_Athlete_Count = Card_Athlete_Count + 1;
            Debug.Log("Card_Athlete_Count:" +Card_Athlete_Count);
        }
        else if (mTracker.TrackableName == "Astronaut")
        {
            Card_Astronaut_Count = Card_Astronaut_Count+1;
            Debug.Log("Card_Astronaut_Count:" +Card_Astronaut_Count);
        }
        else if (mTracker.TrackableName == "Archaeologist")
        {
            Card_Archaeologist_Count = Card_Archaeologist_Count + 1;
            Debug.Log("Card_Archaeologist_Count:" +Card_Archaeologist_Count);
        }
        else if (mTracker.TrackableName == "Scientist")
        {
            Card_Scientist_Count = Card_Scientist_Count + 1;
            Debug.Log("Card_Scientist_Count:" +Card_Scientist_Count);
        }
        else if (mTracker.TrackableName == "Navy")
        {
            // Navy maps to Card_NavyOfficer_Count, as in the other two counters.
            Card_NavyOfficer_Count = Card_NavyOfficer_Count+1;
            Debug.Log("Card_NavyOfficer_Count:" +Card_NavyOfficer_Count);
        }
        else if (mTracker.TrackableName == "NewsReader")
        {
            Card_NewsReader_Count = Card_NewsReader_Count + 1;
            Debug.Log("Card_NewsReader_Count:" +Card_NewsReader_Count);
        }
        else if (mTracker.TrackableName == "Police")
        {
            Card_Police_Count = Card_Police_Count + 1;
            Debug.Log("Card_Police_Count:" +Card_Police_Count);
        }
        else if (mTracker.TrackableName == "PostMan")
        {
            Card_PostMan_Count = Card_PostMan_Count + 1;
            Debug.Log("Card_PostMan_Count:" +Card_PostMan_Count);
        }
        else if (mTracker.TrackableName == "FireMan")
        {
            Card_FireMan_Count = Card_FireMan_Count + 1;
            Debug.Log("Card_FireMan_Count:" +Card_FireMan_Count);
        }
        else if (mTracker.TrackableName == "Photographer")
        {
            Card_Photographer_Count = Card_Photographer_Count + 1;
            Debug.Log("Card_Photographer_Count:" +Card_Photographer_Count);
        }
        else if (mTracker.TrackableName == "Painter")
        {
            Card_Painter_Count = Card_Painter_Count + 1;
            Debug.Log("Card_Painter_Count:" +Card_Painter_Count);
        }
        else if (mTracker.TrackableName == "Farmer")
        {
            Card_Farmer_Count = Card_Farmer_Count + 1;
            Debug.Log("Card_Farmer_Count:" +Card_Farmer_Count);
        }
        else if (mTracker.TrackableName == "Carpenter")
        {
            Card_Carpenter_Count = Card_Carpenter_Count + 1;
            Debug.Log("Card_Carpenter_Count:" +Card_Carpenter_Count);
        }
        else if (mTracker.TrackableName == "Chef")
        {
            Card_Chef_Count = Card_Chef_Count + 1;
            Debug.Log("Card_Chef_Count:" +Card_Chef_Count);
        }
        else if (mTracker.TrackableName == "VeternaryDoctor")
        {
            Card_VeternaryDoctor_Count = Card_VeternaryDoctor_Count + 1;
            Debug.Log("Card_VeternaryDoctor_Count:" +Card_VeternaryDoctor_Count);
        }
        else if (mTracker.TrackableName == "FilmDirector")
        {
            Card_FilmDirector_Count = Card_FilmDirector_Count + 1;
            Debug.Log("Card_FilmDirector_Count:" +Card_FilmDirector_Count);
        }
        else if (mTracker.TrackableName == "Businessman")
        {
            Card_Businessman_Count = Card_Businessman_Count + 1;
            Debug.Log("Card_Businessman_Count:" +Card_Businessman_Count);
        }
        else if (mTracker.TrackableName == "Army")
        {
            // Army maps to Card_ArmyOfficer_Count, as in the other two counters.
            Card_ArmyOfficer_Count = Card_ArmyOfficer_Count + 1;
            Debug.Log("Card_ArmyOfficer_Count:" +Card_ArmyOfficer_Count);
        }
        else if (mTracker.TrackableName == "Electrician")
        {
            Card_Electrician_Count = Card_Electrician_Count + 1;
            Debug.Log("Card_Electrician_Count:" +Card_Electrician_Count);
        }
        else if (mTracker.TrackableName == "Accountant")
        {
            Card_Accountant_Count = Card_Accountant_Count + 1;
            Debug.Log("Card_Accountant_Count:" +Card_Accountant_Count);
        }
    }
}
