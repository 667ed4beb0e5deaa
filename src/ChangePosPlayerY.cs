/*
 * Moves an enemy body sideways at a constant speed and, when GetYOfPlayer is called, steers it to
 * the player's height at that moment. Update rewrites the x velocity every frame, then AttackMove
 * changes the y velocity by 50 units per second each second toward the recorded playerY and zeroes
 * it when that height is reached.
 */
using UnityEngine;

public class ChangePosPlayerY : MonoBehaviour
{

    private PlayerCtrl playerCtrl;

    private Rigidbody2D rb;
    public float speed;

    private bool kiltIVirsu;
    private bool leistisZemyn;
    private float velocityY;
    private float playerY;
    public Animator anim;

    void Awake()
    {

        // DataCtrl.instance must already exist when this Awake runs.
        if (anim != null)
        {
            if (DataCtrl.instance.data.hardModeAnimation)
            {
                anim.speed = DataCtrl.instance.data.newAnimationSpeed;
            }
            else
            {
                anim.speed = 1f;
            }
        }
    }
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        playerCtrl = FindObjectOfType(typeof(PlayerCtrl)) as PlayerCtrl;
    }


    void Update()
    {

        rb.velocity = new Vector2(speed, rb.velocity.y);
        AttackMove();
    }

    private void AttackMove()
    {

        if (kiltIVirsu)
        {

            velocityY = rb.velocity.y + 50f * Time.deltaTime;
            // Because the test is >=, the climb stops on the first frame at or past the target,
            // even if it overshoots.
            if (this.transform.position.y >= playerY)
            {
                rb.velocity = new Vector2(rb.velocity.x, 0);
                kiltIVirsu = false;
            }
            else
            {
                rb.velocity = new Vector2(rb.velocity.x, velocityY);
            }
        }
        else if (leistisZemyn)
        {
            velocityY = rb.velocity.y - 50f * Time.deltaTime;
            if (this.transform.position.y <= playerY)
            {
                rb.velocity = new Vector2(rb.velocity.x, 0);
                leistisZemyn = false;
            }
            else
            {
                rb.velocity = new Vector2(rb.velocity.x, velocityY);
            }

        }


    }
    /// <summary>
    /// The direction is fixed at call time. If both flags end up set, climbing wins because
    /// AttackMove checks it first.
    /// </summary>
    public void GetYOfPlayer()
    {

        playerY = playerCtrl.transform.position.y;

        if (this.transform.position.y <= playerCtrl.transform.position.y)
        {

            kiltIVirsu = true;

        }
        else
        {

            leistisZemyn = true;

        }



    }

}
