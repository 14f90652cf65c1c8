/*
 * Records per-body-part click counts in a CSV file named after the device ID under the app's
 * persistent data folder, uploads that file, and then quits the app. Start appends two header rows
 * through SaveHeader. Save later reads two counters from the fourScript component on each of
 * thirty body-part objects, appends one row per part plus a closing row, and schedules UploadFile
 * two seconds later. That coroutine reads the file back, posts it to uploadurl, and schedules quit
 * two seconds after the request ends. The file is only ever appended to, so it grows with each
 * session and each Save.
 */
using System;
using System.Collections;
using UnityEngine;
using System.IO;

public class SaveData : MonoBehaviour
{
    /// <summary>
    /// Address the UploadFile coroutine posts the CSV to; as a public field it is set in the
    /// Inspector.
    /// </summary>
    public string uploadurl;
    /// <summary>
    /// Full path of the CSV file. SaveHeader and Save both set it to the same value, and the
    /// parameterless UploadFile passes it to the coroutine.
    /// </summary>
    private string path;

    /// <summary>
    /// These are the thirty body-part objects. Each one needs a fourScript component, because Save
    /// reads that component's counters.
    /// </summary>
    public GameObject Head;
    public GameObject Forehead;
    public GameObject Eye;
    public GameObject EyeBrow;
    public GameObject Ear;
    public GameObject Nose;
    public GameObject Mouth;
    public GameObject Teeth;
    public GameObject Tongue;
    public GameObject Cheek;
    public GameObject Face;
    public GameObject Chin;
    public GameObject Throat;
    public GameObject Neck;
    public GameObject Shoulder;
    public GameObject Arm;
    public GameObject Elbow;
    public GameObject Forearm;
    public GameObject Hand;
    public GameObject Finger;
    public GameObject Chest;
    public GameObject Stomach;
    public GameObject Leg;
    public GameObject Thigh;
    public GameObject Knee;
    public GameObject Foot;
    public GameObject Toe;
    public GameObject Hair;
    public GameObject Waist;
    public GameObject Back;

    /// <summary>
    /// These component references are filled in on every Save call and are read only within that
    /// call.
    /// </summary>
    private fourScript otherScriptToAccessHead;
    private fourScript otherScriptToAccessForehead;
    private fourScript otherScriptToAccessEye;
    private fourScript otherScriptToAccessEyeBrow;
    private fourScript otherScriptToAccessEar;
    private fourScript otherScriptToAccessNose;
    private fourScript otherScriptToAccessMouth;
    private fourScript otherScriptToAccessTeeth;
    private fourScript otherScriptToAccessTongue;
    private fourScript otherScriptToAccessCheek;
    private fourScript otherScriptToAccessFace;
    private fourScript otherScriptToAccessChin;
    private fourScript otherScriptToAccessThroat;
    private fourScript otherScriptToAccessNeck;
    private fourScript otherScriptToAccessShoulder;
    private fourScript otherScriptToAccessArm;
    private fourScript otherScriptToAccessElbow;
    private fourScript otherScriptToAccessForearm;
    private fourScript otherScriptToAccessHand;
    private fourScript otherScriptToAccessFinger;
    private fourScript otherScriptToAccessChest;
    private fourScript otherScriptToAccessStomach;
    private fourScript otherScriptToAccessLeg;
    private fourScript otherScriptToAccessThigh;
    private fourScript otherScriptToAccessKnee;
    private fourScript otherScriptToAccessFoot;
    private fourScript otherScriptToAccessToe;
    private fourScript otherScriptToAccessHair;
    private fourScript otherScriptToAccessWaist;
    private fourScript otherScriptToAccessBack;

