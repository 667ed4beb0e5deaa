/*
 * Locks a spin-wheel button behind a cooldown of msToWait milliseconds, counted from the last spin
 * time, which is saved in PlayerPrefs. Update handles a finished SpinWheel result, then either
 * enables the button or shows the time left as hours, minutes and seconds. WheelSpinned records
 * the spin, locks the button, and one second later allows the SpinWheel to spin.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class DailyBonus : MonoBehaviour
{

	public Text wheelTimer;
	public GameObject wheel;
	public GameObject overlay;
	public Animator ratoAnimator;
    public Button btn_wheel;
    public SpinWheel spinWheel;
	/// <summary>
	/// In milliseconds: the default 10 makes the wheel ready again after
	/// 0.01 s.
	/// </summary>
	public float msToWait = 10f;

	private ulong lastWheelSpin;

	void Start()
	{
		// With nothing saved, the default "0" makes the elapsed time huge, so the wheel is ready
		// on the first run.
		lastWheelSpin = UInt64.Parse(PlayerPrefs.GetString("LastWheelSpin", "0"));
		if (IsWheelReady())
		{
			btn_wheel.interactable = true;
		}
		else
		{
			btn_wheel.interactable = false;
		}
	}

	void Update()
	{
		
        if (spinWheel.gotTheResult){
            spinWheel.gotTheResult = false;
            ratoAnimator.SetInteger("IsVirsaus", 2);

            
            spinWheel.JunkCongrats();
        }

        if (IsWheelReady())
		{
			btn_wheel.interactable = true;
			return;
		}

		// Example: with msToWait 3,600,000 and 600,000 ms elapsed, secondsLeft is 3000, shown as
		// "0h 50m 00s".
		ulong diff = ((ulong) System.DateTime.Now.Ticks) - lastWheelSpin;
		ulong m = diff / TimeSpan.TicksPerMillisecond;
		float secondsLeft = (msToWait - m) / 1000.0f;

		string r = "";
		r += ((int)secondsLeft / 3600).ToString() + "h ";
		secondsLeft -= ((int)secondsLeft / 3600) * 3600;

		r += ((int)secondsLeft / 60).ToString("00") + "m ";
		r += ((int)secondsLeft % 60).ToString("00") + "s";

		wheelTimer.text = r;


	}

	public void WheelSpinned()
	{
		lastWheelSpin = (ulong)DateTime.Now.Ticks;
		// Saved as a string because the DateTime tick count is a 64-bit value.
		PlayerPrefs.SetString("LastWheelSpin", lastWheelSpin.ToString()); // save 'now' time
		btn_wheel.interactable = false;
		overlay.SetActive(true);
		ratoAnimator.SetInteger("IsVirsaus", 1);

        StartCoroutine(CanSpin());
        
    }

    private bool IsWheelReady() {

        ulong diff = ((ulong)System.DateTime.Now.Ticks) - lastWheelSpin;
        ulong m = diff / TimeSpan.TicksPerMillisecond;
        float secondsLeft = (msToWait - m) / 1000.0f;

        if (secondsLeft < 0)
        {
            wheelTimer.text = "Ready to spin!";
            
            return true;

        }
        return false;

    }
   
IEnumerator CanSpin(){

        yield return new WaitForSeconds(1f);

        spinWheel.allowedToSpin = true;
}


}
