/*
 * Steps through a thirteen-line intro dialogue one click at a time, then moves on to the HUB
 * scene. A mouse click on this object raises the LineText counter. Every frame, Update reads that
 * counter, shows the one text object that matches it and hides the other twelve. For most lines it
 * also shows one of four chef portraits and hides the rest. When the counter runs past the last
 * line, the SkipIntro flag is set, saved to PlayerPrefs and the HUB scene is loaded.
 */
using UnityEngine;

/// <summary>
/// Relies on Unity calling OnMouseDown, which only happens when this GameObject has a collider that
/// can receive the click.
/// </summary>
public class TextManager : MonoBehaviour
{
    /// <summary>
    /// Zero-based index of the dialogue line on screen. A value of n shows Text_(n+1), so 0 shows
    /// Text_1 and 12 shows Text_13. Being public, it can also be set in the Inspector. Negative
    /// values match no branch, so nothing is shown or hidden.
    /// </summary>
    public int LineText = 0;
    /// <summary>
    /// The thirteen dialogue objects. Each must be assigned, because every branch of Update calls
    /// SetActive on all of them.
    /// </summary>
    public GameObject Text_1;
    public GameObject Text_2;
    public GameObject Text_3;
    public GameObject Text_4;
    public GameObject Text_5;
    public GameObject Text_6;
    public GameObject Text_7;
    public GameObject Text_8;
    public GameObject Text_9;
    public GameObject Text_10;
    public GameObject Text_11;
    public GameObject Text_12;
    public GameObject Text_13;
    /// <summary>
    /// Portrait objects. Only one is made active on lines that set a portrait, and lines that do
    /// not set one leave the previous portrait showing.
    /// </summary>
    public GameObject Chef_Normal;
    public GameObject Chef_Venere;
    public GameObject Chef_InLove;
    public GameObject Chef_OnFire;
    /// <summary>
    /// Set to 1 either in the Inspector or once LineText reaches 13. A value of 1 makes Update save
    /// it and leave the scene on the next frame.
    /// </summary>
    public int SkipIntro;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // These branches are separate ifs, not else-ifs. At most one matches because each tests a
        // different exact value. The same SetActive calls are repeated every frame while the value
        // holds, which has no further effect after the first frame.
        if (LineText == 0)
        {
            Text_1.SetActive(true);

            Text_2.SetActive(false);
            Text_3.SetActive(false);
            Text_4.SetActive(false);
            Text_5.SetActive(false);
            Text_6.SetActive(false);
            Text_7.SetActive(false);
            Text_8.SetActive(false);
            Text_9.SetActive(false);
            Text_10.SetActive(false);
            Text_11.SetActive(false);
            Text_12.SetActive(false);
            Text_13.SetActive(false);
            Chef_InLove.SetActive(true);
            Chef_Normal.SetActive(false);
            Chef_OnFire.SetActive(false);
            Chef_Venere.SetActive(false);
        }
        if (LineText == 1)
        {
            Text_2.SetActive(true);

            Text_1.SetActive(false);
            Text_3.SetActive(false);
            Text_4.SetActive(false);
            Text_5.SetActive(false);
            Text_6.SetActive(false);
            Text_7.SetActive(false);
            Text_8.SetActive(false);
            Text_9.SetActive(false);
            Text_10.SetActive(false);
            Text_11.SetActive(false);
            Text_12.SetActive(false);
            Text_13.SetActive(false);
            Chef_InLove.SetActive(false);
            Chef_Normal.SetActive(true);
            Chef_OnFire.SetActive(false);
            Chef_Venere.SetActive(false);
        }
        if (LineText == 2)
        {
            Text_3.SetActive(true);

            Text_1.SetActive(false);
            Text_2.SetActive(false);
            Text_4.SetActive(false);
            Text_5.SetActive(false);
            Text_6.SetActive(false);
            Text_7.SetActive(false);
            Text_8.SetActive(false);
            Text_9.SetActive(false);
            Text_10.SetActive(false);
            Text_11.SetActive(false);
            Text_12.SetActive(false);
            Text_13.SetActive(false);
        }
        if (LineText == 3)
        {
            Text_4.SetActive(true);

            Text_1.SetActive(false);
            Text_2.SetActive(false);
            Text_3.SetActive(false);
            Text_5.SetActive(false);
            Text_6.SetActive(false);
            Text_7.SetActive(false);
            Text_8.SetActive(false);
            Text_9.SetActive(false);
            Text_10.SetActive(false);
            Text_11.SetActive(false);
            Text_12.SetActive(false);
            Text_13.SetActive(false);
            Chef_InLove.SetActive(true);
            Chef_Normal.SetActive(false);
            Chef_OnFire.SetActive(false);
            Chef_Venere.SetActive(false);
        }
        if (LineText == 4)
        {
            Text_5.SetActive(true);

            Text_1.SetActive(false);
            Text_2.SetActive(false);
            Text_3.SetActive(false);
            Text_4.SetActive(false);
            Text_6.SetActive(false);
            Text_7.SetActive(false);
            Text_8.SetActive(false);
            Text_9.SetActive(false);
            Text_10.SetActive(false);
            Text_11.SetActive(false);
            Text_12.SetActive(false);
            Text_13.SetActive(false);
            Chef_InLove.SetActive(false);
            Chef_Normal.SetActive(false);
            Chef_OnFire.SetActive(false);
            Chef_Venere.SetActive(true);
        }
        if (LineText == 5)
        {
            Text_6.SetActive(true);

            Text_1.SetActive(false);
            Text_2.SetActive(false);
            Text_3.SetActive(false);
            Text_4.SetActive(false);
            Text_5.SetActive(false);
            Text_7.SetActive(false);
            Text_8.SetActive(false);
            Text_9.SetActive(false);
            Text_10.SetActive(false);
            Text_11.SetActive(false);
            Text_12.SetActive(false);
            Text_13.SetActive(false);
        }
        if (LineText == 6)
        {
            Text_7.SetActive(true);

            Text_1.SetActive(false);
            Text_2.SetActive(false);
            Text_3.SetActive(false);
            Text_4.SetActive(false);
            Text_5.SetActive(false);
            Text_6.SetActive(false);
            Text_8.SetActive(false);
            Text_9.SetActive(false);
            Text_10.SetActive(false);
            Text_11.SetActive(false);
            Text_12.SetActive(false);
            Text_13.SetActive(false);
        }
        if (LineText == 7)
        {
            Text_8.SetActive(true);

            Text_1.SetActive(false);
            Text_2.SetActive(false);
            Text_3.SetActive(false);
            Text_4.SetActive(false);
            Text_5.SetActive(false);
            Text_6.SetActive(false);
            Text_7.SetActive(false);
            Text_9.SetActive(false);
            Text_10.SetActive(false);
            Text_11.SetActive(false);
            Text_12.SetActive(false);
            Text_13.SetActive(false);
            Chef_InLove.SetActive(false);
            Chef_Normal.SetActive(false);
            Chef_OnFire.SetActive(true);
            Chef_Venere.SetActive(false);
        }
        if (LineText == 8)
        {
            Text_9.SetActive(true);

            Text_1.SetActive(false);
            Text_2.SetActive(false);
            Text_3.SetActive(false);
            Text_4.SetActive(false);
            Text_5.SetActive(false);
            Text_6.SetActive(false);
            Text_7.SetActive(false);
            Text_8.SetActive(false);
            Text_10.SetActive(false);
            Text_11.SetActive(false);
            Text_12.SetActive(false);
            Text_13.SetActive(false);
            Chef_InLove.SetActive(false);
            Chef_Normal.SetActive(false);
            Chef_OnFire.SetActive(true);
            Chef_Venere.SetActive(false);
        }
        if (LineText == 9)
        {
            Text_10.SetActive(true);

            Text_1.SetActive(false);
            Text_2.SetActive(false);
            Text_3.SetActive(false);
            Text_4.SetActive(false);
            Text_5.SetActive(false);
            Text_6.SetActive(false);
            Text_7.SetActive(false);
            Text_8.SetActive(false);
            Text_9.SetActive(false);
            Text_11.SetActive(false);
            Text_12.SetActive(false);
            Text_13.SetActive(false);
            Chef_InLove.SetActive(false);
            Chef_Normal.SetActive(false);
            Chef_OnFire.SetActive(false);
            Chef_Venere.SetActive(true);
        }
        if (LineText == 10)
        {
            Text_11.SetActive(true);

            Text_1.SetActive(false);
            Text_2.SetActive(false);
            Text_3.SetActive(false);
            Text_4.SetActive(false);
            Text_5.SetActive(false);
            Text_6.SetActive(false);
            Text_7.SetActive(false);
            Text_8.SetActive(false);
            Text_9.SetActive(false);
            Text_10.SetActive(false);
            Text_12.SetActive(false);
            Text_13.SetActive(false);
            Chef_InLove.SetActive(true);
            Chef_Normal.SetActive(false);
            Chef_OnFire.SetActive(false);
            Chef_Venere.SetActive(false);
        }
        if (LineText == 11)
        {
            Text_12.SetActive(true);

            Text_1.SetActive(false);
            Text_2.SetActive(false);
            Text_3.SetActive(false);
            Text_4.SetActive(false);
            Text_5.SetActive(false);
            Text_6.SetActive(false);
            Text_7.SetActive(false);
            Text_8.SetActive(false);
            Text_9.SetActive(false);
            Text_10.SetActive(false);
            Text_11.SetActive(false);
            Text_13.SetActive(false);
            Chef_InLove.SetActive(false);
            Chef_Normal.SetActive(false);
            Chef_OnFire.SetActive(true);
            Chef_Venere.SetActive(false);
        }
        // This is the last dialogue line. One more click moves LineText to 13 and ends the intro.
        if (LineText == 12)
        {
            Text_13.SetActive(true);

            Text_1.SetActive(false);
            Text_2.SetActive(false);
            Text_3.SetActive(false);
            Text_4.SetActive(false);
            Text_5.SetActive(false);
            Text_6.SetActive(false);
            Text_7.SetActive(false);
            Text_8.SetActive(false);
            Text_9.SetActive(false);
            Text_10.SetActive(false);
            Text_11.SetActive(false);
            Text_12.SetActive(false);
        }
        // Uses >= rather than == so that a counter pushed past 13 still ends the intro. For
        // example, a second click registered before the scene changes would take it to 14.
        if (LineText >= 13)
        {
            SkipIntro = 1;
        }
        
        // This block runs in the same frame in which SkipIntro is set above. It also runs at once
        // if SkipIntro was already 1 from the Inspector, in which case the dialogue is never
        // shown.
        if (SkipIntro == 1)
        {
            // Stores the flag under the key "SkipIntro" so that other scenes can read it back
            // through PlayerPrefs.GetInt.
            PlayerPrefs.SetInt("SkipIntro", SkipIntro);
            // Loads the scene named "HUB" by name, so a scene with exactly that name must be
            // included in the build.
            Application.LoadLevel("HUB");
        }

    }
    /// <summary>
    /// Called by Unity on the frame the mouse button is pressed over this object's collider. It
    /// only advances the counter, and Update redraws the text and portraits from the new value.
    /// </summary>
    void OnMouseDown()
    {
        // Each click moves forward exactly one line. The counter has no upper bound of its own, so
        // the >= 13 check in Update is what ends the sequence.
        LineText++;
    }
    
}
