using UnityEngine;

/// <summary>
/// Moving(speed) sends the enemy from where it starts to pointB at that speed, and then back to the
/// start at speed2.
/// </summary>
public class MovingAtoB : MonoBehaviour
{
    public Transform pointB;
    public float speed2;

    private Vector3 startPos;
    private Vector3 endPos;
    private float speed;
    private bool moving;
    private bool returning;

    void Start()
    {
        startPos = transform.position;
        endPos = pointB.position;
    }

    public void Moving(float speed)
    {
        this.speed = speed;
        moving = true;
    }

    private void FixedUpdate()
    {
        if (moving)
        {
            Vector3 target = returning ? startPos : endPos;
            transform.position = Vector3.MoveTowards(transform.position, target, (returning ? speed2 : speed) * Time.deltaTime);
            if (transform.position == target)
            {
                moving = !returning;
                returning = !returning;
            }
        }
    }
}
