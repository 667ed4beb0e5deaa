/*
 * Drifts an object along its negative right axis and offsets it along its starting negative up
 * axis by a cosine of a growing phase, which traces a wave. The object destroys itself after
 * destroyAfterSeconds.
 */
using UnityEngine;

public class CosMovement : MonoBehaviour
{

    public float MoveSpeed;
    public float frequency;         // Speed of sine movement
    public float magnitude;         // Size of sine movement
    Vector3 axis;
    Vector3 pos;
    public int destroyAfterSeconds;
    float phase;
    GameObject explosionParent;
    public Animator anim;
    float pridedamaSuma;

    /// <summary>
    /// The phase step per physics tick is 0.0208325 with hard-mode animation and 0.01665 otherwise.
    /// The wave therefore runs about 1.25 times faster next to the sped-up animator.
    /// </summary>
    private void Awake()
    {
        if (anim != null)
        {
            if (DataCtrl.instance.data.hardModeAnimation == true)
            {
                anim.speed = DataCtrl.instance.data.newAnimationSpeed;
                pridedamaSuma = 0.0208325f;
            }
            else
            {
                anim.speed = 1f;
                pridedamaSuma = 0.01665f;
            }
        }
        else
        {
            pridedamaSuma = 0.01665f;
        }
    }

    void Start()
    {
        // pos holds the wave's centre line. The cosine offset is added to it each tick and never
        // stored into it.
        pos = transform.position;
        Destroy(gameObject, destroyAfterSeconds);
        // Read once, so later rotation doesn't turn the wave direction, though the drift still
        // follows transform.right.
        axis = -transform.up;
    }
    void FixedUpdate()
    {

        // Move along X Axis
        phase += pridedamaSuma;
        // Inside FixedUpdate, deltaTime is the fixed step, so MoveSpeed is in units per second.
        pos += -transform.right * Time.deltaTime * MoveSpeed;

        // Move Up and Down along Y Axis in a sine wave
        transform.position = pos + axis * Mathf.Cos(phase * frequency) * magnitude;

    }
}
