/*
 * Drives the player through PlayerCtrl on a boss stage. Before the fight it keeps the player
 * walking, and once fightStarted is set, holding and releasing input becomes a charged jump.
 * Update reads the input in ChargedJump and only raises laikasJumpint; FixedUpdate consumes that
 * flag and calls Jump, so the jump happens in a physics step. Start tints the player blue and sets
 * gravity to 5.5, and OnDisable hides the meter canvas and sets gravity to 4.
 */
using UnityEngine;

public class CatCtrlBoss : MonoBehaviour
{
    private PlayerCtrl playerCtrl;
    public bool regularWalk = true;

    public bool canJumpNow;
    public bool fightStarted;


    private bool laikasJumpint;

    void Start()
    {
        // Every method here dereferences playerCtrl, so a PlayerCtrl must be in the scene.
        playerCtrl = FindObjectOfType(typeof(PlayerCtrl)) as PlayerCtrl;
        playerCtrl.rend.color = Color.blue;

        playerCtrl.rb.gravityScale = 5.5f;
        playerCtrl.rb.isKinematic = false;
    }


    void Update()
    {
        if (fightStarted)
        {
            ChargedJump(350f);
        }
    }

    private void FixedUpdate()
    {
        if (fightStarted)
        {

            if (playerCtrl.isGrounded && !playerCtrl.canJumpFromPlace)
            {
                playerCtrl.AutoMove(playerCtrl.playerSpeed, playerCtrl.rb.velocity.y);
                playerCtrl.tempStop = true;
            }
            else if (playerCtrl.isGrounded && playerCtrl.canJumpFromPlace && playerCtrl.tempStop)
            {
                // This runs on the first grounded physics step after charging begins: it zeroes
                // horizontal speed once and clears tempStop so the step is not repeated.
                playerCtrl.AutoMove(0f, playerCtrl.rb.velocity.y);
                playerCtrl.tempStop = false;

            }



            // On landing after a halted jump, movement stops and the charge flags reset, so
            // walking resumes on the next step.
            if (playerCtrl.haltJump && playerCtrl.isGrounded)
            {
                playerCtrl.StopMoving();
                playerCtrl.haltJump = false;
                playerCtrl.haltJumpX = false;
                playerCtrl.canJumpFromPlace = false;
            }

        }
        else if (regularWalk)
        {

            playerCtrl.AutoMove(playerCtrl.playerSpeed, playerCtrl.rb.velocity.y);

        }

        if (laikasJumpint)
        {
            laikasJumpint = false;
            playerCtrl.Jump(playerCtrl.jumpSpeedX);
        }

    }


    private void ChargedJump(float X)
    {

        // Restored only while no jump is pending, so a zero set at release survives until
        // FixedUpdate uses it.
        if (!laikasJumpint) playerCtrl.jumpSpeedX = X;

        if (((Input.GetKey(KeyCode.Space)) && !playerCtrl.bossFight) || ((Input.GetMouseButton(0)) && !playerCtrl.bossFight))
        {

            playerCtrl.canJumpFromPlace = true;



            if (playerCtrl.isGrounded)
            {

                playerCtrl.jumpStrength += Time.deltaTime * playerCtrl.jumpCharge;

                // jump charge Bar stuff

                playerCtrl.powerBarValue += playerCtrl.powerBarTreshold * Time.deltaTime;
                playerCtrl.powerBar.value = playerCtrl.powerBarValue;
                canJumpNow = true;

                // max jump charge
                if (playerCtrl.jumpStrength >= 1300f)
                {
                    playerCtrl.jumpCharge = 1f;
                    playerCtrl.jumpStrength = 1300f;


                }
            }




        }
        else if (canJumpNow)
        {
            canJumpNow = false;
       

            // For example, a release at 400 jumps straight up, while 550 or more keeps the 350
            // passed from Update.
            if (playerCtrl.jumpStrength < 550f)
            {
                playerCtrl.jumpSpeedX = 0f;
            }


            laikasJumpint = true;
            playerCtrl.jumpCharge = playerCtrl.multiplier;
            playerCtrl.stopTouching = false;

        }
    }


    private void OnDisable()
    {

        if (playerCtrl.gameObject != null)
        {
            playerCtrl.canvass.SetActive(false);
            playerCtrl.rb.gravityScale = 4f;
        }


    }

    public void Stopping() {

        playerCtrl.StopMoving();
        
    }

    public void EnableJumpMeter() {

        playerCtrl.canvass.SetActive(true);
    }

}
