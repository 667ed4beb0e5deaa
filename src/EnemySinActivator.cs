/*
 * When Player enters, switches the enemy's SimpleMovement through MoveChanger with only the second
 * flag true, then destroys boxCol so this fires once.
 */
using UnityEngine;

public class EnemySinActivator : MonoBehaviour
{
    public GameObject enemy;
    SimpleMovement moveScript;
    public BoxCollider2D boxCol;
    void Start()
    {
        moveScript = enemy.GetComponent<SimpleMovement>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            moveScript.MoveChanger(false, true,false, false);
            Destroy(boxCol);
        }
    }
}
