using UnityEngine;

/// <summary>
/// Exposes a camera and a target aspect in the inspector. Start does no work.
/// </summary>
public class ScreenResolutionChanger : MonoBehaviour
{
    public Camera cam;
    public float targetAspect;
    void Start()
    {

    }
}
