using UnityEngine;

/// <summary>
/// Moves the enemy on its own along its left at MoveSpeed: straight, on a sine or a cosine wave
/// across its path, or not at all. MoveChanger picks the mode.
/// </summary>
public class SimpleMovement : MonoBehaviour
{
    public float MoveSpeed;
    public float frequency;
    public float magnitude;
    public bool straight = true;
    public bool sine;
    public bool cosine;
    public bool still;

    private Vector3 pos;
    private float phase;

    void Start()
    {
        pos = transform.position;
    }

    public void MoveChanger(bool straight, bool sine, bool cosine, bool still)
    {
        this.straight = straight;
        this.sine = sine;
        this.cosine = cosine;
        this.still = still;
    }

    private void FixedUpdate()
    {
        if (still)
        {
            return;
        }
        phase += Time.deltaTime;
        pos += -transform.right * Time.deltaTime * MoveSpeed;
        float wave = sine ? Mathf.Sin(phase * frequency) : cosine ? Mathf.Cos(phase * frequency) : 0f;
        transform.position = pos + transform.up * wave * magnitude;
    }
}
