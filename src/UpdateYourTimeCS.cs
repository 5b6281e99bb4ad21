using UnityEngine;
using UnityEngine.UI;

public class UpdateYourTimeCS : MonoBehaviour
{
    private Text YourTime;    
    
    // Use this for initialization
    void Start ()
    {
        YourTime = GetComponent<Text>();
    }
	
	// Update is called once per frame
	void Update ()
	{
	    // When startTimer is not 1, the text keeps the last time shown.
	    if (globalCS.startTimer == 1)
	    {
	        YourTime.text = "Your Time : " + TimeCounterCS.OutputSec + " secs";
	    }
	}
}
