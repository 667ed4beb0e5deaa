/*
 * On a Player entering this trigger, starts the linked enemy's MovingAtoB at speed and sets its
 * return speed. It then destroys boxCol so the trigger fires once.
 */
using UnityEngine;

public class EnemyActivator : MonoBehaviour
{

    public GameObject enemy;
    MovingAtoB moveScript;
    public BoxCollider2D boxCol;
    public float speed;
    public float returnSpeed;
    bool isObjectStillActive = true;
    void Start()
    {
        moveScript = enemy.GetComponent<MovingAtoB>();
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            

            // Once the enemy is found inactive, the flag stays false, because nothing sets it
            // back.
            if (moveScript.gameObject.activeSelf == false)
            {
                isObjectStillActive = false;
            }
            if (isObjectStillActive == true)
            {
                moveScript.Moving(speed);
                moveScript.speed2 = returnSpeed;
            }

            
            Destroy(boxCol);
        }
    }
}
