/*
 * Start ticks the resolution and frame-rate toggles that match the saved DataCtrl values. The
 * change methods store a new value, save it, then apply it to the screen or frame rate.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.Serialization.Formatters.Binary;

public class ScreenResolutionSettings : MonoBehaviour
{
    public Toggle pirmas;
    public Toggle antras;
    public Toggle trecias;
    public Toggle ketvirtas;
    public Toggle penktas;
    public Toggle sestas;
    public Toggle FPSsesiasdesimtl;
    public Toggle FPStrisdesimt;
    void Start()
    {
        // Only six widths have a toggle, and height isn't checked. Any other saved width leaves
        // every resolution toggle off.
        if (DataCtrl.instance.data.ScreenX == 1920)
        {
            // Setting isOn raises the toggle's onValueChanged when the value changes, so listeners
            // attached to these toggles run during Start too.
            pirmas.isOn = true;
        }
        else if (DataCtrl.instance.data.ScreenX == 1664)
        {
           antras.isOn = true;
        }
        else if (DataCtrl.instance.data.ScreenX == 1280)
        {
            trecias.isOn = true;
        }
        else if (DataCtrl.instance.data.ScreenX == 1024)
        {
            ketvirtas.isOn = true;
        }
        else if (DataCtrl.instance.data.ScreenX == 896)
        {
            penktas.isOn = true;
        }
        else if (DataCtrl.instance.data.ScreenX == 640)
        {
            sestas.isOn = true;
        }

        // Any saved rate other than 60, such as 30 or 0, ticks the second frame-rate toggle.
        if (DataCtrl.instance.data.targetFPS == 60)
        {
            FPSsesiasdesimtl.isOn = true;
        }
        else
        {
            FPStrisdesimt.isOn = true;
        }
    }

    /// <summary>
    /// Stores the width and height, saves them through DataCtrl and applies them to the screen.
    /// </summary>
    public void ChangeScreenResolution(int ScreenX, int ScreenY)
    {
        DataCtrl.instance.data.ScreenX = ScreenX;
        DataCtrl.instance.data.ScreenY = ScreenY;
        // The data is saved before the screen changes, so the stored values survive even if
        // applying them fails.
        DataCtrl.instance.SaveData();
        // The third argument asks for fullscreen.
        Screen.SetResolution(ScreenX, ScreenY, true);
    }
    /// <summary>
    /// Records the rate, saves it and sets the running frame rate.
    /// </summary>
    public void changeFPS(int targetFPS)
    {
        DataCtrl.instance.data.targetFPS = targetFPS;
        DataCtrl.instance.SaveData();
        Application.targetFrameRate = targetFPS;
    }
}
