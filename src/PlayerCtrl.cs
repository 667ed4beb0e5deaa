using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The cat. CatCtrlBoss drives it in the boss fight; FeetCtrl grounds it while its feet touch a
/// Platform.
/// </summary>
public class PlayerCtrl : MonoBehaviour
{
    public SpriteRenderer rend;
    public Rigidbody2D rb;
    public bool isGrounded;
    public float playerSpeed;

    // charged jump
    public float jumpSpeedX;
    public float jumpStrength;
    public float jumpCharge;
    public float multiplier;
    public float powerBarValue;
    public float powerBarTreshold;
    public Slider powerBar;
    public GameObject canvass;
    public bool canJumpFromPlace;
    public bool tempStop;
    public bool haltJump;
    public bool haltJumpX;
    public bool bossFight;
    public bool stopTouching;

    void Awake()
    {
        rend = GetComponent<SpriteRenderer>();
        rb = GetComponent<Rigidbody2D>();
    }

    public void AutoMove(float x, float y)
    {
        rb.velocity = new Vector2(x, y);
    }

    public void StopMoving()
    {
        rb.velocity = new Vector2(0f, 0f);
    }

    /// <summary>
    /// Pushes the cat x across and jumpStrength up, spends the charge, and marks the jump as one
    /// that stops the cat when it lands.
    /// </summary>
    public void Jump(float x)
    {
        rb.AddForce(new Vector2(x, jumpStrength));
        jumpStrength = 0f;
        powerBarValue = 0f;
        powerBar.value = 0f;
        haltJump = true;
    }
}
