using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds which of the 23 click-driven control schemes a level uses, one flag per index as listed
/// below. Once read, the component destroys its own game object.
/// </summary>
public class PlayerControllerSelector : MonoBehaviour {

    //0 - Click To Shoot
    //1 - Reverse Walking
    //2 - Hold Click To Freeze PLayer
    //3 - Click To Charge Jump While Walking
    //4 - Click To Jarge Jump While Stationary
    //5 - Keep Clicking To Move
    //6 - Click To Gain A Moving Boost
    //7 - Hold Click To Move
    //8 - Hold Click To Rise Up Platform
    //9 - Click To Rise Like Flappy
    //10 - Hold Click To Crouch
    //11 - Click To Roll
    //12 - Click To Teleport To Other Door Or Change Spikes
    //13 - Click To Rise Up/Down Platform (requires isKinematic)
    //14 - Click to change x direction of platform (requires isKinematic)
    //15 - Click to change gravity (use physics2d.gravity)
    //16 - click to move a square (kinematic)
    //17 - Click to shoot projectile
    //18 - Click to stop moving and jump up in place
    //19 - Click to charge jump (stop moving when charging starts)
    //20 - Hold click to hide
    //21 - Trampolines
    //22 - JumpDirectional
    [Tooltip("0 - Click To Shoot " +
        "\n1 - Reverse Walking " +
        "\n2 - Hold Click To Freeze PLayer " +
        "\n3 - Click To Charge Jump While Walking " +
        "\n4 - Click To Jarge Jump While Stationary " +
        "\n5 - Keep Clicking To Move " +
        "\n6 - Click To Gain A Moving Boost " +
        "\n7 - Hold Click To Move " +
        "\n8 - Hold Click To Rise Up Platform " +
        "\n9 - Click To Rise Like Flappy " +
        "\n10 - Hold Click To Crouch " +
        "\n11 - Click To Roll " +
        "\n12 - Click To Teleport To Other Door Or Change Spikes " +
        "\n13 - Click To Rise Up/Down Platform (requires isKinematic) " +
        "\n14 - Click to change x direction of platform (requires isKinematic) " +
        "\n15 - Click to change gravity (use physics2d.gravity) " +
        "\n16 - Click to move a square (kinematic) " +
        "\n17 - Click to shoot projectile " +
        "\n18 - Click to stop moving and jump up in place " +
        "\n19 - Click to charge jump (stop moving when charging starts) " +
        "\n20 - Hold click to hide " +
        "\n21 - Trampolines " +
        "\n22 - JumpDirectional" )]
    public bool[] controlChooseris = new bool[23];
 
    
    /// <summary>
    /// The argument is overwritten before use, so its value never matters. The returned array is
    /// the inspector array itself, not a copy. Callers should read it right away, since this call
    /// also schedules the game object for destruction.
    /// </summary>
    public bool[] Senderis(bool[] Testing) {
        Testing = controlChooseris;
        // Unity's Destroy takes effect at the end of the frame, so the return below still runs.
        Destroy(gameObject);
        return Testing;       
    }
}
