/*
 * Moves the player along a spline on each physics step, advancing a progress value faster while
 * the primary mouse button is held. Holding drains a stamina value that is mirrored in the x scale
 * of a UI strip, and releasing refills it. The size of the boost steps up with timeGame, which
 * rises while the button is held and falls on release. Update keeps a separate hold counter that
 * lights a growing row of buttonArray objects once Start_timer.padle_anim is set. A repeating
 * timer also randomly mutes objects tagged "Long Range" for 8 s.
 */
using UnityEngine;
using System.Collections;
using SplineUtilities;
using Newtonsoft.Json;
using System;
using Facebook.Unity;
public class PlayerAnimator : MonoBehaviour
{
	public Animation playerAnim;
	/// <summary>
	/// Passed to SplineUtils.WrapValue to map passedTime into the 0 to 1 parameter used for
	/// sampling the spline.
	/// </summary>
	public WrapMode wrapMode = WrapMode.Once;
	public Spline spline;
	/// <summary>
	/// speed is the base progress per second. speedAdded is the extra rate while held; it is
	/// rewritten on each step from timeGame and set to 0 when stamina runs out.
	/// </summary>
	public float speed = 1f;
	public float speedAdded=1f;
	public GameObject StaminaStrip;
	/// <summary>
	/// Starts at 2 and is written back as the strip's x scale on each held step.
	/// </summary>
	private float stamina = 2f;
	/// <summary>
	/// Accumulated progress that is only ever increased. Only WrapValue turns it into the spline
	/// parameter.
	/// </summary>
	public float passedTime;
	/// <summary>
	/// Added to passedTime before the orientation is sampled, so the facing can lead or trail the
	/// position sample.
	/// </summary>
	public float rotationOffset;
	public bool isCollide;
	public GameObject[] buttonArray;
	private GameObject[] audio1Resources;
	private GameObject[] audio2Resources;
	public float timeGame;
	public bool SpeedBool;
	private int rand;
	/// <summary>
	/// Hold meter for the indicator row. It rises 2 per second while held and falls 1 per second on
	/// release.
	/// </summary>
	public float counter;
	/// <summary>
	/// Set on the first held step. Until then the stamina strip is neither drained nor refilled.
	/// </summary>
	private bool heldOnce=false;
	void Start()
	{

		// Both tags are collected once here, so objects tagged later are not switched.
		audio2Resources=GameObject.FindGameObjectsWithTag("AudioFootball");
		audio1Resources=GameObject.FindGameObjectsWithTag("Long Range");
		// The first switch comes 6 s after Start and then every 10 s. When the switch mutes, the
		// sources are off for 8 of the 10 s.
		InvokeRepeating("AudioSwitching",6f,10f);
		counter=0;
	}
	void AudioSwitching(){
		// The int overload of Range excludes 2, so rand is 0 or 1 with even odds. Only 0 mutes.
		rand=UnityEngine.Random.Range(0,2);
		StartCoroutine("AudioOneToAudioTwo");
	}
	IEnumerator AudioOneToAudioTwo(){
		// Both checks read the shared rand field. The next AudioSwitching call overwrites it only
		// after this 8 s wait has ended, so the sources are re-enabled by the same choice that
		// disabled them.
		if(rand==0){
			for(int i=0;i<=audio1Resources.Length-1;i++){
				audio1Resources[i].GetComponent<AudioSource>().enabled=false;
			}
		}
		yield return new WaitForSeconds(8f);
		if(rand==0){
			for(int i=0;i<=audio1Resources.Length-1;i++){
				audio1Resources[i].GetComponent<AudioSource>().enabled=true;
			}
		}
	}
	void FixedUpdate()
	{
		
		// Sampled before this step's advance, so the position uses last step's progress while the
		// rotation below uses the updated passedTime.
		float wrappedT = SplineUtils.WrapValue(passedTime, 0f, 1f, wrapMode);
		if(Input.GetMouseButton(0))
		{
			heldOnce=true;
			SpeedBool = true;
			// Example: with speed 1 and speedAdded 0.03, passedTime gains 1.03 per second of
			// smoothed frame time.
			passedTime += Time.smoothDeltaTime * (this.speed+this.speedAdded);
		}
		else   
		{
			SpeedBool = false;
			passedTime += Time.smoothDeltaTime * this.speed;
		}
		// SpeedBool was just set from the button, so this is the held case.
		if(SpeedBool)
		{
			if(heldOnce){
				// The stamina field mirrors the strip's x scale. It drains 0.0001 per second
				// while held, and the boost is dropped once it reaches 0.
				if(StaminaStrip.transform.localScale.x>0f)
				{
					stamina-=0.0001f*Time.deltaTime;
				}
				else if(StaminaStrip.transform.localScale.x<=0f)
				{
					speedAdded=0.0f;
				}
				// Only x carries stamina; the y and z scales are fixed.
				StaminaStrip.transform.localScale=new Vector3(stamina,0.685357f,1f);
			}
			// While held with stamina left, timeGame rises at twice real time up to about 5. speedAdded
			// steps from 0.02 to 0.04 over its first 1.0. Example: held 0.25 s gives timeGame 0.5 and
			// speedAdded 0.03.
			if(timeGame<=5f && StaminaStrip.transform.localScale.x>0f)
			{	
				timeGame+=Time.smoothDeltaTime*2f;
				// Once timeGame is between 1.0 and 5, no branch matches, so speedAdded stays at
				// 0.04.
				if(timeGame<=0.1f)
				{
					speedAdded=0.02f;
				}
				else if(timeGame<=0.2f)
				{
					speedAdded=0.025f;
				}
				else if(timeGame<=0.6f)
				{
					speedAdded=0.03f;
				}
				else if(timeGame<=0.8)
				{
					speedAdded=0.035f;
				}
				else if(timeGame<=1f)
				{
					speedAdded=0.04f;
				}
			}
		}
		else if(!SpeedBool)
		{
			if(heldOnce){
				// Refill runs only while the strip is narrower than 0.1803, at the same 0.0001 per
				// second as the drain.
				if(StaminaStrip.transform.localScale.x<0.1803)
				{
					
					stamina+=0.0001f*Time.deltaTime;
					StaminaStrip.transform.localScale=new Vector3(stamina,0.685357f,1f);
				}
			}
			// Falls at twice real time, the same rate it rose. Because the check comes before the
			// subtraction, timeGame can end one step below 0.
			if(timeGame>=0f)
			{
				timeGame-=Time.smoothDeltaTime*2f;
			}
			// These steps run even when timeGame is at or below 0. After release the boost settles
			// at 0.02, which restores it after the stamina cutoff set it to 0.
			if(timeGame<=0.1f)
			{
				speedAdded=0.02f;
			}
			else if(timeGame<=0.2f)
			{
				speedAdded=0.025f;
			}
			else if(timeGame<=0.6f)
			{
				speedAdded=0.03f;
			}
			else if(timeGame<=0.8f)
			{
				speedAdded=0.035f;
			}
			else if(timeGame<=1f)
			{
				speedAdded=0.04f;
			}
		}
		// Rotation is set first so that transform.right on the next line comes from the new
		// orientation. The position is then shifted against that right vector by half the spline's
		// custom value at this point.
		transform.rotation = spline.GetOrientationOnSpline(SplineUtils.WrapValue(passedTime + rotationOffset, 0f, 1, wrapMode));
		transform.position = spline.GetPositionOnSpline(wrappedT) - (transform.right * spline.GetCustomValueOnSpline(wrappedT) * 0.5f);
		
	}

