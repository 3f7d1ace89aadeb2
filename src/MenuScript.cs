/*
 * Runs the menu scene. Start plays the logo tween. On the first menu load of the process only,
 * Start also builds the SDK controller, wires its three callbacks and starts it. The controller is
 * kept in a static field, so later menu loads reuse it, and Escape passes app exit to it. The
 * gameplay buttons load the saved level's map, open an Android share sheet, or open a store page.
 */
using System;
using UnityEngine;
using SDK.Api;

public class MenuScript : MonoBehaviour
{
    /// <summary>
    /// Static so the value survives scene reloads. Start raises it from 0 to 1 and nothing here
    /// resets it, so the SDK setup runs once.
    /// </summary>
    static int countPlay = 0;
    public GameObject logo;
    static SDKControl sdkControl = null;
    // Use this for initialization
    void Start()
    {
        logo.GetComponent<Leantweenconytoll>().BatDau();
        if (countPlay == 0)
        {
            sdkControl = new SDKControl();
            sdkControl.SDKFinishedListener += HandleSDKFinished;
            sdkControl.SDKFinishedExcuteListener += HandleSDKFinishedExcute;
            sdkControl.SDKErrorListener += HandleSDKError;
            sdkControl.startSDK();
            countPlay++;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // bat su kien touch vao back button tren android
          if (Input.GetKeyDown(KeyCode.Escape))
          {
            sdkControl.exitApp();
          }
    }

    #region callback sdk
    public void HandleSDKFinished(object sender, EventArgs args)
    {
    }

    public void HandleSDKFinishedExcute(object sender, EventArgs args)
    {
    }

    public void HandleSDKError(object sender, EventArgs args)
    {
    }
    #endregion

    #region gameplay
    public void StartGame()
    {
        int currentLevel = Util.GetLevel();
        // Scene names are "Map" followed by the saved level number. For example, level 3 loads
        // "Map3".
        Application.LoadLevel("Map" + currentLevel);
    }

    void shareText()
    {
        string shareSubject = String.Empty;
        string shareText = "https://play.google.com/store/apps/details?id=com.example.puzzleapp";
        AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
        // Builds a plain-text ACTION_SEND intent with an empty subject and the store link as its
        // text. The intent is wrapped in a chooser and started from Unity's current activity
        // through JNI, so this works only on an Android player.
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"), shareSubject);
        intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"), shareText);
        AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
        AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject> ("createChooser", intentObject, "YO BRO! WANNA SHARE?");
        currentActivity.Call ("startActivity", chooser);

    }

    public void ShareGame()
    {
        this.shareText();
    }

    public void RateGame ()
    {
        Application.OpenURL("market://details?id=com.example.puzzleapp");
    }
    #endregion
}
