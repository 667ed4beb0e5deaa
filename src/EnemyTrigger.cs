/*
 * After Player enters the trigger, removes boxCol and moves this object toward pos1 each physics
 * tick. pos2 is used only for the editor gizmo line.
 */
using UnityEngine;

public class EnemyTrigger : MonoBehaviour
{
    public Transform pos1;
    bool triggered = false;
    public Transform pos2;
    public float speed;
    public Transform startPos;

    public BoxCollider2D boxCol;

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            triggered = true;
            Destroy(boxCol);
        }
    }
    private void FixedUpdate()
    {
        if (triggered == true)
        {
           
            // MoveTowards stops exactly at pos1 and doesn't overshoot, so the object then stays
            // there.
            transform.position = Vector3.MoveTowards(transform.position, pos1.position, speed * Time.deltaTime);
        }
    }
    void OnDrawGizmos()
    {
        Gizmos.DrawLine(pos1.position, pos2.position);
    }
}
