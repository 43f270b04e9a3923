/*
 * Each time the object is enabled, shows Cams[0] for 2 s, then Cams[1] and Cams[2] for 1.5 s each,
 * and finally turns on cameraMain. Cams needs at least three entries.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Switch_Cam : MonoBehaviour {

    
    public GameObject[] Cams;
	public GameObject cameraMain;
	// Use this for initialization
	void OnEnable()
    {
		StartCoroutine("CamPos");
	}

	IEnumerator CamPos(){
		
		Cams[0].SetActive(true);
	    
		yield return new WaitForSeconds(2f);
	    Cams[0].SetActive(false);
		
		Cams[1].SetActive(true);
		yield return new WaitForSeconds(1.5f);
		Cams[1].SetActive(false);
		
		Cams[2].SetActive(true);
		yield return new WaitForSeconds(1.5f);
		Cams[2].SetActive(false);
		cameraMain.SetActive(true);
	}
}
