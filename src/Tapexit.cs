/*
 * Quits the app when Escape is released twice within one second, and shows the Canvas child back
 * in between.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tapexit : MonoBehaviour
{
    public Text Exit;
    private uint exitCount;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    public void Update()
    {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            exitCount++;
            GameObject canvas = GameObject.Find("Canvas");
            canvas.transform.Find("back").gameObject.SetActive(true);
            Invoke("disableDoubleClick", 1.0f);
        }

        // The first press counts 1 and schedules a reset 1 s later; a second press before then
        // counts 2, cancels the reset and quits.
        if (exitCount == 2)
        {
            CancelInvoke("disableDoubleClick");
            Application.Quit();

        }
    }
    private void disableDoubleClick()
    {
        exitCount = 0;
        GameObject canvas = GameObject.Find("Canvas");
        canvas.transform.Find("back").gameObject.SetActive(false);
    }

}
