using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Coins that remain uncollected are remembered across retries through DataCtrl.catDollarsList,
/// keyed by catDollarNo, so the numbers must be unique within a level.
/// </summary>
public class CatDollar_Ctrl : MonoBehaviour
{

    public GameObject catDollar;
    public int catDollarNo = 1;
    public Animator anim;


    void Awake()
    {

    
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




        // Jei zaidejas mire sioje scenoje, tuomet catDollaras koks buvo, toks ir liks.

        if (DataCtrl.instance.data.DiedOnThisLevel)
        {

            // On a retry the list already reflects the earlier run: a coin stays visible only if
            // it was still listed, meaning it was not picked up.
            if (DataCtrl.instance.catDollarsList.Contains(catDollarNo))
            {

            }
            else
            {
                catDollar.SetActive(false);
            }


        }
        else
        {
            // On a fresh run every coin registers itself; touching it removes the entry again.
            DataCtrl.instance.catDollarsList.Add(catDollarNo);
        }


    }


// cat dollar is removed from catDollarsList always when this trigger is touched
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            DataCtrl.instance.catDollarsList.Remove(catDollarNo);
        }

    }


}
