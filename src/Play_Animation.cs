/*
 * Picks the swim animation for the Animator on this object from the saved "style" preference,
 * 3.3695 s after the object starts, by setting six Animator bools.
 */
using UnityEngine;

public class Play_Animation : MonoBehaviour {
	public Animator anim;
	void Start () {
		// Replaces any Animator assigned in the Inspector with the one on this object.
		anim=transform.GetComponent<Animator>();
		// PlayStroke runs only once, after this delay, so a style saved later is not applied.
		Invoke("PlayStroke",3.3695f);
	}
	void PlayStroke(){
		Debug.Log("Style"+PlayerPrefs.GetInt("style"));
			// Each branch sets exactly one of the six bools true and the rest false: 1 Butterfly,
			// 2 Back stroke, 3 Breast stroke, 4 Scuba swim, 5 Swimming.
			if(PlayerPrefs.GetInt("style")==1){
				anim.SetBool("Idle",false);
				anim.SetBool("Swimming",false);
				anim.SetBool("Scuba swim",false);
				anim.SetBool("Breast stroke",false);
				anim.SetBool("Back stroke",false);
				anim.SetBool("Butterfly",true);
			}
			else if(PlayerPrefs.GetInt("style")==2){
				anim.SetBool("Idle",false);
				anim.SetBool("Swimming",false);
				anim.SetBool("Scuba swim",false);
				anim.SetBool("Breast stroke",false);
				anim.SetBool("Back stroke",true);
				anim.SetBool("Butterfly",false);
			}
			else if(PlayerPrefs.GetInt("style")==3){
				anim.SetBool("Idle",false);
				anim.SetBool("Swimming",false);
				anim.SetBool("Scuba swim",false);
				anim.SetBool("Breast stroke",true);
				anim.SetBool("Back stroke",false);
				anim.SetBool("Butterfly",false);
			}
			else if(PlayerPrefs.GetInt("style")==4){
				anim.SetBool("Idle",false);
				anim.SetBool("Swimming",false);
				anim.SetBool("Scuba swim",true);
				anim.SetBool("Breast stroke",false);
				anim.SetBool("Back stroke",false);
				anim.SetBool("Butterfly",false);
			}
			else if(PlayerPrefs.GetInt("style")==5){
				anim.SetBool("Idle",false);
				anim.SetBool("Swimming",true);
				anim.SetBool("Scuba swim",false);
				anim.SetBool("Breast stroke",false);
				anim.SetBool("Back stroke",false);
				anim.SetBool("Butterfly",false);
			}
			else{
				anim.SetBool("Idle",false);
				anim.SetBool("Swimming",true);
				anim.SetBool("Scuba swim",false);
				anim.SetBool("Breast stroke",false);
				anim.SetBool("Back stroke",false);
				anim.SetBool("Butterfly",false);
			}
	}
}
