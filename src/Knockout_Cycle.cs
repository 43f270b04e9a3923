/*
 * Removes beaten opponents in ChampionShip mode. Each frame, once a race in rounds 2 to 5 is won,
 * it stores a saved flag for that round and hides the opponent tied to each stored flag. Round 2
 * stores "Cycle 2", round 3 stores "Cycle 4", round 4 stores "Cycle 3" and round 5 stores "Cycle
 * 5". These hide Dalmatian, dog1, Chart and Dobermann in that order.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Knockout_Cycle : MonoBehaviour
{

    /// <summary>
    /// Counts entries into the finish trigger; LapSystem increments it. Start here and Start in
    /// LapSystem both reset it for a new race.
    /// </summary>
    public static int Counter;
    public bool Knockout;
    public GameObject Dalmatian;
    public GameObject dog1;
    public GameObject Chart;
    public GameObject Dobermann;
    public GameObject Dobermann1;
    GameObject player;
    void Start()
    {
        Knockout = false;
        Counter = 0;
        player = GameObject.FindGameObjectWithTag("Player");
    }

    void Update()
    {
        if (LevelSelection_Script.modeSelection.Equals("ChampionShip"))
        {
            if (PlayerPrefs.GetInt("round") == 2)
            {
                if (GuiController.missionComplete == true)
                {
                    PlayerPrefs.SetInt("Cycle 2", 1);
                }
            }
            if (PlayerPrefs.GetInt("round") == 3)
            {
                if (GuiController.missionComplete == true)
                {
                    PlayerPrefs.SetInt("Cycle 4", 1);
                }
            }
            if (PlayerPrefs.GetInt("round") == 4)
            {
                if (GuiController.missionComplete == true)
                {
                    PlayerPrefs.SetInt("Cycle 3", 1);
                }
            }
            if (PlayerPrefs.GetInt("round") == 5)
            {
                if (GuiController.missionComplete == true)
                {
                    PlayerPrefs.SetInt("Cycle 5", 1);
                }
            }

            // These flags are stored in PlayerPrefs, so an opponent beaten in an earlier session
            // stays hidden in every later championship race.
            if (PlayerPrefs.GetInt("Cycle 2") == 1)
            {
                Dalmatian.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Cycle 4") == 1)
            {
                dog1.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Cycle 3") == 1)
            {
                Chart.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Cycle 5") == 1)
            {
                Dobermann.SetActive(false);
            }
        }
    }
}
