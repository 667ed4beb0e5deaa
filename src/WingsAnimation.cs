/*
 * Makes wings flap by switching which of two sprite renderers is shown every 0.2 seconds.
 * ChangeWings reschedules itself through Invoke, so the flapping continues until the object is
 * destroyed.
 */
using UnityEngine;

public class WingsAnimation : MonoBehaviour {


    public SpriteRenderer sr1;
    public SpriteRenderer sr2;






	// Use this for initialization
	void Start () {



        Invoke("ChangeWings", 0.2f);
	}



    void ChangeWings()
    {
        if (sr1.enabled == true) {

            sr1.enabled = false;
            sr2.enabled = true;
        } else {

            sr1.enabled = true;
            sr2.enabled = false;
        }

        Invoke ("ChangeWings", 0.2f);
    }





}
