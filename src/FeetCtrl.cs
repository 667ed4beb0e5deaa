/*
 * While the feet overlap a Platform, parents the player to it so the player rides along, and marks
 * PlayerCtrl grounded. Leaving a Platform clears both.
 */
using UnityEngine;

public class FeetCtrl : MonoBehaviour
{
    public GameObject player;
    PlayerCtrl playerCtrl;
    // Start is called before the first frame update
    void Start()
    {
        useGUILayout=false;
        // Expects this object to be a direct child of the object that carries PlayerCtrl.
        playerCtrl = gameObject.transform.parent.gameObject.GetComponent<PlayerCtrl>();
    }

    public void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Platform"))
        {
            player.transform.parent = other.gameObject.transform;
            playerCtrl.isGrounded = true;
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Platform"))
        {
            // Leaving one platform unparents and ungrounds the player even if another is still
            // overlapped, until that one's next OnTriggerStay2D.
            player.transform.parent = null;
            playerCtrl.isGrounded = false;
        }
    }
}
