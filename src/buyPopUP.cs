/*
 * Confirms a bike purchase opened by PlayerSelection_Script. Yes marks the selected bike owned,
 * subtracts its fixed price from TotalCoins and returns to the selection screen with the mesh and
 * info refreshed; No just returns.
 */
using UnityEngine.UI;
using UnityEngine;

public class buyPopUP : MonoBehaviour {

	
	public GameObject dogSelection;
	public Text dogPriceText;
	public static  int BIKECost;
	// Use this for initialization
	void Start () {
		
	}
	
	public void BtnController(string btnName)
	{
		switch(btnName)
		{
			case "Yes":
				// The price is chosen here by index, not read from BIKECost.
				PlayerPrefs.SetInt("isBIKE"+PlayerSelection_Script.BIKEIndex+"Purchased",1);
				if(PlayerSelection_Script.BIKEIndex==1)
				{
					PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-1000);
				}
				if(PlayerSelection_Script.BIKEIndex==2)
				{
					PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-3000);
				}
				if(PlayerSelection_Script.BIKEIndex==3)
				{
					PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-5000);
				}
				if(PlayerSelection_Script.BIKEIndex==4)
				{
					PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-10000);
				}
				Debug.Log("Yes :"+PlayerSelection_Script.BIKEIndex);
				// Reactivating dogSelection runs its OnEnable before the refresh calls below.
				dogSelection.SetActive(true);
				this.gameObject.SetActive(false);
				dogSelection.GetComponent<PlayerSelection_Script>().CurrentMirmaid();
				dogSelection.GetComponent<PlayerSelection_Script>().showBIKEINFO ();
			break;
			case "No":
				dogSelection.SetActive(true);
				this.gameObject.SetActive(false);
			break;
		}
	}
}
