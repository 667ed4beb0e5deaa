/*
 * Gives a UI button a component method that calls DataCtrl's save.
 */
using UnityEngine;

public class SaveDataButton : MonoBehaviour
{
    public void SaveData()
    {
        DataCtrl.instance.SaveData();
    }
}
