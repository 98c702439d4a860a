using UnityEngine;

public class Player : MonoBehaviour
{
    [Tooltip("This needs to be cached on a player by player basis for the vehicle selection")]
	public Vector3 startingPos;
    
    [Tooltip("This needs to be ached on a player by player basis for the vehicle selection")]
	public Quaternion startingRot;
    
    [Tooltip("This lets us know if we are in the game or if there is a menu present")]
    public bool inGame;
    
    [Tooltip("This lets us know if the game is paused, main reason for this is for some previous checks we had in the system")]
    public bool paused;


    void Start()
    {
        startingPos = transform.position;
        startingRot = transform.rotation;
		
		
	}

	
	void PauseGame()
	{
        // timeScale serves as the paused state, so the fades run only on an actual change.
        if (Time.timeScale == 0) return;
		GuiManager.I.FadeOutAll ();
		GuiManager.I.FadeInAShitTone (P_PauseMenu.PT);
		Time.timeScale = 0;
	}

	public void UnPauseGame()
	{
        paused = false;
        if (Time.timeScale == 1) return;
		GuiManager.I.FadeOutAll ();
		GuiManager.I.FadeInAShitTone(P_HUD.PT);
		Time.timeScale = 1;
	}
	public void Update()
 	{  
	  // Only the player in game acts, so a vehicle that is not driven does not undo a pause.
	  if (!inGame) return;
	  if (Input.GetKeyDown(KeyCode.Escape))
		  paused = !paused;
        // This runs every frame in game, and the timeScale guards turn repeated calls into no-ops.
        if(paused)
            PauseGame();
        else
            UnPauseGame();

	}
}//end class