    /// <summary>
    /// These are copies of the two counters from each part's fourScript, refreshed only when Save
    /// runs. The Face through Finger fields drop the underscore in their names but hold the same
    /// pair.
    /// </summary>
    public int Head_LocalLang_Count; //현지어 클릭수
    public int Head_CardCount; //런타임 클릭수
    public int Forehead_LocalLang_Count; //현지어 클릭수
    public int Forehead_CardCount; //런타임 클릭수
    public int Eye_LocalLang_Count; //현지어 클릭수
    public int Eye_CardCount; //런타임 클릭수
    public int EyeBrow_LocalLang_Count; //현지어 클릭수
    public int EyeBrow_CardCount; //런타임 클릭수
    public int Ear_LocalLang_Count; //현지어 클릭수
    public int Ear_CardCount; //런타임 클릭수
    public int Nose_LocalLang_Count; //현지어 클릭수
    public int Nose_CardCount; //런타임 클릭수
    public int Mouth_LocalLang_Count; //현지어 클릭수
    public int Mouth_CardCount; //런타임 클릭수
    public int Teeth_LocalLang_Count; //현지어 클릭수
    public int Teeth_CardCount; //런타임 클릭수
    public int Tongue_LocalLang_Count; //현지어 클릭수
    public int Tongue_CardCount; //런타임 클릭수
    public int Cheek_LocalLang_Count; //현지어 클릭수
    public int Cheek_CardCount; //런타임 클릭수
    public int FaceLocalLang_Count; //현지어 클릭수
    public int FaceCardCount; //런타임 클릭수
    public int ChinLocalLang_Count; //현지어 클릭수
    public int ChinCardCount; //런타임 클릭수
    public int ThroatLocalLang_Count; //현지어 클릭수
    public int ThroatCardCount; //런타임 클릭수
    public int NeckLocalLang_Count; //현지어 클릭수
    public int NeckCardCount; //런타임 클릭수
    public int ShoulderLocalLang_Count; //현지어 클릭수
    public int ShoulderCardCount; //런타임 클릭수
    public int ArmLocalLang_Count; //현지어 클릭수
    public int ArmCardCount; //런타임 클릭수
    public int ElbowLocalLang_Count; //현지어 클릭수
    public int ElbowCardCount; //런타임 클릭수
    public int ForearmLocalLang_Count; //현지어 클릭수
    public int ForearmCardCount; //런타임 클릭수
    public int HandLocalLang_Count; //현지어 클릭수
    public int HandCardCount; //런타임 클릭수
    public int FingerLocalLang_Count; //현지어 클릭수
    public int FingerCardCount; //런타임 클릭수
    public int Chest_LocalLang_Count; //현지어 클릭수
    public int Chest_CardCount; //런타임 클릭수
    public int Stomach_LocalLang_Count; //현지어 클릭수
    public int Stomach_CardCount; //런타임 클릭수
    public int Leg_LocalLang_Count; //현지어 클릭수
    public int Leg_CardCount; //런타임 클릭수
    public int Thigh_LocalLang_Count; //현지어 클릭수
    public int Thigh_CardCount; //런타임 클릭수
    public int Knee_LocalLang_Count; //현지어 클릭수
    public int Knee_CardCount; //런타임 클릭수
    public int Foot_LocalLang_Count; //현지어 클릭수
    public int Foot_CardCount; //런타임 클릭수
    public int Toe_LocalLang_Count; //현지어 클릭수
    public int Toe_CardCount; //런타임 클릭수
    public int Hair_LocalLang_Count; //현지어 클릭수
    public int Hair_CardCount; //런타임 클릭수
    public int Waist_LocalLang_Count; //현지어 클릭수
    public int Waist_CardCount; //런타임 클릭수
    public int Back_LocalLang_Count; //현지어 클릭수
    public int Back_CardCount; //런타임 클릭수


    /// <summary>
    /// Strings for the header and closing rows. date is a two-digit year, month and day joined by
    /// hyphens, and savetime uses the culture's long time pattern from format T.
    /// </summary>
    public string date;
    public string savetime;
    public string deviceid;
    public string device_OS;
    public string device_model;

