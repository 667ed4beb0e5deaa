/*
 * Sets an animator's playback speed once, in Awake: it uses the stored hard-mode speed when that
 * flag is set and normal speed 1 otherwise.
 */
using UnityEngine;

public class WingsAnimationSpeed : MonoBehaviour {


    public Animator anim;



	// Use this for initialization
	void Awake () {
		



        if (anim != null) {
            if (DataCtrl.instance.data.hardModeAnimation == true)
                anim.speed = DataCtrl.instance.data.newAnimationSpeed;
            else
                anim.speed = 1;
        }
	}



}
