/*
 * Has no members and is marked serializable, so Unity can serialize it.
 */
using UnityEngine;

[System.Serializable]
public class AudioFX
{
}
