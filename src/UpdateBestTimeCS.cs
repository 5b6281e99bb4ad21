using UnityEngine;
using UnityEngine.UI;

public class UpdateBestTimeCS : MonoBehaviour
{
    private Text BestTime;    
    
    // Use this for initialization
    void Start ()
    {
        BestTime = GetComponent<Text>();
    }
	
	// Update is called once per frame
	void Update ()
	{
	    // Rewritten every frame, so a new best time shows at once.
	    BestTime.text = "Best Time : " + globalCS.gMemoryBestTime + " secs";
	}
}
