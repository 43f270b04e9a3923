/*
 * Drives the bike selection screen. Next and Previous step the static BIKEIndex through
 * BIKEMeshObjs with wraparound, and Update shows the matching mesh and stamina panel every frame.
 * Ownership is stored in PlayerPrefs as "isBIKE<n>Purchased". Buy compares "TotalCoins" with the
 * price and opens a success or failure popup; buyPopUP then deducts the coins and marks the bike
 * owned. Enabling and disabling the screen swaps between two cameras.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
public class PlayerSelection_Script : MonoBehaviour {
	/// <summary>
	/// Index 0 is the free bike. Because the field is static, buyPopUP and PlayerCycleActive read
	/// the same value.
	/// </summary>
	public static  int BIKEIndex=0;
	public GameObject maincam;
	public GameObject secondcam;
	public GameObject buyButton;
	public GameObject playButton;
	public GameObject dogSelection;
	public GameObject buyPopUpSuccess;
	public GameObject buyPopUpFailed;
	public GameObject levelSelection;
	public GameObject MyCamera;
	public string animation_name;
	public string zoneId;
	/// <summary>
	/// Update indexes both arrays at 0 to 3, so each needs at least four entries.
	/// </summary>
	public GameObject[] BIKEMeshObjs;
	public GameObject[] Stamina_properties;
	public GameObject selectionbikes;
	public GameObject Country_selection;
	public GameObject Menu;
	public GameObject[] flags;	
	public GameObject coins;

	public Text BIKEPriceDisplayText;
	public Text headingText;

	public Text totalScore;
	public Text infoText;
	static Dictionary<string, int> bw;

	// Use this for initialization
	void Awake () {
		// Sets time back to normal speed, undoing any earlier timeScale of 0.
		Time.timeScale = 1;
		
	}
	
	void OnDisable () {
		// The camera pair mirrors this screen: OnEnable shows maincam and OnDisable shows
		// secondcam.
		maincam.SetActive(false);
		secondcam.SetActive(true);
	}
	void OnEnable () {
		maincam.SetActive(true);
		secondcam.SetActive(false);
		// Clears the five GO flags each time the screen opens.
		PlayerPrefs.SetInt("GO1",0);
		PlayerPrefs.SetInt("GO2",0);
		PlayerPrefs.SetInt("GO3",0);
		PlayerPrefs.SetInt("GO4",0);
		PlayerPrefs.SetInt("GO5",0);
		// Overrides the Inspector value with this object, so purchaseBIKEs and the buyBack case
		// hide and show this screen itself.
		dogSelection=this.gameObject;
		
		
		// With the free bike selected the method stops here, so the buttons keep their state and
		// the failvideo and congo hide is not scheduled.
		if(BIKEIndex==0)
		{
			return;
		}
		// The default of 0 makes a key that was never saved count as not bought.
		if(PlayerPrefs.GetInt("isBIKE"+BIKEIndex+"Purchased",0)==1)
		{
			playButton.SetActive(true);
			buyButton.SetActive(false);
			selectionbikes.SetActive(true);
		}
		else
		{
			buyButton.SetActive(true);
			playButton.SetActive(false);
			selectionbikes.SetActive(true);
		}
		
		
		// After 0.3 s, HideFailVideoAndCongo hides "failvideo" and "congo" by scaling them to zero.
		// GameObject.Find sees only active objects, and a null result throws here.
		Invoke("HideFailVideoAndCongo",0.3f);
	}
	void HideFailVideoAndCongo()
	{
		GameObject.Find("failvideo").GetComponent<RectTransform>().localScale=new Vector2(0f,0f);
		GameObject.Find("congo").GetComponent<RectTransform>().localScale=new Vector2(0f,0f);
	}
	void Start () {
		// Start runs after the first OnEnable and only once per object, so later re-enables keep
		// the current BIKEIndex.
		BIKEIndex=0;
	}
	
	// Update is called once per frame
	void Update () {
		// Refreshes the score from the "Reward" key every frame.
		totalScore.text=""+PlayerPrefs.GetInt("Reward");
		// Escape, which is also the Android back button, closes the screen and so triggers
		// OnDisable's camera swap.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			
				this.gameObject.SetActive(false);
			
		}
		// Re-applied every frame so that only the mesh and stamina panel at BIKEIndex stay on.
		// This also hides the previous mesh that Next and Previous leave active.
		if(BIKEIndex==0)
		{
			
				BIKEMeshObjs[0].SetActive(true);
				BIKEMeshObjs[1].SetActive(false);
				BIKEMeshObjs[2].SetActive(false);
				BIKEMeshObjs[3].SetActive(false);
				Stamina_properties[0].SetActive(true);
				Stamina_properties[1].SetActive(false);
				Stamina_properties[2].SetActive(false);
				Stamina_properties[3].SetActive(false);
			
		}
		
		else if(BIKEIndex==1)
		{
			
				BIKEMeshObjs[1].SetActive(true);
				BIKEMeshObjs[2].SetActive(false);
				BIKEMeshObjs[3].SetActive(false);
				BIKEMeshObjs[0].SetActive(false);
				Stamina_properties[0].SetActive(false);
				Stamina_properties[1].SetActive(true);
				Stamina_properties[2].SetActive(false);
				Stamina_properties[3].SetActive(false);		
		}
	

		else if(BIKEIndex==2)
		{
			
				BIKEMeshObjs[2].SetActive(true);
				BIKEMeshObjs[3].SetActive(false);
				BIKEMeshObjs[1].SetActive(false);
				BIKEMeshObjs[0].SetActive(false);
				Stamina_properties[0].SetActive(false);
				Stamina_properties[1].SetActive(false);
				Stamina_properties[2].SetActive(true);
				Stamina_properties[3].SetActive(false);		
		}

		else if(BIKEIndex==3)
		{
			
				BIKEMeshObjs[3].SetActive(true);
				BIKEMeshObjs[2].SetActive(false);
				BIKEMeshObjs[1].SetActive(false);
				BIKEMeshObjs[0].SetActive(false);
				Stamina_properties[0].SetActive(false);
				Stamina_properties[1].SetActive(false);
				Stamina_properties[2].SetActive(false);
				Stamina_properties[3].SetActive(true);		
		}
		// For paid bikes the buttons are recomputed every frame, which overrides showBIKEINFO. For
		// index 0 the buttons keep whatever showBIKEINFO set.
		if(BIKEIndex >0)//when one bike is choosed
		{
			
				if (PlayerPrefs.GetInt("isBIKE"+BIKEIndex+"Purchased") == 1)
				{
					playButton.SetActive(true);
					buyButton.SetActive(false);
				}
				else
				{
					playButton.SetActive(false);
					buyButton.SetActive(true);
				}
			
		}
	}

	/// <summary>
	/// Called by UI buttons with a name. "WatchVedio" and unknown names do nothing.
	/// </summary>
	public void BtnController (string btnName)
	{
		switch (btnName) 
		{
	   		case "Next":
				showNextBIKE ();
			break;
	   		case "Previous":
				showPreviousBIKE ();
			break;
			case "Play":
				// Level selection opens 1 s after Play is pressed.
				Invoke("PlayButton",1f);
			break;
			case "Buy":
				purchaseBIKEs();
			break;
			case "WatchVedio":
			break;
			case "buyBack":
				buyPopUpFailed.SetActive(false);
				dogSelection.SetActive(true);
				selectionbikes.SetActive(true);
			break;
			case "Back":
				this.gameObject.SetActive(false);
				selectionbikes.SetActive(false);
				Menu.SetActive(true);
			break;
		}
		
	}
	void PlayButton()
	{
		levelSelection.SetActive(true);
		selectionbikes.SetActive(false);
		this.gameObject.SetActive(false);

	}
	void showNextBIKE()
	{
		BIKEIndex++;

		// Wraps past the last entry: with four meshes, 3 steps to 0.
		if(BIKEIndex > BIKEMeshObjs.Length-1)
		{
			BIKEIndex = 0;
		}

		BIKEMeshObjs[BIKEIndex].SetActive(true);
		showBIKEINFO ();
	}

	void showPreviousBIKE()
	{
		BIKEIndex--;

		// With four meshes, 0 steps back to 3.
		if(BIKEIndex<0)
		{
			BIKEIndex = BIKEMeshObjs.Length-1;
		}
		
		BIKEMeshObjs[BIKEIndex].SetActive(true);
		showBIKEINFO ();
	}
	/// <summary>
	/// Turns every mesh off and then the selected one on. buyPopUP calls it after a purchase.
	/// </summary>
	public void CurrentMirmaid()
	{
		
		for(int i=0; i<BIKEMeshObjs.Length; i++)
		{
			BIKEMeshObjs[i].SetActive(false);
		}
		
		BIKEMeshObjs[BIKEIndex].SetActive(true);
		
	}

	public void showBIKEINFO()
	{
		// Only indexes 0 to 3 have a case; any other index changes nothing. For an owned bike the
		// price text is hidden.
		switch(BIKEIndex)
		{
		case 0:
			
			animation_name="dog1";
			infoText.text="Slow";
			
			BIKEPriceDisplayText.gameObject.SetActive(true);
			BIKEPriceDisplayText.text="Price :   Free ";
			playButton.SetActive(true);
			buyButton.SetActive(false);
			break;
		case 1:
			
			animation_name="dog2";
			infoText.text=" Moderate";
			if (PlayerPrefs.GetInt("isBIKE"+BIKEIndex+"Purchased",0) == 1)
			{
				playButton.SetActive(true);
				buyButton.SetActive(false);
				BIKEPriceDisplayText.gameObject.SetActive(false);
				
			}
			else
			{
				buyButton.SetActive(true);
				playButton.SetActive(false);
				BIKEPriceDisplayText.gameObject.SetActive(true);
				BIKEPriceDisplayText.text="Price: 1000$ "; 
			}
			break;
		case 2:
			
			animation_name="dog3";
			infoText.text="Fast";
			if (PlayerPrefs.GetInt("isBIKE"+BIKEIndex+"Purchased",0) == 1)
			{
				playButton.SetActive(true);
				buyButton.SetActive(false);
				BIKEPriceDisplayText.gameObject.SetActive(false);
				
			}
			else
			{
				buyButton.SetActive(true);
				playButton.SetActive(false);
				BIKEPriceDisplayText.gameObject.SetActive(true);
				BIKEPriceDisplayText.text="Price: 3000$ "; 
			}
			break;
		case 3:
			
			animation_name="dog4";
			infoText.text="Faster";
			if (PlayerPrefs.GetInt("isBIKE"+BIKEIndex+"Purchased",0) == 1)
			{
				playButton.SetActive(true);
				buyButton.SetActive(false);
				BIKEPriceDisplayText.gameObject.SetActive(false);
				
			}
			else
			{
				buyButton.SetActive(true);
				playButton.SetActive(false);
				BIKEPriceDisplayText.gameObject.SetActive(true);
				BIKEPriceDisplayText.text="Price: 5000$ "; 
			}
			break;
		}

	}

	/// <summary>
	/// Index 0 has no case because that bike is free. The price goes into the static
	/// buyPopUP.BIKECost, and the coins are deducted only when the player confirms in buyPopUP.
	/// Index 4 is reachable only if BIKEMeshObjs has a fifth entry.
	/// </summary>
	void purchaseBIKEs()
	{
		switch(BIKEIndex)
		{
		case 1:
			// GetInt without a default returns 0 for a missing TotalCoins key, so the failure
			// popup opens.
			if(PlayerPrefs.GetInt("TotalCoins")>=1000)
			{
				
				buyPopUP.BIKECost=1000;
				buyPopUpSuccess.SetActive(true);
				// After OnEnable, dogSelection is this object, so hiding it runs OnDisable and
				// swaps the cameras.
				dogSelection.SetActive(false);
			}
			else
			{
				buyPopUpFailed.SetActive(true);
				dogSelection.SetActive(false);
			}
			break;
		case 2:
			if(PlayerPrefs.GetInt("TotalCoins")>=3000)
			{
				buyPopUP.BIKECost=3000;
				buyPopUpSuccess.SetActive(true);
				dogSelection.SetActive(false);
			}
			else
			{
				buyPopUpFailed.SetActive(true);
				dogSelection.SetActive(false);
			}
			break;
		case 3:
			if(PlayerPrefs.GetInt("TotalCoins")>=5000)
			{
				buyPopUP.BIKECost=5000;
				buyPopUpSuccess.SetActive(true);
				dogSelection.SetActive(false);
			}
			else
			{
				buyPopUpFailed.SetActive(true);
				dogSelection.SetActive(false);
			}
			break;
		case 4:
			if(PlayerPrefs.GetInt("TotalCoins")>=10000)
			{
				
				buyPopUP.BIKECost=10000;
				buyPopUpSuccess.SetActive(true);
				dogSelection.SetActive(false);
			}
			else
			{
				buyPopUpFailed.SetActive(true);
				dogSelection.SetActive(false);
			}
			break;
		}
		
	}
	void HideCoins()
	{
		coins.SetActive(false);
	}
	/// <summary>
	/// Shows the coins for 1 s, then HideCoins hides them.
	/// </summary>
	void CoinSpawner()
	{
		coins.SetActive(true);
		Invoke("HideCoins",1f);
	}
	
}