	void Update()
	{
		if(Input.GetMouseButton(0))
		{
			// The check comes before the add, so counter can pass 5 by one frame's step.
			if(counter<=5f)
			{
				counter+=2f*Time.deltaTime;
			}
		}
		else 
		{
			if(counter>0f)
			{
				counter-=Time.deltaTime;
			}
		}
		// padle_anim is set by Start_timer when the countdown ends. Until then the indicators keep
		// their current state.
		if(Start_timer.padle_anim)
		{
			// The bands up to 3.0 light one more object from index 0 per 0.5 of counter, the next
			// band lights eight, and above 4 all eleven are lit. Between 3.8 and 4 no branch runs.
			// Example: holding 1 s from 0 gives counter 2, so three objects are lit. buttonArray
			// needs at least 11 entries.
			if(counter<=1f)
				{
					buttonArray[0].SetActive(true);
					buttonArray[1].SetActive(false);
					buttonArray[2].SetActive(false);
					buttonArray[3].SetActive(false);
					buttonArray[4].SetActive(false);
				}
				else if(counter<=1.5f)
				{
					buttonArray[0].SetActive(true);
					buttonArray[1].SetActive(true);
					buttonArray[2].SetActive(false);
					buttonArray[3].SetActive(false);
					buttonArray[4].SetActive(false);
					buttonArray[5].SetActive(false);
					buttonArray[6].SetActive(false);
					buttonArray[7].SetActive(false);
					buttonArray[8].SetActive(false);
					buttonArray[9].SetActive(false);
					buttonArray[10].SetActive(false);
				}
				else if(counter<=2f)
				{
					buttonArray[0].SetActive(true);
					buttonArray[1].SetActive(true);
					buttonArray[2].SetActive(true);
					buttonArray[3].SetActive(false);
					buttonArray[4].SetActive(false);
					buttonArray[5].SetActive(false);
					buttonArray[6].SetActive(false);
					buttonArray[7].SetActive(false);
					buttonArray[8].SetActive(false);
					buttonArray[9].SetActive(false);
					buttonArray[10].SetActive(false);
				}
				else if(counter<=2.5f)
				{
					buttonArray[0].SetActive(true);
					buttonArray[1].SetActive(true);
					buttonArray[2].SetActive(true);
					buttonArray[3].SetActive(true);
					buttonArray[4].SetActive(false);
					buttonArray[5].SetActive(false);
					buttonArray[6].SetActive(false);
					buttonArray[7].SetActive(false);
					buttonArray[8].SetActive(false);
					buttonArray[9].SetActive(false);
					buttonArray[10].SetActive(false);
				}
				else if(counter<=3f)
				{
					buttonArray[0].SetActive(true);
					buttonArray[1].SetActive(true);
					buttonArray[2].SetActive(true);
					buttonArray[3].SetActive(true);
					buttonArray[4].SetActive(true);
					buttonArray[5].SetActive(false);
					buttonArray[6].SetActive(false);
					buttonArray[7].SetActive(false);
					buttonArray[8].SetActive(false);
					buttonArray[9].SetActive(false);
					buttonArray[10].SetActive(false);
				}
				else if(counter<=3.5f)
				{
					buttonArray[0].SetActive(true);
					buttonArray[1].SetActive(true);
					buttonArray[2].SetActive(true);
					buttonArray[3].SetActive(true);
					buttonArray[4].SetActive(true);
					buttonArray[5].SetActive(true);
					buttonArray[6].SetActive(true);
					buttonArray[7].SetActive(true);
					buttonArray[8].SetActive(false);
					buttonArray[9].SetActive(false);
					buttonArray[10].SetActive(false);
				}
				else if(counter<=3.8f)
				{
					buttonArray[0].SetActive(true);
					buttonArray[1].SetActive(true);
					buttonArray[2].SetActive(true);
					buttonArray[3].SetActive(true);
					buttonArray[4].SetActive(true);
					buttonArray[5].SetActive(true);
					buttonArray[6].SetActive(true);
					buttonArray[7].SetActive(true);
					buttonArray[8].SetActive(true);
					buttonArray[9].SetActive(false);
					buttonArray[10].SetActive(false);
				}
				else if(counter>4f)
				{
					buttonArray[0].SetActive(true);
					buttonArray[1].SetActive(true);
					buttonArray[2].SetActive(true);
					buttonArray[3].SetActive(true);
					buttonArray[4].SetActive(true);
					buttonArray[5].SetActive(true);
					buttonArray[6].SetActive(true);
					buttonArray[7].SetActive(true);
					buttonArray[8].SetActive(true);
					buttonArray[9].SetActive(true);
					buttonArray[10].SetActive(true);
				}
		}
	}
}
