/*
 * Moves its object along local +x at 7 units per second for 0.3 seconds, then reverses to −x. It
 * destroys itself on touching anything tagged Player.
 */
using UnityEngine;

public class Boomernag : MonoBehaviour
{
    PlayerCtrl playerCtrl;
    private float speed = 7f;
    bool returning;
    float boomerangTimer;

    void OnEnable()
    {
        playerCtrl = FindObjectOfType(typeof(PlayerCtrl)) as PlayerCtrl;
        boomerangTimer = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // OnEnable resets the timer, so a re-enabled object flies outward again.
        boomerangTimer += Time.deltaTime;
        if (boomerangTimer >= 0.3f)
        {
            returning = true;
        }
        if (!returning)        {
            // Translate works in local space by default, so the path follows the object's
            // rotation.
            transform.Translate(new Vector3(1, 0, 0) * speed * Time.deltaTime);
        }
        else
        {
            transform.Translate(new Vector3(-1, 0, 0) * speed * Time.deltaTime);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.transform.tag == "Player")
        {
            Destroy(this.gameObject);
        }
    }
}
