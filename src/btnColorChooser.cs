/*
 * Themes the pause, second-chance and level-complete UI once in Awake, based on
 * DataCtrl.instance.data.tileColor. Values 1 and 4 each pick their own look, and any other value
 * falls back to a third. The sliders get fixed Color32 values and a handle sprite for the theme.
 * Button and panel images take sprites by fixed index from Resources.LoadAll("UI/btn_all"), plus
 * one leaderboard sprite from "UI/btnRest", so the indices depend on the order those folders
 * return. DataCtrl.instance must be set before this Awake runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class btnColorChooser : MonoBehaviour
{
    // slider spalvu keitimui
    public Image soundFillColor;
    public Image soundBackgroundColor;
    public Image soundHandle;
    public Image musicFillColor;
    public Image musicBackgroundColor;
    public Image musicHandle;

    // menu pauze
    public Image btnPauseOriginaliamUI;
    /// <summary>
    /// Handle sprite for theme 1.
    /// </summary>
    public Sprite elekrineNata;
    /// <summary>
    /// Handle sprite for every theme other than 1 and 4.
    /// </summary>
    public Sprite violetineNata;
    /// <summary>
    /// Handle sprite for theme 4.
    /// </summary>
    public Sprite zaliaNata;
    // blokas fonas - diedo, baige, pauze
    public Image pauseBlokasFonas;
    public Image btnHome;
    public Image btnRestart;
    public Image btnResume;
    public Image btnMusic;
    public Image btnSound;
    /// <summary>
    /// Second-chance block and its buttons, reskinned together with the pause block.
    /// </summary>
    public Image secondChanceBlokasFonas;
    public Image btnCancel;
    public Image btnWatchAd;
    /// <summary>
    /// Level-complete block, its side panels and its buttons.
    /// </summary>
    public Image levelCompleteBlokas;
    public Image kairysBlokas;
    public Image desinysBlokas;
    public Image exitToMenu;
    public Image restartLevel;
    public Image leaderboard;
    public Image watchVideoAd;

    public Image btnSkipScene;
    public Image btnResetScene;

    public Image btnGiveUp;



    //funkcija, kuri pasileidzia 1 karta paleidus programa
    void Awake()
    {

        // spalvu keitimas
        if (DataCtrl.instance.data.tileColor == 1)
        {
            // In theme 1 the sound and music sliders get the same fill, background and handle, so
            // the two always match.
            soundFillColor.color = new Color32(17, 67, 79, 255);
            soundBackgroundColor.color = new Color32(86, 165, 176, 255);
            musicFillColor.color = new Color32(17, 67, 79, 255);
            musicBackgroundColor.color = new Color32(86, 165, 176, 255);
            soundHandle.sprite = elekrineNata;
            soundHandle.color = new Color32(128, 229, 210, 255);
            musicHandle.sprite = elekrineNata;
            musicHandle.color = new Color32(128, 229, 210, 255);
        }
        else if (DataCtrl.instance.data.tileColor == 4)
        {
            // Theme 4 uses the same layout as theme 1, with its own colors and handle sprite.
            soundFillColor.color = new Color32(14, 74, 19, 255);
            soundBackgroundColor.color = new Color32(115, 235, 113, 255);
            musicFillColor.color = new Color32(14, 74, 19, 255);
            musicBackgroundColor.color = new Color32(115, 235, 113, 255);
            soundHandle.sprite = zaliaNata;
            soundHandle.color = new Color32(212, 212, 212, 255);
            musicHandle.sprite = zaliaNata;
            musicHandle.color = new Color32(212, 212, 212, 255);
        }

        else
        {
            // This fallback covers every tileColor except 1 and 4, including 0.
            soundFillColor.color = new Color32(60, 13, 92, 255);
            soundBackgroundColor.color = new Color32(177, 103, 212, 255);
            musicFillColor.color = new Color32(60, 13, 92, 255);
            musicBackgroundColor.color = new Color32(177, 103, 212, 255);
            soundHandle.sprite = violetineNata;
            soundHandle.color = new Color32(215, 171, 212, 255);
            musicHandle.sprite = violetineNata;
            musicHandle.color = new Color32(215, 171, 212, 255);
        }




        // Each element is cast to Sprite below. A non-Sprite at an index throws
        // InvalidCastException, and an array that is too short throws IndexOutOfRangeException.
        Object[] array = Resources.LoadAll("UI/btn_all");
        Object[] arrayRestartui = Resources.LoadAll("UI/btnRest");

        // pause mygtukas
        if (DataCtrl.instance.data.tileColor == 1)
        {
            // Each section below repeats the same three-way tileColor test and differs only in the
            // indices it reads.
            btnPauseOriginaliamUI.sprite = (Sprite)array[17];

        }
        else if (DataCtrl.instance.data.tileColor == 4)
        {
            btnPauseOriginaliamUI.sprite = (Sprite)array[23];

        }
        else
        {
            btnPauseOriginaliamUI.sprite = (Sprite)array[34];

        }

        //skip scene

        if (DataCtrl.instance.data.tileColor == 1)
        {
            // Skip and reset share one sprite per theme, at the same index the block backgrounds
            // use.
            btnSkipScene.sprite = (Sprite)array[6];
            btnResetScene.sprite = (Sprite)array[6];
        }
        else if (DataCtrl.instance.data.tileColor == 4)
        {
            btnSkipScene.sprite = (Sprite)array[7];
            btnResetScene.sprite = (Sprite)array[7];
        }
        else
        {
            btnSkipScene.sprite = (Sprite)array[5];
            btnResetScene.sprite = (Sprite)array[5];
        }


        // blokas fonas
        if (DataCtrl.instance.data.tileColor == 1)
        {
            // In each theme this uses the same index as the skip and reset buttons.
            pauseBlokasFonas.sprite = (Sprite)array[6];

        }
        else if (DataCtrl.instance.data.tileColor == 4)
        {
            pauseBlokasFonas.sprite = (Sprite)array[7];

        }
        else
        {
            pauseBlokasFonas.sprite = (Sprite)array[5];

        }

        // Home button
        if (DataCtrl.instance.data.tileColor == 1)
        {
            btnHome.sprite = (Sprite)array[11];

        }
        else if (DataCtrl.instance.data.tileColor == 4)
        {
            btnHome.sprite = (Sprite)array[21];

        }
        else
        {
            btnHome.sprite = (Sprite)array[29];

        }

        // Restart button
        if (DataCtrl.instance.data.tileColor == 1)
        {
            btnRestart.sprite = (Sprite)array[13];

        }
        else if (DataCtrl.instance.data.tileColor == 4)
        {
            btnRestart.sprite = (Sprite)array[24];

        }
        else
        {
            btnRestart.sprite = (Sprite)array[36];

        }

        // Resume button
        if (DataCtrl.instance.data.tileColor == 1)
        {
            btnResume.sprite = (Sprite)array[14];

        }
        else if (DataCtrl.instance.data.tileColor == 4)
        {
            btnResume.sprite = (Sprite)array[25];

        }
        else
        {
            btnResume.sprite = (Sprite)array[35];

        }

        // Music button
        if (DataCtrl.instance.data.tileColor == 1)
        {
            btnMusic.sprite = (Sprite)array[12];

        }
        else if (DataCtrl.instance.data.tileColor == 4)
        {
            btnMusic.sprite = (Sprite)array[22];

        }
        else
        {
            btnMusic.sprite = (Sprite)array[33];

        }

        // sound button
        if (DataCtrl.instance.data.tileColor == 1)
        {
            btnSound.sprite = (Sprite)array[15];

        }
        else if (DataCtrl.instance.data.tileColor == 4)
        {
            btnSound.sprite = (Sprite)array[26];

        }
        else
        {
            btnSound.sprite = (Sprite)array[39];

        }
        //blokas - antros sansės + give up
        if (DataCtrl.instance.data.tileColor == 1)
        {
            // Shares the block sprite with the pause panel in every theme.
            secondChanceBlokasFonas.sprite = (Sprite)array[6];

        }
        else if (DataCtrl.instance.data.tileColor == 4)
        {
            secondChanceBlokasFonas.sprite = (Sprite)array[7];

        }
        else
        {
            secondChanceBlokasFonas.sprite = (Sprite)array[5];

        }

        // blokas - antros sansės -Skip button
        if (DataCtrl.instance.data.tileColor == 1)
        {
            // Cancel and Give Up read the same index in each theme.
            btnCancel.sprite = (Sprite)array[10];

        }
        else if (DataCtrl.instance.data.tileColor == 4)
        {
            btnCancel.sprite = (Sprite)array[20];

        }
        else
        {
            btnCancel.sprite = (Sprite)array[9];

        }

        // blokas - give up
        if (DataCtrl.instance.data.tileColor == 1)
        {
            btnGiveUp.sprite = (Sprite)array[10];

        }
        else if (DataCtrl.instance.data.tileColor == 4)
        {
            btnGiveUp.sprite = (Sprite)array[20];

        }
        else
        {
            btnGiveUp.sprite = (Sprite)array[9];

        }
        // blokas - antros sansės - watch video button
        if (DataCtrl.instance.data.tileColor == 1)
        {
            btnWatchAd.sprite = (Sprite)array[16];

        }
        else if (DataCtrl.instance.data.tileColor == 4)
        {
            btnWatchAd.sprite = (Sprite)array[27];

        }
        else
        {
            btnWatchAd.sprite = (Sprite)array[40];

        }

        // blokai paversti level complete ekrane

        if (DataCtrl.instance.data.tileColor == 1)
        {
            // The level-complete panels reuse the block index. Exit, restart and ad use the same
            // indices as cancel, restart and watch-ad: 10, 13 and 16 here.
            levelCompleteBlokas.sprite = (Sprite)array[6];
            kairysBlokas.sprite = (Sprite)array[6];
            desinysBlokas.sprite = (Sprite)array[6];
            exitToMenu.sprite = (Sprite)array[10];
            restartLevel.sprite = (Sprite)array[13];
            watchVideoAd.sprite = (Sprite)array[16];
            leaderboard.sprite = (Sprite)arrayRestartui[1];

        }
        else if (DataCtrl.instance.data.tileColor == 4)
        {
            // Same pattern for theme 4: 20, 24 and 27 match the cancel, restart and watch-ad
            // indices above.
            levelCompleteBlokas.sprite = (Sprite)array[7];
            kairysBlokas.sprite = (Sprite)array[7];
            desinysBlokas.sprite = (Sprite)array[7];
            exitToMenu.sprite = (Sprite)array[20];
            restartLevel.sprite = (Sprite)array[24];
            watchVideoAd.sprite = (Sprite)array[27];
            leaderboard.sprite = (Sprite)arrayRestartui[2];

        }
        else
        {
            // Same pattern for the fallback theme: 9, 36 and 40.
            levelCompleteBlokas.sprite = (Sprite)array[5];
            kairysBlokas.sprite = (Sprite)array[5];
            desinysBlokas.sprite = (Sprite)array[5];
            exitToMenu.sprite = (Sprite)array[9];
            restartLevel.sprite = (Sprite)array[36];
            watchVideoAd.sprite = (Sprite)array[40];
            // In the fallback theme the leaderboard sprite comes from the main array, while themes
            // 1 and 4 read it from arrayRestartui.
            leaderboard.sprite = (Sprite)array[31];

        }



    }
}
