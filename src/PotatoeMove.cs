using UnityEngine;

/// <summary>
/// A potato that stands still until RunAway, then runs off at speed, away from the player.
/// </summary>
public class PotatoeMove : MonoBehaviour
{
    public float speed = 5f;

    private float direction;

    public void RunAway()
    {
        PlayerCtrl playerCtrl = FindObjectOfType(typeof(PlayerCtrl)) as PlayerCtrl;
        direction = transform.position.x < playerCtrl.transform.position.x ? -1f : 1f;
    }

    private void FixedUpdate()
    {
        transform.position += new Vector3(direction * speed * Time.deltaTime, 0, 0);
    }
}
