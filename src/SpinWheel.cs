using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The daily bonus wheel: once allowedToSpin it turns, slows to a stop on one of its sectors and
/// pays that sector's prize in cat dollars; DailyBonus then calls JunkCongrats.
/// </summary>
public class SpinWheel : MonoBehaviour
{
    // One prize a sector, in the order the sectors pass the pointer.
    public int[] prizes;
    // Degrees a second that the spin loses each second.
    public float slowDown = 360f;
    public GameObject congratsPanel;
    public Text prizeText;
    public bool allowedToSpin;
    public bool gotTheResult;

    private float angle;
    private float spinSpeed;
    private int prize;

    void Update()
    {
        if (allowedToSpin)
        {
            allowedToSpin = false;
            spinSpeed = Random.Range(720, 1440);
        }
        if (spinSpeed > 0f)
        {
            angle = (angle + spinSpeed * Time.deltaTime) % 360f;
            transform.rotation = Quaternion.Euler(new Vector3(0, 0, -angle));
            spinSpeed -= slowDown * Time.deltaTime;
            if (spinSpeed <= 0f)
            {
                prize = prizes[(int)(angle / 360f * prizes.Length)];
                DataCtrl.instance.data.catDollars += prize;
                DataCtrl.instance.SaveData();
                gotTheResult = true;
            }
        }
    }

    public void JunkCongrats()
    {
        congratsPanel.SetActive(true);
        prizeText.text = prize.ToString();
    }
}
