/*
 * Holds nine audio clip references for player sound effects, with no behavior.
 */
using UnityEngine;

/// <summary>
/// Lets Unity serialize and show these fields when an instance is a component field.
/// </summary>
[System.Serializable]
public class PlayerAudio
{
    public AudioClip playerJump;
    public AudioClip nindze;
    public AudioClip MineBombExplosion;
    public AudioClip laser;
    public AudioClip catDollarPickUp;
    public AudioClip bumerangasNukerta;
    public AudioClip success;
    public AudioClip fail;
    public AudioClip trampoline;
}
