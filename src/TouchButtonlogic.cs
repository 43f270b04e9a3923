/*
 * Turns a held speed button into a stepped static speed. SpeedButtonDown and SpeedButtonUp flip
 * SpeedBool, and Update raises timeGame at twice real time while held, up to about 5, and lowers
 * it on release.
 */
using UnityEngine;

public class TouchButtonlogic : MonoBehaviour {

	public static float speed = 0.0f;

	public float timeGame;
	public bool SpeedBool;
	// Use this for initialization
	void Start () {
		speed = 0f;
	}
	
	// Update is called once per frame
	void Update () {
		if(!SpeedBool)
		{
			
			if(timeGame>=0f)
			{
				timeGame-=Time.smoothDeltaTime*2f;
				// speed steps through 0, 4, 6, 8 and 12 at timeGame limits of 0.5, 0.7, 1, 2 and
				// 3, and keeps 12 above 3. Example: holding for 0.75 s gives timeGame 1.5 and
				// speed 8.
				if(timeGame<=0.5f)
				{
					speed=0f;
				}
				else if(timeGame<=0.7f)
				{
					speed=4f;
				}
				else if(timeGame<=1f)
				{
					speed=6f;
				}
				else if(timeGame<=2f)
				{
					speed=8f;
				}
				else if(timeGame<=3f)
				{
					speed=12f;
				}
			}
		}
		else if(SpeedBool)
		{
			if(timeGame<=5f)
			{	
				timeGame+=Time.smoothDeltaTime*2f;
				if(timeGame<=0.5f)
				{
					speed=0f;
				}
				else if(timeGame<=0.7f)
				{
					speed=4f;
				}
				else if(timeGame<=1f)
				{
					speed=6f;
				}
				else if(timeGame<=2f)
				{
					speed=8f;
				}
				else if(timeGame<=3f)
				{
					speed=12f;
				}
				
			}
		}
	}

	public void SpeedButtonUp()
	{
		SpeedBool=false;
		

	}

	public void SpeedButtonDown()
	{
		SpeedBool=true;
		
	}
}
