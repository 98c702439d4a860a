using System.Collections;
using System.Linq;
using UnityEngine;
using Rotorz.Tile;

// this is the class that sets up all the levels you dont need to worry about adding any code here!!! 
// it is all run automatically

public class P_Levels : GuiBMB<P_Levels>
{
    /// <summary>
    /// PlayerPrefs key for the number of unlocked levels. It is read in Start and only ever raised
    /// in OnLevelComplete.
    /// </summary>
    private const string CURRENT_LEVEL_STRING = "CurrentLevelGui";
    
    [SerializeField, Tooltip("The level table is in P_Levels please attach it here if it is not attached")]
    private Transform _levelTableParent;
    [Tooltip("This is your starting position object that is used by the LEVEL EDITOR for your vehicles starting position on the map, it should be called StartingPosition")]
    public Transform startingPosition;
    [HideInInspector, Tooltip("This is cached for the Highscores please do not change this variable at all in the inspector")]
    public int lastLevelPlayed = 1;
    [Tooltip("This is the amount of levels the player has played")]
    public int levelsPlayed;
    [Tooltip("This is the amount of levels you have")]
    public int CurrentLevelCnt; // the current level the player is at is this number

    [SerializeField, Tooltip("This is the map data, you would of created it the first time you created a project, find it and place it in here, it is a scriptable object")]
    private ImlLevelEditorData _mapData;

    public int LevelUnlockedCnt { get; private set; } // this is the number of levels unlocked
    private LevelGui[] _levelsGui; // these are the levels that we will need to use, add more or delete if you want less.

    [Tooltip("Main camera is the camera the player will be using, Vehicle selection cam is your Vehicle selection camera, make sure your vehicles selection cam is turned off")]
    public GameObject mainCamera;
    [Tooltip("Main camera is the camera the player will be using, Vehicle selection cam is your Vehicle selection camera, make sure your vehicles selection cam is turned off")]
    public GameObject vehicleSelectionCamera;

    /// <summary>
    /// Builds the level table from the children of _levelTableParent and picks the level to show.
    /// Every child must have a LevelGui, and the level numbers must run 1..childCount with no gaps
    /// or repeats, because each one is stored at index LevelNum-1 whatever its child order.
    /// </summary>
    private void Start()
    {
        // On a first run there is no saved key, so only level 1 starts unlocked.
        LevelUnlockedCnt = PlayerPrefs.GetInt(CURRENT_LEVEL_STRING, 1); // this is doing the job of setting up all the levels and the players ability to unlock them

        _levelsGui = new LevelGui[_levelTableParent.childCount]; // you can change how levels work by editing this part
        for (int i = 0; i < _levelTableParent.childCount; i++)
        {
            Transform t = _levelTableParent.GetChild(i);
            LevelGui lg = t.GetComponent<LevelGui>();
            
            lg.SetLevelNum();
            _levelsGui[lg.LevelNum-1] = lg;
        }

        CurrentLevelCnt = LevelUnlockedCnt;
        // After the last level is won the saved count is one past the table (11 with 10 levels),
        // so the current level is held at 10 to keep CurrentLevelGui in range.
        if (OnHighestLevel)
        {
            CurrentLevelCnt = _levelsGui.Length;
        }
    }

    // On level complete handles all the actions required when a player has completed a level, this includes unlocking levels.
    public void OnLevelComplete(int stars)
    {
        // Stars go to the level just played, so this must happen before CurrentLevelCnt moves on.
        CurrentLevelGui.Stars = stars;

        // Unlock next level
        if (CurrentLevelCnt >= LevelUnlockedCnt)
        {
            PlayerPrefs.SetInt(CURRENT_LEVEL_STRING, ++LevelUnlockedCnt); // this code is picking the next level up to play
        }

        // After the last level this goes past the table (11 of 10), which OnHighestLevel reports.
        // CurrentLevelGui must not be read until DisplayHighestLevelReached resets it.
        CurrentLevelCnt++;

        // Save changes
        UpdateAllLevelGui(); //this code right here is updating the stars the player has managed to achieve in this level
        // Inside this function is a foreach loop, do not type more code inside this function because it is looped!!

        ReferenceManager.I.playerHealth.MPlayerHealth = 100f; // this reseting the health on the health bar for when the player next loads a level, if I didnt this then the health would still appear low at the beginning.

        // this is where we remove the joystick, otherwise when were at the score screen our player would drive off and stuff up all the employees navigation
        P_HUD.I.steeringWheel.enabled = false;
    }