    // Use this for initialization
    void Start()
    {
        // The header is appended each time this component starts, so a file used over several
        // sessions holds one header block per session.
        SaveHeader();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Save()
    {
        // Components are fetched again on every Save. If a part object has no fourScript, the
        // counter reads below throw before the file is opened, and nothing is written or uploaded.
        otherScriptToAccessHead = Head.GetComponent<fourScript>();
        otherScriptToAccessForehead = Forehead.GetComponent<fourScript>();
        otherScriptToAccessEye = Eye.GetComponent<fourScript>();
        otherScriptToAccessEyeBrow = EyeBrow.GetComponent<fourScript>();
        otherScriptToAccessEar = Ear.GetComponent<fourScript>();
        otherScriptToAccessNose = Nose.GetComponent<fourScript>();
        otherScriptToAccessMouth = Mouth.GetComponent<fourScript>();
        otherScriptToAccessTeeth = Teeth.GetComponent<fourScript>();
        otherScriptToAccessTongue = Tongue.GetComponent<fourScript>();
        otherScriptToAccessCheek = Cheek.GetComponent<fourScript>();
        otherScriptToAccessFace = Face.GetComponent<fourScript>();
        otherScriptToAccessChin = Chin.GetComponent<fourScript>();
        otherScriptToAccessThroat = Throat.GetComponent<fourScript>();
        otherScriptToAccessNeck = Neck.GetComponent<fourScript>();
        otherScriptToAccessShoulder = Shoulder.GetComponent<fourScript>();
        otherScriptToAccessArm = Arm.GetComponent<fourScript>();
        otherScriptToAccessElbow = Elbow.GetComponent<fourScript>();
        otherScriptToAccessForearm = Forearm.GetComponent<fourScript>();
        otherScriptToAccessHand = Hand.GetComponent<fourScript>();
        otherScriptToAccessFinger = Finger.GetComponent<fourScript>();
        otherScriptToAccessChest = Chest.GetComponent<fourScript>();
        otherScriptToAccessStomach = Stomach.GetComponent<fourScript>();
        otherScriptToAccessLeg = Leg.GetComponent<fourScript>();
        otherScriptToAccessThigh = Thigh.GetComponent<fourScript>();
        otherScriptToAccessKnee = Knee.GetComponent<fourScript>();
        otherScriptToAccessFoot = Foot.GetComponent<fourScript>();
        otherScriptToAccessToe = Toe.GetComponent<fourScript>();
        otherScriptToAccessHair = Hair.GetComponent<fourScript>();
        otherScriptToAccessWaist = Waist.GetComponent<fourScript>();
        otherScriptToAccessBack = Back.GetComponent<fourScript>();


        // The counters are copied in a different order from the rows written below. The file order
        // comes only from the write calls, with Head first and Back last.
        Chest_CardCount = otherScriptToAccessChest.Card_Chest_Count;
        Chest_LocalLang_Count = otherScriptToAccessChest.LocalLang_Chest_Count;
        Stomach_CardCount = otherScriptToAccessStomach.Card_Stomach_Count;
        Stomach_LocalLang_Count = otherScriptToAccessStomach.LocalLang_Stomach_Count;
        Leg_CardCount = otherScriptToAccessLeg.Card_Leg_Count;
        Leg_LocalLang_Count = otherScriptToAccessLeg.LocalLang_Leg_Count;
        Thigh_CardCount = otherScriptToAccessThigh.Card_Thigh_Count;
        Thigh_LocalLang_Count = otherScriptToAccessThigh.LocalLang_Thigh_Count;
        Knee_CardCount = otherScriptToAccessKnee.Card_Knee_Count;
        Knee_LocalLang_Count = otherScriptToAccessKnee.LocalLang_Knee_Count;
        Foot_CardCount = otherScriptToAccessFoot.Card_Foot_Count;
        Foot_LocalLang_Count = otherScriptToAccessFoot.LocalLang_Foot_Count;
        Toe_CardCount = otherScriptToAccessToe.Card_Toe_Count;
        Toe_LocalLang_Count = otherScriptToAccessToe.LocalLang_Toe_Count;
        Hair_CardCount = otherScriptToAccessHair.Card_Hair_Count;
        Hair_LocalLang_Count = otherScriptToAccessHair.LocalLang_Hair_Count;
        Waist_CardCount = otherScriptToAccessWaist.Card_Waist_Count;
        Waist_LocalLang_Count = otherScriptToAccessWaist.LocalLang_Waist_Count;
        Back_CardCount = otherScriptToAccessBack.Card_Back_Count;
        Back_LocalLang_Count = otherScriptToAccessBack.LocalLang_Back_Count;
        Head_CardCount = otherScriptToAccessHead.Card_Head_Count;
        Head_LocalLang_Count = otherScriptToAccessHead.LocalLang_Head_Count;
        Forehead_CardCount = otherScriptToAccessForehead.Card_Forehead_Count;
        Forehead_LocalLang_Count = otherScriptToAccessForehead.LocalLang_Forehead_Count;
        Eye_CardCount = otherScriptToAccessEye.Card_Eye_Count;
        Eye_LocalLang_Count = otherScriptToAccessEye.LocalLang_Eye_Count;
        EyeBrow_CardCount = otherScriptToAccessEyeBrow.Card_EyeBrow_Count;
        EyeBrow_LocalLang_Count = otherScriptToAccessEyeBrow.LocalLang_EyeBrow_Count;
        Ear_CardCount = otherScriptToAccessEar.Card_Ear_Count;
        Ear_LocalLang_Count = otherScriptToAccessEar.LocalLang_Ear_Count;
        Nose_CardCount = otherScriptToAccessNose.Card_Nose_Count;
        Nose_LocalLang_Count = otherScriptToAccessNose.LocalLang_Nose_Count;
        Mouth_CardCount = otherScriptToAccessMouth.Card_Mouth_Count;
        Mouth_LocalLang_Count = otherScriptToAccessMouth.LocalLang_Mouth_Count;
        Teeth_CardCount = otherScriptToAccessTeeth.Card_Teeth_Count;
        Teeth_LocalLang_Count = otherScriptToAccessTeeth.LocalLang_Teeth_Count;
        Tongue_CardCount = otherScriptToAccessTongue.Card_Tongue_Count;
        Tongue_LocalLang_Count = otherScriptToAccessTongue.LocalLang_Tongue_Count;
        Cheek_CardCount = otherScriptToAccessCheek.Card_Cheek_Count;
        Cheek_LocalLang_Count = otherScriptToAccessCheek.LocalLang_Cheek_Count;
        FaceCardCount = otherScriptToAccessFace.Card_Face_Count;
        FaceLocalLang_Count = otherScriptToAccessFace.LocalLang_Face_Count;
        ChinCardCount = otherScriptToAccessChin.Card_Chin_Count;
        ChinLocalLang_Count = otherScriptToAccessChin.LocalLang_Chin_Count;
        ThroatCardCount = otherScriptToAccessThroat.Card_Throat_Count;
        ThroatLocalLang_Count = otherScriptToAccessThroat.LocalLang_Throat_Count;
        NeckCardCount = otherScriptToAccessNeck.Card_Neck_Count;
        NeckLocalLang_Count = otherScriptToAccessNeck.LocalLang_Neck_Count;
        ShoulderCardCount = otherScriptToAccessShoulder.Card_Shoulder_Count;
        ShoulderLocalLang_Count = otherScriptToAccessShoulder.LocalLang_Shoulder_Count;
        ArmCardCount = otherScriptToAccessArm.Card_Arm_Count;
        ArmLocalLang_Count = otherScriptToAccessArm.LocalLang_Arm_Count;
        ElbowCardCount = otherScriptToAccessElbow.Card_Elbow_Count;
        ElbowLocalLang_Count = otherScriptToAccessElbow.LocalLang_Elbow_Count;
        ForearmCardCount = otherScriptToAccessForearm.Card_Forearm_Count;
        ForearmLocalLang_Count = otherScriptToAccessForearm.LocalLang_Forearm_Count;
        HandCardCount = otherScriptToAccessHand.Card_Hand_Count;
        HandLocalLang_Count = otherScriptToAccessHand.LocalLang_Hand_Count;
        FingerCardCount = otherScriptToAccessFinger.Card_Finger_Count;
        FingerLocalLang_Count = otherScriptToAccessFinger.LocalLang_Finger_Count;

        // Date and time are read again here, so the closing F row records when the save happened
        // rather than when the header was written.
        date = DateTime.Now.ToString("yy-MM-dd");
        savetime = DateTime.Now.ToString("T");
        // Because the device ID forms the file name, one device keeps appending to the same file
        // across runs.
        deviceid = SystemInfo.deviceUniqueIdentifier;
        path = Application.persistentDataPath + "/" + deviceid + ".csv";
        // Append mode adds these rows after whatever earlier headers and saves wrote, and it also
        // creates the file if SaveHeader has not.
        StreamWriter stwriter = new StreamWriter(path, true);

        // Each row is "D,part,card count,local count", e.g. "D,Head,3,1", giving four fields
        // against the five-column header written in SaveHeader.
        stwriter.WriteLine("D,Head,"+Head_CardCount+","+Head_LocalLang_Count);
        stwriter.WriteLine("D,Forehead,"+Forehead_CardCount+","+Forehead_LocalLang_Count);
        stwriter.WriteLine("D,Eye,"+Eye_CardCount+","+Eye_LocalLang_Count);
        stwriter.WriteLine("D,EyeBrow,"+EyeBrow_CardCount+","+EyeBrow_LocalLang_Count);
        stwriter.WriteLine("D,Ear,"+Ear_CardCount+","+Ear_LocalLang_Count);
        stwriter.WriteLine("D,Nose,"+Nose_CardCount+","+Nose_LocalLang_Count);
        stwriter.WriteLine("D,Mouth," + Mouth_CardCount + "," + Mouth_LocalLang_Count);
        stwriter.WriteLine("D,Teeth,"+Teeth_CardCount+","+Teeth_LocalLang_Count);
        stwriter.WriteLine("D,Tongue,"+Tongue_CardCount+","+Tongue_LocalLang_Count);
        stwriter.WriteLine("D,Cheek,"+Cheek_CardCount+","+Cheek_LocalLang_Count);
        stwriter.WriteLine("D,Face,"+FaceCardCount+","+FaceLocalLang_Count);
        stwriter.WriteLine("D,Chin,"+ChinCardCount+","+ChinLocalLang_Count);
        stwriter.WriteLine("D,Throat,"+ThroatCardCount+","+ThroatLocalLang_Count);
        stwriter.WriteLine("D,Neck,"+NeckCardCount+","+NeckLocalLang_Count);
        stwriter.WriteLine("D,Shoulder,"+ShoulderCardCount+","+ShoulderLocalLang_Count);
        stwriter.WriteLine("D,Arm,"+ArmCardCount+","+ArmLocalLang_Count);
        stwriter.WriteLine("D,Elbow,"+ElbowCardCount+","+ElbowLocalLang_Count);
        stwriter.WriteLine("D,Forearm,"+ForearmCardCount+","+ForearmLocalLang_Count);
        stwriter.WriteLine("D,Hand,"+HandCardCount+","+HandLocalLang_Count);
        stwriter.WriteLine("D,Finger,"+FingerCardCount+","+FingerLocalLang_Count);
        stwriter.WriteLine("D,Chest,"+Chest_CardCount+","+Chest_LocalLang_Count);
        stwriter.WriteLine("D,Stomach,"+Stomach_CardCount+","+Stomach_LocalLang_Count);
        stwriter.WriteLine("D,Leg,"+Leg_CardCount+","+Leg_LocalLang_Count);
        stwriter.WriteLine("D,Thigh,"+Thigh_CardCount+","+Thigh_LocalLang_Count);
        stwriter.WriteLine("D,Knee,"+Knee_CardCount+","+Knee_LocalLang_Count);
        stwriter.WriteLine("D,Foot,"+Foot_CardCount+","+Foot_LocalLang_Count);
        stwriter.WriteLine("D,Toe,"+Toe_CardCount+","+Toe_LocalLang_Count);
        stwriter.WriteLine("D,Hair,"+Hair_CardCount+","+Hair_LocalLang_Count);
        stwriter.WriteLine("D,Waist,"+Waist_CardCount+","+Waist_LocalLang_Count);
        stwriter.WriteLine("D,Back,"+Back_CardCount+","+Back_LocalLang_Count);

        // The F row closes the block, so each Save adds thirty D rows followed by one F row.
        stwriter.WriteLine("F,ABCBodyParts Date:" + date + ",SaveTime:" + savetime);
        // Closing flushes the rows to disk before the upload reads the file back two seconds
        // later.
        stwriter.Close();
        Debug.Log("Saved Successfully");

        // IsInvoking stops a second Save within the two-second wait from scheduling another
        // upload. Its rows are still appended, and they go out with the single pending upload,
        // which reads the file later.
        if (IsInvoking("UploadFile") == false)
        {
            Invoke("UploadFile", 2.0f);
        }
    }

    /// <summary>
    /// This coroutine resumes after each yield once its request has finished. It reads the local
    /// file first, then posts it, and finally schedules quit.
    /// </summary>
    IEnumerator UploadFile(string localFilename, string uploadUrl)
    {
        Debug.Log("localfile url: " + path);
        // Reading through WWW with a file URL makes the file's contents available in
        // localFile.bytes once the yield returns.
        WWW localFile = new WWW("file:///" + localFilename);
        yield return localFile;
        if (localFile.error == null)
        {
            Debug.Log("Load file successfully");
        }
        else
        {
            Debug.Log("Open file error: " + localFile.error);
            // When the file cannot be read, the coroutine ends here, so no upload is sent and quit
            // is never scheduled.
            yield break; // stop the coroutine here
        }

        WWWForm postForm = new WWWForm();
        // The file goes into a multipart form field named theFile, with the full local path as its
        // file name and text/plain as its type.
        postForm.AddBinaryData("theFile", localFile.bytes, localFilename, "text/plain");
        WWW upload = new WWW(uploadUrl, postForm);

        yield return upload;

        // The server's reply or the error is only logged, and the local file is kept in either
        // case.
        if (upload.error == null)
        {
            Debug.Log("upload done: " + upload.text);
        }
        else
        {
            Debug.Log("Error during upload: " + upload.error);
        }



        // Quit is scheduled whether the upload succeeded or failed. IsInvoking prevents a second
        // scheduling while one is still pending.
        if (IsInvoking("quit") == false)
        {
            Invoke("quit", 2.0f);
        }
    }

    /// <summary>
    /// This is the entry point Save schedules by name. It starts the coroutine with the current
    /// path and uploadurl, so path must already have been set by SaveHeader or Save.
    /// </summary>
    public void UploadFile()
    {
        StartCoroutine(UploadFile(path, uploadurl));
        Debug.Log("path " + path);
    }

   

    /// <summary>
    /// Appends the session header. The first H row holds the date, start time, device ID, model and
    /// OS, and the second names the columns for the D rows that Save appends.
    /// </summary>
    public void SaveHeader()
    {


        date = DateTime.Now.ToString("yy-MM-dd");
        savetime = DateTime.Now.ToString("T");
        deviceid = SystemInfo.deviceUniqueIdentifier;
        device_model = SystemInfo.deviceModel;
        device_OS = SystemInfo.operatingSystem;

        // Built the same way as in Save, so the header and data rows of one device share one file.
        path = Application.persistentDataPath + "/" + deviceid + ".csv";

        StreamWriter stwriter = new StreamWriter(path, true);
        stwriter.WriteLine("H,ABCBodyParts Date:" + date + ",StartTime:" + savetime + ",Device ID:" + deviceid + ",Device Model:" + device_model + ",Device OS:" + device_OS);
        stwriter.WriteLine("H,Card Name ,Card Count,LocalLang Count,Capital Count");
        stwriter.Close();
        Debug.Log("File Created Successfully");
    }

    public void quit()
    {
        // Ends the application; inside the Unity editor this call has no effect.
        Application.Quit();
    }
}
