/*
 * Holds the splash for 1.5 seconds, starts the fade-in, and loads the scene with build index 372
 * once the fader reports fadedOUT.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ContinueSplashScreen : MonoBehaviour
{

public FadingScreenCtrl fadingScreenCtrl;

    void Start()
    {

           StartCoroutine(Tesiam());
        
    }

     void Update () {

    if (fadingScreenCtrl.fadedOUT) {

        SceneManager.LoadScene (372);
    }
  }
         

    IEnumerator Tesiam () {
        yield return new WaitForSeconds (1.5f);
        fadingScreenCtrl.FadeINCaller ();

    }
}
