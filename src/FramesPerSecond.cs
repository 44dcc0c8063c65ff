using UnityEngine;

/// <summary>
/// Averages the per-frame rate over updateInterval seconds and shows it with two decimals.
/// </summary>
public class FramesPerSecond : MonoBehaviour
{
	public float updateInterval = 0.5f;
	
	private float accum = 0; // FPS accumulated over the interval
	
	private int frames = 0; // Frames drawn over the interval
	
	private float timeleft; // Left time for current interval

	void  Start ()
	{
		// Disables itself without a GUIText, so Update never runs.
		if( !guiText )
	{
		print ("FramesPerSecond needs a GUIText component!");
		enabled = false;
		return;
		}
		timeleft = updateInterval;  
	}
	
	void  Update ()
	{
		timeleft -= Time.deltaTime;
		// E.g. with deltaTime 0.02 and timeScale 1, this adds 50. Twenty-five such frames give
		// 50.00.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 )
	{
		// display two fractional digits (f2 format)
		guiText.text = "" + (accum/frames).ToString("f2");
		timeleft = updateInterval;
		accum = 0f;
		frames = 0;
		}
	}
}