    public void UpdateAllLevelGui()
    {
        // this foreach loop cycles through all the levels and updates the scores the player has received in each level.
        foreach (LevelGui lg in _levelsGui)
        {
            lg.UpdateGui();
        }
    }

    /// <summary>
    /// Clears the overrun left by OnLevelComplete: play restarts at level 1 and the unlock count in
    /// memory drops back to the table size. The saved count is not lowered.
    /// </summary>
    public void DisplayHighestLevelReached()
    {
        CurrentLevelCnt = 1;
        LevelUnlockedCnt--;

        OnGameCompleted();

        // this calls up the game completed screen so that the player can see that they have completed all the levels
        GuiManager.I.FadeOutAll();
        GuiManager.I.FadeInAShitTone(P_GameCompletedScreen.PT);
    }

    public void LoadSelectedLevel()
    {
        // this is clearing all unused ad spaces
        Destroy(GameObject.Find("housead"));
        Destroy(GameObject.Find("housead"));
        Destroy(GameObject.Find("housead"));
        
        // This loads the map the player has selected
        Debug.Log("Loading Level");

        // Counts level loads since the last rate prompt, and CR_ShowLoadingScreenAfterCompleted
        // sets it back to 0.
        levelsPlayed++;

        Debug.Log("Current Level");

        // Level numbers are 1-based here, the same numbers the level table uses.
        _mapData.LoadLevel( CurrentLevelCnt );

        GuiManager.I.FadeOutAll();
        GuiManager.I.FadeInAShitTone(P_HUD.PT);
        GameManager.I.GetGameReady();
        GameManager.I.EnablePlayer();

        // minute counter and reset health    
        MinuteCounter.I.timer = CurrentLevelGui.TimeToComplete;
        MinuteCounter.I.ResetAnalyticsTimer(); // this is reseting the time the player has for that level when they have completed it once so they dont get gifted with extra time!

        ReferenceManager.I.playerHealth.ResetHealth();
        P_HUD.I.UpdateHealthBar();

        // now we need to enable the joystick again, I disabled it during the score screen so that the player could not drive off and mess up the levels.
        P_HUD.I.steeringWheel.enabled = true;

        ReferenceManager.I.player.inGame = true; // this enables the users control of the vehicle

        // A pause or a menu can leave time slowed or stopped, so any scale below 1 is put back to
        // normal speed before the level runs.
        if( System.Math.Abs(Time.timeScale) < 1f)
        {
            Time.timeScale = 1f; // This is to fix the time
        }

        if( !ReferenceManager.I.carControl.enabled )
            Debug.LogError("This is not enabled");

        ParkingChecker.I.enabled = true;
        // The vehicle is placed, given to the camera and braked before input is turned on in
        // EnableSelectedVehicleFromVehicleSelection, so it cannot move during setup.
        PlaceVehicleAtLevelStartingPosition();
        SetVehicleCameraTarget();
        ResetPlayer();

        EnableSelectedVehicleFromVehicleSelection();
        // The high score screen labels its list with this number.
        lastLevelPlayed = CurrentLevelCnt;
        // After enough level starts the rate prompt shows over the level.
        RateApp();
    }

    private void PlaceVehicleAtLevelStartingPosition()
    {
        P_VehicleSelection.I.PlaceVehicleAtStartingPosition();
    }

    private void SetVehicleCameraTarget() // this is the camera and it needs to know which vehicle its going to follow !
    {
        CamSmoothFollow.I.target = VehicleSelection.I.SelectedVehicle.GetComponent<Transform>();
    }

