/*
 * Works as the finish-line trigger. Every collider entry raises Knockout_Cycle.Counter, and each
 * player entry raises the lap number. On the last lap, the player's entry decides win or loss from
 * the entry count and sets the finishing position. Update shows the lap text, turns off the
 * trigger once the race is decided, and forces a loss when too many entries pass.
 */
using UnityEngine;
using UnityEngine.UI;

public class LapSystem : MonoBehaviour
{
    public Text Lapcounter;
    public static int Lnum; 
	public static int PlayerPosition;
    /// <summary>
    /// The statics keep their values across scene loads, and the counting formulas need them to
    /// start at zero. AudioListener.volume is global, so it is set back to full here.
    /// </summary>
    void Start()
    {
        AudioListener.volume = 1;
        Lnum =0;
		PlayerPosition = 0;
        Knockout_Cycle.Counter = 0;
        Lapcounter.text = GuiController.totalLaps + "";
    }


    void OnTriggerEnter(Collider col)
    {
        // The count goes up before the checks, so the player's own entry is part of its position.
        // The first entry on lap 1 sets the count to 1.
        Knockout_Cycle.Counter += 1;
        if (col.gameObject.tag.Equals("Player")&&!GuiController.missionComplete&&!GuiController.gameOver)
        {
            Lnum += 1;
        }
        if (LevelSelection_Script.modeSelection.Equals("FreeStyle") || LevelSelection_Script.modeSelection.Equals("ChampionShip"))
        {
            if (GuiController.totalLaps == Lnum)
            {
                if (col.gameObject.tag.Equals("Player"))
                {
                    // Six entries are counted per lap. With totalLaps 2, the player wins only if
                    // Counter is 7, which means first on lap 2.
                    if (Knockout_Cycle.Counter == (5 * (Lnum - 1)) + Lnum)
                    {
                        GuiController.missionComplete = true;
                        AdsManager.instance.ShowInterstitial();
                        Debug.LogError("Norrobex - Game Win");
                    }
                    else
                    {
                        GuiController.gameOver = true;
                        AdsManager.instance.ShowInterstitial();
                        Debug.LogError("Norrobex - Game Over");
                    }

                    if (Lnum > 1)
                    {
                        // Subtracts the six entries of each earlier lap; for example, Counter 9 on
                        // lap 2 gives position 3.
                        PlayerPosition = Knockout_Cycle.Counter - (6 * (Lnum - 1));
                    }
					else
					{
						PlayerPosition = Knockout_Cycle.Counter;
					}
				}
            }
        }

    }

    void Update()
    {
        if (GuiController.gameOver || GuiController.missionComplete)
        {
            this.transform.GetComponent<Collider>().enabled = false;
        }

        Lapcounter.text = Lnum + "/" + GuiController.totalLaps;

        // Forces a loss once Counter reaches totalLaps*5, e.g. 10 entries for 2 laps, unless the
        // race is already won.
        if (Knockout_Cycle.Counter >= (GuiController.totalLaps*5))
        {
            if (!GuiController.missionComplete)
            {
                GuiController.gameOver = true;
            }
        }

        Debug.Log("Label Pos : "+Knockout_Cycle.Counter+"Lap :"+GuiController.totalLaps);
    }
}
