/*
 * Controls the championship round-select screen. It finds five round buttons by scene name, turns
 * off all but the first, then turns on the one matching the saved "round" value. Each round
 * handler saves its round number, names GamePlay as the scene to load and shows the loading
 * object. GuiController moves the "round" value up after a championship win.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChampionShip_Rounds : MonoBehaviour
{
    GameObject round1;
    GameObject round2;
    GameObject quarterfinal;
    GameObject semi;
    GameObject finale;
    public GameObject loading;
    public GameObject Button;
    public GameObject Buttona;
    public GameObject Buttonb;
    public GameObject Buttonc;
    public GameObject Buttond;
    /// <summary>
    /// Awake runs before Start, so these defaults are in place before Start turns on the saved
    /// round. PlayerPrefs.GetInt returns 0 for a missing key, so on a first run this stores round
    /// 1.
    /// </summary>
    void Awake()
    {
        round1 = GameObject.Find("Round1");
        round2 = GameObject.Find("Round2");
        quarterfinal = GameObject.Find("Quater Final");
        semi = GameObject.Find("Semi Final");
        finale = GameObject.Find("Final");
        round1.GetComponent<Button>().interactable = true;
        round2.GetComponent<Button>().interactable = false;
        quarterfinal.GetComponent<Button>().interactable = false;
        semi.GetComponent<Button>().interactable = false;
        finale.GetComponent<Button>().interactable = false;
        Buttona.GetComponent<Button>().interactable = false;
        Buttonb.GetComponent<Button>().interactable = false;
        Buttonc.GetComponent<Button>().interactable = false;
        Buttond.GetComponent<Button>().interactable = false;
        if(PlayerPrefs.GetInt("round")==0)
        {
            PlayerPrefs.SetInt("round", 1);
        }
    }

    /// <summary>
    /// Turns on only the button for the saved round, 1 to 5; for example, round 3 turns on the
    /// quarter final. The other buttons keep the state Awake gave them, so Round1 stays
    /// interactable whatever the value.
    /// </summary>
    void Start()
    {
        if (PlayerPrefs.GetInt("round")==1)
        {
            round1.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("round") == 2)
        {
            round2.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("round") == 3)
        {
            quarterfinal.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("round") == 4)
        {
            semi.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("round") == 5)
        {
            finale.GetComponent<Button>().interactable = true;
        }
    }
    /// <summary>
    /// Each handler writes its own number back to "round" before loading, from 1 for Round1 to 5
    /// for Final. GuiController later reads that value and moves it up.
    /// </summary>
    public void Round1()
    {
        PlayerPrefs.SetInt("round", 1);
        LevelSelection_Script.loadedLevelName = "GamePlay";
        loading.SetActive(true);
    }
    public void Round2()
    {
        PlayerPrefs.SetInt("round", 2);
        LevelSelection_Script.loadedLevelName = "GamePlay";
        loading.SetActive(true);
    }
    public void QuarerFinal()
    {
        PlayerPrefs.SetInt("round", 3);
        LevelSelection_Script.loadedLevelName = "GamePlay";
        loading.SetActive(true);
    }
    public void SemiFinal()
    {
        PlayerPrefs.SetInt("round", 4);
        LevelSelection_Script.loadedLevelName = "GamePlay";
        loading.SetActive(true);
    }
    public void Final()
    {
        PlayerPrefs.SetInt("round", 5);
        LevelSelection_Script.loadedLevelName = "GamePlay";
        loading.SetActive(true);
    }
}
