using UnityEngine;

using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

public class Basics : MonoBehaviour
{
    public Transform cubeA, cubeB;
    //This script is just an example to explain basic usage of DOTween.
    void Start()
    {
        // Simple infinite looping:
        // Make cubeA and cubeB move back and forth
        DOTween.Init(false, true, LogBehaviour.ErrorsOnly);
       
        // SetRelative treats the target as an offset from the start position; a loop count of −1
        // with Yoyo makes the cubes move back and forth forever.
        cubeA.DOMove(new Vector3(-2, 2, 0), 1).SetRelative().SetLoops(-1, LoopType.Yoyo);
        DOTween.To(()=> cubeB.position, x => cubeB.position = x, new Vector3(-2, 2, 0), 1).SetRelative().SetLoops(-1, LoopType.Yoyo);


    }

}
