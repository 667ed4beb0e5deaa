/*
 * When the player enters this trigger, it tells the linked enemy's ChangePosPlayerY to chase the
 * player's current height.
 */
using UnityEngine;

public class ChangePosPlayerYActivator : MonoBehaviour
{
    public GameObject enemy;

    private ChangePosPlayerY changePosPlayerY;

    public BoxCollider2D boxCol;
    // Start is called before the first frame update
    void Start()
    {
        // The enemy object must carry a ChangePosPlayerY component.
        changePosPlayerY = enemy.gameObject.GetComponent<ChangePosPlayerY>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.gameObject.CompareTag("Player"))
        {

            changePosPlayerY.GetYOfPlayer();

        }

    }

}
