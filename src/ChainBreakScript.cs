/*
 * When any 2D joint on this object breaks, the object is retagged Player.
 */
using UnityEngine;

public class ChainBreakScript : MonoBehaviour
{
    private void OnJointBreak2D(Joint2D other)
    {
        gameObject.tag = "Player";
    }
}
