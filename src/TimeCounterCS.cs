using UnityEngine;

public class TimeCounterCS : MonoBehaviour
{
    public float seconds;
    public static int OutputSec;
    
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	    // Values 0 and 2 reset to zero and 1 counts up; any other value holds the last time.
	    if ((globalCS.startTimer == 0) || (globalCS.startTimer == 2))
	    {
	        seconds = 0;
	        OutputSec = (int) seconds;
	    }
	    if (globalCS.startTimer == 1)
	    {
	        seconds += Time.deltaTime;
            OutputSec = (int)seconds;
        }
	}
}
