/*
 * Runs the pre-race countdown. Start disables the AI swimmers and the player's PlayerAnimator, and
 * FixedUpdate counts timeRemaining down from 5. OnGUI draws the truncated seconds while the time
 * is above 1 and at most 4, then "GO!!". At 1 or below it re-enables the racers, sets the static
 * padle_anim that PlayerAnimator reads, and shows Cam. Half a second later off_time sets
 * hidetimer, and OnGUI stops drawing. GUI drawing is scaled from a 1024×768 layout to the current
 * screen.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class Start_timer : MonoBehaviour
{
	public static bool start;
	public float originalWidth = 1024;  // define here the original resolution
	public  float originalHeight = 768; // you used to create the GUI contents 
	public Vector3 scale;
	int timeint;
	/// <summary>
	/// FixedUpdate keeps lowering this value below 0 with no stop.
	/// </summary>
	float timeRemaining = 5;
	public GUIStyle font;
    public static bool off;
    public bool hidetimer;
    public GameObject Cam;
    public GameObject PlayerCycle;
    public static bool padle_anim;
	void Start ()
    {
    	padle_anim=false;
     	hidetimer=false;
     	timeint=0;
        off = false;
        PlayerCycle=GameObject.FindGameObjectWithTag("Player");
    	// GameObject.Find needs all five of these names to be active in the scene; a missing one
    	// throws.
    	GameObject.Find("Peggy_Changed (1)").GetComponent<AIAnimator>().enabled=false;
    	GameObject.Find("Peggy_Changed (2)").GetComponent<AIAnimator>().enabled=false;
    	GameObject.Find("Peggy_Changed (3)").GetComponent<AIAnimator>().enabled=false;
    	GameObject.Find("Peggy_Changed (4)").GetComponent<AIAnimator>().enabled=false;
    	GameObject.Find("Peggy_Changed (5)").GetComponent<AIAnimator>().enabled=false;
    	PlayerCycle.GetComponent<PlayerAnimator>().enabled=false;
	}

	void FixedUpdate()
    {
		timeRemaining -= Time.deltaTime;
		// The cast truncates toward zero, so 2.7 is shown as 2.
		timeint = (int)(timeRemaining);
	}
   void off_time()
    {
    	hidetimer=true;
    }
	
	void OnGUI()
    {
		//I needed to do the changes here instead of the Start() function
		//because the screen isn't changed until the games starts to render
		scale.x = Screen.width/originalWidth;
		// originalHeight is a float, so the division is floating point: a 1536-pixel-high screen
		// gives 2.
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

				if(!hidetimer)
                {
				if(timeRemaining > 1)
                {
                        // This runs on every GUI event while counting, which keeps the player
                        // disabled and start false until the time reaches 1.
                        GameObject.FindWithTag("Player").GetComponent<PlayerAnimator>().enabled=false;
                        start=false;
				        if(timeRemaining <= 4)
				        {
				        	padle_anim=false;
    		                         // While GuiController.pause is set the digit is hidden, but
    		                         // the countdown keeps running.
    		                         if(!GuiController.pause){
				                     GUI.Label(new Rect(originalWidth/2, originalHeight/2, 50, 50), "" + timeint, font);
    		                        }
				        }
				}
				else
				{
                       
					    // These enabling calls and the Invoke repeat on each GUI event until
					    // off_time sets hidetimer.
					    GameObject.FindWithTag("Player").GetComponent<PlayerAnimator>().enabled=true;
					    padle_anim=true;
						GUI.Label(new Rect(originalWidth/2, originalHeight/2, 50, 50)," GO!! ", font);
						Invoke("off_time",0.5f);
			    		GameObject.Find("Peggy_Changed (1)").GetComponent<AIAnimator>().enabled=true;
			    		GameObject.Find("Peggy_Changed (2)").GetComponent<AIAnimator>().enabled=true;
			    		GameObject.Find("Peggy_Changed (3)").GetComponent<AIAnimator>().enabled=true;
			    		GameObject.Find("Peggy_Changed (4)").GetComponent<AIAnimator>().enabled=true;
			    		GameObject.Find("Peggy_Changed (5)").GetComponent<AIAnimator>().enabled=true;
			    		PlayerCycle.GetComponent<PlayerAnimator>().enabled=true;
                             if(timeRemaining <= 5)
                            {
                                    
                                    Cam.SetActive(true);
                            }
				}
                }
		// restore matrix before returning
		GUI.matrix = svMat;

        
	}
}
