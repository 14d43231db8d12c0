using UnityEngine;

/// <summary>
/// Keeps Android in sticky immersive mode so the navigation and status bars stay hidden during
/// play.
/// </summary>
public class HideAndroidButtons : MonoBehaviour {


	/// <summary>
	///   Immersive mode: Beginning with Android 4.4 (API level 19), you can enable "full 
	///   immersive" mode, which would include the "low profile" functionality and also hide 
	///   navigation and status bars and prevents them from appearing with touch. And even the 
	///   status and navigation bars appear transiently when the user swipes them.
	///   </summary>
	const int SYSTEM_UI_FLAG_IMMERSIVE = 0x00000800;

	/// <summary>
	///   Immersive sticky mode: Immersive mode is also available in a variation called 
	///   "sticky immersive". This variation differs from the original immersive mode in one 
	///   key aspect: The user can summon the navigation and status bars with a swipe, but the 
	///   system bars will automatically fade away after a few seconds, along with the other 
	///   enabled system UI components. The content within the app window is resized to fit the 
	///   space when the system bars are forced to reappear. The reappearance of navigation and 
	///   status bars does not cause the resizing of app content. When the system bar shows and 
	///   hides, the app content is not resized. However, the app is still capable of detecting 
	///   the resize events of the window and adapting its content accordingly if you have 
	///   enabled layout flags with: SYSTEM_UI_FLAG_LAYOUT_HIDE_NAVIGATION and/or 
	///   SYSTEM_UI_FLAG_LAYOUT_FULLSCREEN.
	///   Use this flag with all the flags listed above. (e.g. SYSTEM_UI_FLAG_HIDE_NAVIGATION, 
	///   SYSTEM_UI_FLAG_LAYOUT_HIDE_NAVIGATION, SYSTEM_UI_FLAG_IMMERSIVE)
	///   This sticky immersive mode is the intended choice for games.
	///   </summary>
	const int SYSTEM_UI_FLAG_IMMERSIVE_STICKY = 0x00001000;

	/// <summary>
	///   Hide navigation bars: This flag hides the navigation bars. On a device with on-screen 
	///   buttons for navigation, the navigation bar hides its buttons. On devices that provide 
	///   capacitive (touch-sensitive) buttons for navigation, the navigation bar dims to a 
	///   minimum indicator. As with the status bar, this indicator stays visible as long as the 
	///   navigation bar shows. If the user touches the screen, or if an app is using the 
	///   full screen flags, then the indicator disappears.
	///   Note: The system clears this flag globally for all user input and requests as soon as 
	///   the user interacts with the screen. If you want the navigation bar to stay hidden, 
	///   you’ll need to re-enable this flag by handling the callback 
	///   SYSTEM_UI_FLAG_HIDE_NAVIGATION and setting the flag again as well as 
	///   SYSTEM_UI_LAYOUT_FLAGS (described next).
	///   </summary>
	const int SYSTEM_UI_FLAG_HIDE_NAVIGATION = 0x00000002;

	/// <summary>
	///   Fullscreen: (e.g. getWindow().setFlags(WindowManager.LayoutParams.FLAG_FULLSCREEN, 
	///   WindowManager.LayoutParams.FLAG_FULLSCREEN);). Immersive mode with 
	///   `SYSTEM_UI_FLAG_IMMERSIVE` makes your app occupy the entire screen. To keep 
	///   your app from resizing when the status bar and the navigation bar 
	///   appear, you need to make your activity's containing element fill the screen 
	///   (i.e. view.setFlags(View.SYSTEM_UI_FLAG_LAYOUT_FULLSCREEN, 
	///   View.SYSTEM_UI_FLAG_LAYOUT_FULLSCREEN);).
	///   </summary>
	const int SYSTEM_UI_FLAG_FULLSCREEN = 0x00000004;


	/// <summary>
	///   Layout stable: This is useful in conjunction with the 
	///   SYSTEM_UI_UI_FLAG_HIDE_NAVIGATION and SYSTEM_UI_FLAG_FULLSCREEN flags. 
	///   By making your content appear as if the system bars are hidden, then toggling those 
	///   flags to actually hide them, you prevent the resize events from occurring.
	///   </summary>
	const int SYSTEM_UI_FLAG_LAYOUT_STABLE = 0x00000100;

	/// <summary>
	///   Layout hide navigation: When you add this flag, also add the 
	///   SYSTEM_UI_FLAG_HIDE_NAVIGATION flag used for hiding the navigation bar, 
	///   since this lays out your app as if the navigation bar is hidden... 
	///   so that when the system bar appears, the resizing doesn't occur.
	///   </summary>
	const int SYSTEM_UI_FLAG_LAYOUT_HIDE_NAVIGATION = 0x00000200;

	/// <summary>
	///   Layout fullscreen: Using the flag SYSTEM_UI_FLAG_LAYOUT_FULLSCREEN, 
	///   you can draw your activity's content as if 
	///   the system bars are hidden, but the system will not actually hide these system 
	///   bars. This also prevents your view from resizing when the system 
	///   bars reappear (similar to the flag SYSTEM_UI_FLAG_LAYOUT_HIDE_NAVIGATION).
	///   </summary>
	const int SYSTEM_UI_FLAG_LAYOUT_FULLSCREEN = 0x00000400;


	/// <summary>
	/// The window's decor view, the view whose system UI visibility flags are set; it is released
	/// in OnDestroy.
	/// </summary>
	private AndroidJavaObject decorView;

	public void Start()
	{
		// Reaches the running activity through the Unity player class; this works only on an
		// Android device.
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity"); 
		AndroidJavaObject window = currentActivity.Call<AndroidJavaObject>("getWindow");
		decorView = window.Call<AndroidJavaObject>("getDecorView"); 
		
		// auto-hide the buttons; views take changes only on Android's UI thread
		currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(TurnImmersiveModeOn));
		window.Dispose();
		currentActivity.Dispose();
		unity.Dispose();
	}

	// Turn immersive mode on.
	public void TurnImmersiveModeOn()
	{
		// The flags are combined with bitwise OR: 0x2 | 0x4 | 0x1000 gives 0x1006, which hides the
		// navigation and status bars in sticky mode.
		decorView.Call("setSystemUiVisibility", 
		               SYSTEM_UI_FLAG_HIDE_NAVIGATION |
		               SYSTEM_UI_FLAG_FULLSCREEN | SYSTEM_UI_FLAG_IMMERSIVE_STICKY); 
	}

	// Turn immersive mode off.
	private void TurnImmersiveModeOff() 
	{
		// Set the content to appear under the system bars so that the 
		// content doesn't resize when the system bars hide and show.
		decorView.Call("setSystemUiVisibility", 
		               SYSTEM_UI_FLAG_LAYOUT_STABLE | 
		               SYSTEM_UI_FLAG_LAYOUT_HIDE_NAVIGATION | 
		               SYSTEM_UI_FLAG_LAYOUT_FULLSCREEN); 
	}

	void OnDestroy()
	{
		// Frees the Java reference held by decorView when this object is destroyed.
		decorView.Dispose();
	}

	void Awake(){
		// The object is kept across scene loads so immersive mode is set once and stays in force.
		DontDestroyOnLoad(this.gameObject);
	}

}
