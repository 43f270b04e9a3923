/*
 * Runs the in-race interface. When enabled, it shows the countdown object and the flag for the
 * saved country. Start resets the static race flags and lap count, and each frame Update refreshes
 * the score texts while GameWinLose picks the panel. LapSystem sets the static gameOver and
 * missionComplete flags that drive this choice. A win starts a delayed chain that freezes the
 * swimmers' animators, moves the championship round up, adds the reward and shows the mission
 * complete panel, and BtnController handles clicks according to which panels are active.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class GuiController : MonoBehaviour
{
    public GameObject THREtwoOneGo;
    public GameObject fad;
    /// <summary>
    /// This field is static, so it keeps its value across a scene load. Start clears it, and
    /// LapSystem sets it when the race is lost.
    /// </summary>
    public static bool gameOver = false;
    public static bool missionComplete;
    public GameObject loadingPanel;
    public GameObject ObjectivePanel;
    public GameObject GamePlayPanel;
    public GameObject PausePanel;
    public GameObject GameOverPanel;
    public GameObject MissionCompletePanel;

    /// <summary>
    /// TypeText indexes this array by SelectLevel, which Start caps at 7.
    /// </summary>
    public string[] message;

    public float letterPause = 0.2f;
    public Text missionBonusText;
    public Text timeBonusText;
    public Text totalScoreText;
    public Text gameOverReasonText;

    public static string strGameOverReason;


    /// <summary>
    /// Makes sure the mission complete sequence is invoked only once, even though GameWinLose runs
    /// every frame.
    /// </summary>
    private bool isMissionCompleteApear = false;
    public static bool isPauseOpen = false;
    public static bool isPauseClose = false;
    public static bool pause = false;

    public AudioClip[] typingSound;
    public Animator anim;
    public GameObject[] enemies;
    Animator enemyAnim;
    public Text txt_playerPosition;
    public Text go_txt_playerPosition;
    private string currentWord = string.Empty;

    /// <summary>
    /// LapSystem reads this for its lap text and for the last-lap check.
    /// </summary>
    public static int totalLaps;

    public GameObject[] flags;
    void OnSounds()
    {
        THREtwoOneGo.SetActive(true);
    }
    /// <summary>
    /// Invoke uses scaled time, so the countdown appears one second later unless time is paused.
    /// For countryID 1 to 8, only flags[countryID - 1] is shown; for example, 3 shows flags[2] and
    /// hides the other seven. Any other value, including 0 for a missing key, leaves every flag as
    /// it was, and flags needs at least eight entries.
    /// </summary>
    void OnEnable()
    {
        Invoke("OnSounds", 1f);

        if (PlayerPrefs.GetInt("countryID") == 1)
        {
            flags[0].SetActive(true);
            flags[1].SetActive(false);
            flags[2].SetActive(false);
            flags[3].SetActive(false);
            flags[4].SetActive(false);
            flags[5].SetActive(false);
            flags[6].SetActive(false);
            flags[7].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("countryID") == 2)
        {
            flags[0].SetActive(false);
            flags[1].SetActive(true);
            flags[2].SetActive(false);
            flags[3].SetActive(false);
            flags[4].SetActive(false);
            flags[5].SetActive(false);
            flags[6].SetActive(false);
            flags[7].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("countryID") == 3)
        {
            flags[0].SetActive(false);
            flags[1].SetActive(false);
            flags[2].SetActive(true);
            flags[3].SetActive(false);
            flags[4].SetActive(false);
            flags[5].SetActive(false);
            flags[6].SetActive(false);
            flags[7].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("countryID") == 4)
        {
            flags[0].SetActive(false);
            flags[1].SetActive(false);
            flags[2].SetActive(false);
            flags[3].SetActive(true);
            flags[4].SetActive(false);
            flags[5].SetActive(false);
            flags[6].SetActive(false);
            flags[7].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("countryID") == 5)
        {
            flags[0].SetActive(false);
            flags[1].SetActive(false);
            flags[2].SetActive(false);
            flags[3].SetActive(false);
            flags[4].SetActive(true);
            flags[5].SetActive(false);
            flags[6].SetActive(false);
            flags[7].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("countryID") == 6)
        {
            flags[0].SetActive(false);
            flags[1].SetActive(false);
            flags[2].SetActive(false);
            flags[3].SetActive(false);
            flags[4].SetActive(false);
            flags[5].SetActive(true);
            flags[6].SetActive(false);
            flags[7].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("countryID") == 7)
        {
            flags[0].SetActive(false);
            flags[1].SetActive(false);
            flags[2].SetActive(false);
            flags[3].SetActive(false);
            flags[4].SetActive(false);
            flags[5].SetActive(false);
            flags[6].SetActive(true);
            flags[7].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("countryID") == 8)
        {
            flags[0].SetActive(false);
            flags[1].SetActive(false);
            flags[2].SetActive(false);
            flags[3].SetActive(false);
            flags[4].SetActive(false);
            flags[5].SetActive(false);
            flags[6].SetActive(false);
            flags[7].SetActive(true);
        }
    }
    void Start()
    {
        // Needs a Player-tagged object with an Animator. The loop leaves enemyAnim on the last
        // enemy, and StopSwimmers sets it again for each enemy.
        anim = GameObject.FindWithTag("Player").GetComponent<Animator>();
        foreach (GameObject enemy in enemies)
        {
            enemyAnim = enemy.GetComponent<Animator>();
        }
        strGameOverReason = "You must tap  'Quickly'  to win the Race !!!";

        // Caps SelectLevel at 7, the largest index TypeText reads from message.
        if (PlayerPrefs.GetInt("SelectLevel") >= 7)
        {
            PlayerPrefs.SetInt("SelectLevel", 7);
        }
        PlayerPrefs.SetInt("SelectDog", PlayerSelection_Script.BIKEIndex);
        // Time scale is global and survives scene loads, so this clears any pause left from the
        // previous scene.
        Time.timeScale = 1;

        // These statics keep their values across scene loads, so each new race clears the previous
        // result before LapSystem and GameWinLose read them.
        pause = false;
        gameOver = false;
        missionComplete = false;
        isMissionCompleteApear = false;
        PlayerPrefs.SetInt("missionComplete", 0);

        // LapSystem shows "Lnum/totalLaps" and decides the race at the last lap.
        // Both modes use 2, and any other mode keeps the previous value.
        if (LevelSelection_Script.modeSelection.Equals("FreeStyle"))
        {
            totalLaps = 2;
        }
        if (LevelSelection_Script.modeSelection.Equals("ChampionShip"))
        {
            totalLaps = 2;
        }
    }

    /// <summary>
    /// Checks run in priority order: pause first, then loss, then win. A paused race only turns on
    /// the pause panel. The win branch runs every frame, but the flag lets it schedule
    /// MissionCompleteDialogueApear, 0.5 s later, just once.
    /// </summary>
    public void GameWinLose()
    {
        if (pause == true)
        {
            PausePanel.SetActive(true);
        }
        else if (gameOver == true)
        {
            PausePanel.SetActive(false);
            GamePlayPanel.SetActive(false);
            GameOverPanel.SetActive(true);
        }
        else if (missionComplete == true)
        {
            PausePanel.SetActive(false);
            GamePlayPanel.SetActive(false);
            if (!isMissionCompleteApear)
            {
                isMissionCompleteApear = true;
                Invoke("MissionCompleteDialogueApear", 0.5f);
            }
        }
    }

    /// <summary>
    /// Turns off PlayerAnimator and each enemy's AIAnimator so they stop setting parameters. It
    /// then sets Final and clears every stroke flag on each Animator, so these parameter names must
    /// match the animator controllers.
    /// </summary>
    void StopSwimmers()
    {
        GameObject.FindWithTag("Player").GetComponent<PlayerAnimator>().enabled = false;
        anim.SetBool("Final", true);
        anim.SetBool("Swimming", false);
        anim.SetBool("Scuba swim", false);
        anim.SetBool("Breast stroke", false);
        anim.SetBool("Back stroke", false);
        anim.SetBool("Butterfly", false);

        foreach (GameObject enemy in enemies)
        {
            enemy.GetComponent<AIAnimator>().enabled = false;
            enemyAnim = enemy.GetComponent<Animator>();
            enemyAnim.SetBool("Final", true);
            enemyAnim.SetBool("Swimming", false);
            enemyAnim.SetBool("Scuba swim", false);
            enemyAnim.SetBool("Breast stroke", false);
            enemyAnim.SetBool("Back stroke", false);
            enemyAnim.SetBool("Butterfly", false);
        }
    }
    /// <summary>
    /// StopSwimmers runs at the next Invoke check, and the panel appears two seconds later. In
    /// ChampionShip mode the saved round moves up by one: a win in round 3 stores 4, so the semi
    /// final button opens on the rounds screen. Round 5 stays at 5.
    /// </summary>
    void MissionCompleteDialogueApear()
    {
        Invoke("StopSwimmers", 0f);
        Invoke("MissionCompleteShow", 2f);
        if (LevelSelection_Script.modeSelection.Equals("ChampionShip"))
        {
            if (PlayerPrefs.GetInt("round") == 1)
            {
                PlayerPrefs.SetInt("round", 2);
            }
            else if (PlayerPrefs.GetInt("round") == 2)
            {
                PlayerPrefs.SetInt("round", 3);
            }
            else if (PlayerPrefs.GetInt("round") == 3)
            {
                PlayerPrefs.SetInt("round", 4);
            }
            else if (PlayerPrefs.GetInt("round") == 4)
            {
                PlayerPrefs.SetInt("round", 5);
            }
        }
    }


    /// <summary>
    /// Adds one character of message[SelectLevel] to currentWord per step, waiting one frame and
    /// then letterPause seconds. WaitForSeconds uses scaled time, so typing stops while
    /// Time.timeScale is 0. While ActiveObjects.activewait is false and the word is incomplete,
    /// each step sets the time scale back to 1.
    /// </summary>
    IEnumerator TypeText()
    {
        foreach (char letter in message[PlayerPrefs.GetInt("SelectLevel")].ToCharArray())
        {
            currentWord = currentWord + letter;
            if (ActiveObjects.activewait == true)
            {
            }
            else
            {
                if (currentWord.Length == message[PlayerPrefs.GetInt("SelectLevel")].Length)
                {
                }
                else
                {
                    Time.timeScale = 1;

                }
            }
            yield return 0;

            yield return new WaitForSeconds(letterPause);
        }
    }

    /// <summary>
    /// Adds 200 to the saved Reward, then shows the panel. Update reads Reward each frame for
    /// totalScoreText, so the new total appears at once.
    /// </summary>
    void MissionCompleteShow()
    {
        PlayerPrefs.SetInt("Reward", PlayerPrefs.GetInt("Reward") + 200);
        MissionCompletePanel.SetActive(true);
    }
    void Update()
    {
        // The cast applies before the multiplication, so an activation time of 12.7 becomes 12 and
        // shows as 120.
        timeBonusText.text = ((int)BombDisposeTimer.activationTime * 10).ToString();
        totalScoreText.text = PlayerPrefs.GetInt("Reward").ToString();
        gameOverReasonText.text = strGameOverReason;
        GameWinLose();

        // Position 1 goes to txt_playerPosition, and any other position goes to
        // go_txt_playerPosition. The suffixes are st, nd, rd and th; for example, 4 gives "4th",
        // and 0 gives "0th" before LapSystem sets a position.
        if (gameOver || missionComplete)
        {

            if (LapSystem.PlayerPosition == 1)
            {
                txt_playerPosition.text = LapSystem.PlayerPosition + "st";
            }
            else if (LapSystem.PlayerPosition == 2)
            {
                go_txt_playerPosition.text = LapSystem.PlayerPosition + "nd";
            }
            else if (LapSystem.PlayerPosition == 3)
            {
                go_txt_playerPosition.text = LapSystem.PlayerPosition + "rd";
            }
            else
            {
                go_txt_playerPosition.text = LapSystem.PlayerPosition + "th";
            }
        }
    }


    /// <summary>
    /// GameObject.Find returns only active objects, so each block reacts only while its panel is
    /// shown. A name like Menu acts on whichever of these panels is open. Handlers set
    /// Time.timeScale back to 1 before leaving because the scale is global and would otherwise stay
    /// at 0 after a pause.
    /// </summary>
    public void BtnController(string btnName)
    {
        if (GameObject.Find("GamePlayPanel"))
        {
            if (btnName == "Pause")
            {
                AdmobManager.instance.ShowAdmobInterstitialDelay();
                GuiController.isPauseOpen = true;
                GamePlayPanel.SetActive(false);
                PausePanel.SetActive(true);
                GuiController.pause = true;
                // Freezing scaled time also stops TypeText waits and Invoke timers until Resume.
                Time.timeScale = 0.0f;
            }
        }
        if (GameObject.Find("GameOverPanel"))
        {
            if (btnName == "Restart")
            {
                AdsManager.instance.Menu = "Styles";
                Time.timeScale = 1;
                LevelSelection_Script.loadedLevelName = "Menu";
                loadingPanel.SetActive(true);
            }
            else if (btnName == "Menu")
            {
                LevelSelection_Script.loadedLevelName = "Menu";
                loadingPanel.SetActive(true);

				AdmobManager.instance.showBannerAd ();
            }
            else if (btnName == "Video")
            {
                LevelSelection_Script.loadedLevelName = "Menu";
                loadingPanel.SetActive(true);
            }
        }
        if (GameObject.Find("PausePanel"))
        {
            // This is set for any button pressed while the pause panel is active, not only for
            // Resume.
            GuiController.isPauseOpen = true;
            if (btnName == "Resume")
            {
                GuiController.pause = false;
                GamePlayPanel.SetActive(true);
                PausePanel.SetActive(false);
                Time.timeScale = 1;
            }
            else if (btnName == "Restart")
            {
                AdsManager.instance.Menu = "Styles";
                Time.timeScale = 1;
                LevelSelection_Script.loadedLevelName = "Menu";
                loadingPanel.SetActive(true);
            }
            else if (btnName == "Menu")
            {
                Time.timeScale = 1;
                LevelSelection_Script.loadedLevelName = "Menu";
                loadingPanel.SetActive(true);

				AdmobManager.instance.showBannerAd ();
            }
        }
        if (GameObject.Find("MissionCompletePanel"))
        {
            if (btnName == "Next")
            {
                AdsManager.instance.Menu = "Styles";
                Time.timeScale = 1;
                LevelSelection_Script.loadedLevelName = "Menu";
                loadingPanel.SetActive(true);
            }
            else if (btnName == "Menu")
            {
                LevelSelection_Script.loadedLevelName = "Menu";
                loadingPanel.SetActive(true);

				AdmobManager.instance.showBannerAd ();
            }
        }
    }
}
