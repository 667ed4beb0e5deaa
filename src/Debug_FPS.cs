using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts the frames in each real-time second and logs the count.
/// </summary>
public class Debug_FPS : MonoBehaviour
{
    float last_time;
    float curr_timer;
    int fps; 
    void Start()
    {
        last_time = Time.realtimeSinceStartup;
        Debug.Log("na");
    }

    void Update()
    {
        float curr_time = Time.realtimeSinceStartup; 

        curr_timer += curr_time - last_time;
        last_time = curr_time; 
        fps++;
        if (curr_timer >= 1)
        {
            Debug.Log("FPS: " + fps);
            fps = 0;
            // One second is subtracted rather than resetting to zero, so the leftover time carries
            // into the next window.
            curr_timer -= 1;
        }
    }
}
