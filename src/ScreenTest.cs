/*
 * Stores a rough aspect class in DataCtrl, then letterboxes or pillarboxes this camera's viewport
 * to 16:9.
 */
using UnityEngine;

public class ScreenTest : MonoBehaviour
{
    void Start()
    {
        useGUILayout = false;
        float targetAspect = 16f / 9f;
        float windowAspect = (float)Screen.width / Screen.height;
        // Codes 169, 32 and 43 are stored for aspect ratios of at least 1.7, at least 1.5, and
        // anything lower.
        if (windowAspect >= 1.7)
        {
            DataCtrl.instance.data.AspectRatioScreen = 169;
        }
        else if (windowAspect >= 1.5)
        {
            DataCtrl.instance.data.AspectRatioScreen = 32;
        }
        else
        {
            DataCtrl.instance.data.AspectRatioScreen = 43;
        }
        float scaleHeight = windowAspect / targetAspect;
        Camera cam = GetComponent<Camera>();
        // Narrower than 16:9, the height shrinks and is centred. For 4:3, 1.333 / 1.778 gives
        // 0.75, leaving bars of 0.125 at the top and bottom.
        if (scaleHeight < 1f)
        {
            Rect rect = cam.rect;
            rect.width = 1f;
            rect.height = scaleHeight;
            rect.x = 0;
            rect.y = (1f - scaleHeight) / 2;
            cam.rect = rect;
            return;
        }
        // Wider or equal, the width shrinks and is centred. For 21:9, scaleHeight is 1.3125,
        // giving a width of 0.762 and x of 0.119.
        float scaleWidth = 1f / scaleHeight;
        Rect widthRect = cam.rect;
        widthRect.width = scaleWidth;
        widthRect.height = 1f;
        widthRect.x = (1f - scaleWidth) / 2;
        widthRect.y = 0;
        cam.rect = widthRect;

    }
}