    private void EnableSelectedVehicleFromVehicleSelection() // enabling the vehicle
    {
        // References are refreshed first so carControl points at the vehicle that is now selected.
        ReferenceManager.I.RefreshRefrences();
        P_VehicleSelection.I.EnableSelectedVehicle();
    }

    public void ResetPlayer() // resets the brakes and stops the vehicle, this happens so if you start a level the vehicle does not roll off the start zone!
    {
        // Full brake and handbrake plus zero velocity, so nothing left from the last run moves the
        // vehicle.
        ReferenceManager.I.carControl.brakeInput = 1;
        ReferenceManager.I.carControl.handbrakeInput = 1;
        ReferenceManager.I.player.rigidbody.velocity = Vector3.zero;
    }

    // Current level gui
    public LevelGui CurrentLevelGui // do not need to touch this code
        { get { return _levelsGui[CurrentLevelCnt-1]; } }

    /// <summary>
    /// Only unlocked levels count toward the total.
    /// </summary>
    public int AllStars // do not need to touch this code
        { get { return _levelsGui.Where(l => l.IsUnlocked).Sum(l => l.Stars); } }
    /// <summary>
    /// Three stars per level, so 10 levels give 30.
    /// </summary>
    public int AllStarsAvailable // do not need to touch this code
        { get { return _levelsGui.Length * 3; } }

    private void OnGameCompleted() // called when the player has completed the highest level
    {
        // the player has completed the game! Well done! 
        Debug.LogError("YOU FUCKING WON!");
    }

    /// <summary>
    /// True only once CurrentLevelCnt has passed the last level, which happens when the last level
    /// is won.
    /// </summary>
    public bool OnHighestLevel
    {
        get
        {
            return CurrentLevelCnt > _levelsGui.Length;
        }
    }

    // Go back to menu
    public void Back() // the function that is called when the player goes back to the previous screen
    {
        // Go to last window
        GuiManager.I.GoBack();
    }

    // function for the coroutine of when the player has played enough levels, now we need to forward them to the rate my app screen
    public IEnumerator CR_ShowLoadingScreenAfterCompleted()
    {
        // WaitForSeconds uses scaled time, so this pause stretches when Time.timeScale is below 1
        // and never ends at 0.
        yield return new WaitForSeconds(1f);
        GuiManager.I.FadeOutAll();
        GuiManager.I.FadeInAShitTone( P_RateUsScreen.PT );

        // Input is cut so the vehicle stays still behind the prompt. The rate screen buttons turn
        // it back on.
        ReferenceManager.I.carControl.readUserInput = false;
        // Restarts the count toward the next prompt.
        levelsPlayed = 0;
    }

    private void RateApp() // rate the app!
    {
        if( levelsPlayed >= 12 && P_RateUsScreen.I.hasBeenRated < 1 )
        {
            // this stops the car, so when you land on the rate my app screen you dont keep on driving otherwise the player will go off the screen!
            ReferenceManager.I.carControl.StopCar();

            StartCoroutine ( CR_ShowLoadingScreenAfterCompleted() );
        }
    }

    public void VehicleSelectionMenu()
    {
        //This function is run on click so that player can change their vehicles!

        GuiManager.I.FadeOutAll();
        ReferenceManager.I.playerHealth.ResetHealth();

        // The gameplay camera goes off and the selection camera on. LoadLevels in
        // P_VehicleSelection switches them back.
        mainCamera.SetActive(false);
        vehicleSelectionCamera.SetActive(true); // turning off and on the cameras
        GuiManager.I.FadeInAShitTone(  P_VehicleSelection.PT );
        // The vehicle reads no input while the selection screen is open.
        ReferenceManager.I.carControl.readUserInput = false;

        // move the selected vehicle back to its original position
        VehicleSelection.I.SelectedVehicle.transform.position = VehicleSelection.I.SelectedVehicle.GetComponent<Player>().startingPos;
        // With the line above, this returns the vehicle to the position and rotation stored on its
        // Player component.
        VehicleSelection.I.SelectedVehicle.transform.rotation = VehicleSelection.I.SelectedVehicle.GetComponent<Player>().startingRot;
    }
}
