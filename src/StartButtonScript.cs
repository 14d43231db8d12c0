/*
 * Starts the selected mission when the object named "StartButton" is clicked: menu music is
 * stopped if playing, the loading screen loads the mission, then the mission start sound plays.
 */
using UnityEngine;


public class StartButtonScript : MonoBehaviour {
	
	private tk2dUIItem 			uiButtonItem;
	private GameObject			loadingScreenObj;
	private MenuMusicScript		menuMusic;
	
	// Use this for initialization
	void Awake ()
	{
			// Set in Awake rather than Start because OnEnable, which subscribes to this item's
			// events, runs before Start.
			uiButtonItem	= this.gameObject.GetComponent<tk2dUIItem>();
			loadingScreenObj = GameObject.Find("/Main Camera/HUDCamera/LoadingScreen");
			menuMusic	= GameObject.Find("/MenuMusic").GetComponent<MenuMusicScript>();	
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnEnable()
	{
		uiButtonItem.OnDown 			+= ButtonDown;
		uiButtonItem.OnClickUIItem 	+= Clicked;
	}
	

	void ButtonDown()
	{
	}
	
	
	void Clicked (tk2dUIItem clickedUIItem)
	{
		if( this.name.Equals("StartButton") )
		{
			if( menuMusic.isPlaying )
			{
				menuMusic.stopMenuMusic();
			}
			
			LoadingScreen scr = loadingScreenObj.GetComponent<LoadingScreen>();
			scr.LoadSelectedMission();
			menuMusic.playMissionStart();
		}
	}
	
	
	void OnDisable()
	{
		uiButtonItem.OnDown 			-= ButtonDown;
		uiButtonItem.OnClickUIItem 	-= Clicked;
	}
}
