using UnityEngine;
using System.Collections;

public class ScreenFpsScript : MonoBehaviour
{
    private float updateInterval = 0.5f;
     
    private float accum = 0;
    private float frames = 0;
    private float timeleft; // Left time for current interval
     
    public tk2dTextMesh fpsTextMesh;
    public bool lowResolutionMode;
    
    
    private static bool runScreenresizeOnce = false;

    void Awake()
    {
        Application.targetFrameRate = 30; // this chooses 30 frames a second.
    }

    // Use this for initialization
    void Start()
    {
        if (fpsTextMesh != null) {
            fpsTextMesh.text = string.Empty;
        }
        
        timeleft = updateInterval;

        // The resolution is lowered once per run, a second after the first scene that asks for it.
        if (lowResolutionMode && !runScreenresizeOnce)
        {
            runScreenresizeOnce = true;
            StartCoroutine(SetResolutionDelay(1));
        }
    }
    
    IEnumerator SetResolutionDelay(float sec)
    {
        yield return new WaitForSeconds(sec);
        
        Debug.Log ("Resolutions Debug");
        float ratioScreen = Screen.height / (float)Screen.width;
        
        // Narrow screens are scaled by 1/1.5, so 854x480 becomes 569x320. Wider screens get 854
        // wide at the same aspect, so 1920x1080 becomes 854x480.
        if (Screen.width <= 854) 
        {
            Screen.SetResolution((int)(Screen.width / 1.5), (int)(Screen.height / 1.5), true);
        } else {
            Screen.SetResolution(854, (int)(854 * ratioScreen), true);
        }
    }

    void Update()
    {
        // Counts the frames over each updateInterval and shows their rate.
        timeleft -= Time.deltaTime;
        accum += Time.deltaTime;
        ++frames;

        if (timeleft <= 0.0f)
        {
            if (fpsTextMesh != null)
            {
                fpsTextMesh.text = (frames / accum).ToString("f1") + " FPS";
            }
            timeleft = updateInterval;
            accum = 0;
            frames = 0;
        }
    }
}
