/*
 * Each time Player enters this trigger, tells the potato's PotatoeMove to run away. The trigger
 * isn't removed, so this repeats.
 */
using UnityEngine;

public class RunAway : MonoBehaviour
{
    public GameObject potato;
    PotatoeMove potatoMove;
    void Start()
    {
        potatoMove = potato.GetComponent<PotatoeMove>();
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            potatoMove.RunAway();
        }
    }
}
