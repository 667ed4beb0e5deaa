/*
 * Fades the sprite out when PlayerFeet touches it, then removes its colliders. canFade is cleared
 * on the first touch, so the fade starts only once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fading : MonoBehaviour
{
    SpriteRenderer rend;
    public bool canFade = true;
    public float destroySpeed = 0.05f;
    Color c;
    BoxCollider2D boxCollider;
    public BoxCollider2D triggerCollider;

    // Start is called before the first frame update
    void Start()
    {
        // This is the first BoxCollider2D that GetComponent finds on the object, and it is the one
        // destroyed after the fade.
        boxCollider = GetComponent<BoxCollider2D>();
        rend = GetComponent<SpriteRenderer>();
        c = rend.material.color;
        c.a = 1;
        rend.material.color = c;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("PlayerFeet") && canFade == true)
        {
            canFade = false;
            StartCoroutine(FadeOut());
        }
    }
   
    

    IEnumerator FadeOut()
    {
        
        // Alpha drops by destroySpeed every 0.05 s. With the default 0.05 that is about 21 steps,
        // roughly one second.
        for (float f = 1f; f >= 0; f-=destroySpeed) {
            Color c = rend.material.color;
            c.a = f;
            rend.material.color = c;
            yield return new WaitForSeconds(0.05f);
        }
        // Float steps can end just above zero, so alpha is forced to 0 using the colour stored in
        // Start.
        this.c.a = 0;
        rend.material.color = this.c;
        if (triggerCollider != null)
        {
            Destroy(triggerCollider);
        }
        Destroy(boxCollider);
    }
}
