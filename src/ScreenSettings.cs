/*
 * Holds one option's width, height and FPS, and sends them to the ScreenResolutionSettings on
 * screenResolutionTest, found in Awake. The bool from the toggle event is ignored, so the values
 * are sent when the toggle turns on and when it turns off.
 */
using UnityEngine;

public class ScreenSettings : MonoBehaviour
{
    public GameObject screenResolutionTest;
    ScreenResolutionSettings screenResSettingsTest;
    public int ScreenasX;
    public int ScreenasY;
    public int FPS;
    private void Awake()
    {
        screenResSettingsTest = screenResolutionTest.GetComponent<ScreenResolutionSettings>();
    }

    public void SendScreenSettings(bool newEvent)
    {
        screenResSettingsTest.ChangeScreenResolution(ScreenasX, ScreenasY);
    }
    public void ChangeFPS(bool newEventas)
    {
        screenResSettingsTest.changeFPS(FPS);
    }
}
