using UnityEngine;

/// <summary>
/// Gives the camera the target aspect set in the inspector.
/// </summary>
public class ScreenResolutionChanger : MonoBehaviour
{
    public Camera cam;
    public float targetAspect;
    void Start()
    {
        cam.aspect = targetAspect;
    }
}
