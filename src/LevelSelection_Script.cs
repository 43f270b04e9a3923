/*
 * Handles the mode and stroke menus. Mode buttons set the static modeSelection and open the next
 * panel. Stroke buttons save a style number, store GamePlay in the static loadedLevelName and show
 * the loading object. GuiController and LapSystem call Equals on modeSelection, so it must be set
 * here before the gameplay scene runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class LevelSelection_Script : MonoBehaviour
{

    public GameObject loading;
    public GameObject Tourni;
    public GameObject DogSelection;
    public GameObject SelectMode;
    public static string loadedLevelName;
    public static string modeSelection;
    public GameObject selectionbikes;
    public GameObject SelectModeStyles;

    void Start()
    {
    }
    /// <summary>
    /// Each frame sets GO1 to GO5 in PlayerPrefs for the current BIKEIndex, 0 to 4. Other indexes
    /// write nothing, and these marks are never cleared.
    /// </summary>
    void Update()
    {
        if (PlayerSelection_Script.BIKEIndex == 0)
        {
            PlayerPrefs.SetInt("GO1", 1);
        }
        else if (PlayerSelection_Script.BIKEIndex == 1)
        {
            PlayerPrefs.SetInt("GO2", 1);
        }
        else if (PlayerSelection_Script.BIKEIndex == 2)
        {
            Debug.Log("eade");
            PlayerPrefs.SetInt("GO3", 1);
        }
        else if (PlayerSelection_Script.BIKEIndex == 3)
        {
            PlayerPrefs.SetInt("GO4", 1);
        }
        else if (PlayerSelection_Script.BIKEIndex == 4)
        {
            PlayerPrefs.SetInt("GO5", 1);
        }

    }
    public void Back()
    {
        DogSelection.SetActive(true);
        this.gameObject.SetActive(false);
        selectionbikes.SetActive(true);
    }
    /// <summary>
    /// Only records the mode and opens the style panel; no scene is named until a style is picked.
    /// </summary>
    public void FreeStyle()
    {
        SelectModeStyles.SetActive(true);
        modeSelection = "FreeStyle";
        SelectMode.SetActive(false);
    }
    public void ChampionShip()
    {
        modeSelection = "ChampionShip";
        loadedLevelName = "GamePlay";
        Tourni.SetActive(true);
        SelectMode.SetActive(false);
    }
    
    /// <summary>
    /// Styles are saved as numbers: 1 ButterFly, 2 BackStroke, 3 BreastStroke, 4 ScobeSwim and 5
    /// FreeStyleAnim.
    /// </summary>
    public void ButterFly()
    {
        PlayerPrefs.SetInt("style", 1);
        SelectModeStyles.SetActive(false);
        loadedLevelName = "GamePlay";
        loading.SetActive(true);
    }
    public void BackStroke()
    {
        PlayerPrefs.SetInt("style", 2);
        SelectModeStyles.SetActive(false);
        loadedLevelName = "GamePlay";
        loading.SetActive(true);
    }
    public void BreastStroke()
    {
        PlayerPrefs.SetInt("style", 3);
        SelectModeStyles.SetActive(false);
        loadedLevelName = "GamePlay";
        loading.SetActive(true);
    }
    public void ScobeSwim()
    {
        PlayerPrefs.SetInt("style", 4);
        SelectModeStyles.SetActive(false);
        loadedLevelName = "GamePlay";
        loading.SetActive(true);
    }
    public void FreeStyleAnim()
    {
        PlayerPrefs.SetInt("style", 5);
        SelectModeStyles.SetActive(false);
        loadedLevelName = "GamePlay";
        loading.SetActive(true);
    }
}
