/*
 * Lets a bubble be dragged with the mouse and snaps it onto whatever trigger it touches, after
 * which A1 follows the saucer each frame. Update reads the mouse position every frame so
 * OnMouseDrag can place the object under the cursor. A shared saucer state of 0 clears the lock
 * and puts A1 back at its start point. Behaviour is chosen by the object's name: A1, A2 and A3
 * each use their own lock field id1, id2 or id3, where 0 means free.
 */
using UnityEngine;
using DG.Tweening;

public class CS_SelectBubble : MonoBehaviour
{
    public Transform returnPoint;
    public Transform saucer;
    float x,y;
    /// <summary>
    /// 0 means free to drag and release; OnTriggerEnter2D sets id1 to 1, after which Update keeps
    /// A1 on the saucer.
    /// </summary>
    public int id1,id2,id3;
    AudioSource audio1;
    AudioSource audio2;

    void Start()
    {
        AudioSource[] audios = GetComponents<AudioSource>();
        audio1 = audios[0];
        audio2 = audios[1];
    }
    void Update()
    {
        x = Input.mousePosition.x;
        y = Input.mousePosition.y;
        if (CS_GlobalMatchGame.gSaucerState == 0)
        {
            id1 = 0;
            string name = gameObject.name;
            switch (name)
            {
                case "A1":
                    gameObject.transform.position = new Vector3(-15.79f, 2.96f, 0f);
                    break;
                case "A2":
                    break;
                case "A3":
                    break;
            }
        }
        if (id1 == 1)
        {
            transform.position = saucer.transform.position;
        }
    }
    void OnMouseDown()
    {
        string name = gameObject.name;
        switch(name)
        {
            case "A1":
                if(id1 == 0)
                {
                    CS_GlobalMatchGame.gA1State = 11;
 
                }
                break;
            case "A2":
                if(id2 == 0)
                {
                    CS_GlobalMatchGame.gA2State = 11;
                }
                break;
            case "A3":
                if(id3 == 0)
                {
                    CS_GlobalMatchGame.gA3State = 11;
                }
                break;
        }
    }

    void OnMouseDrag()
    {
        string name = gameObject.name;
        switch(name)
        {
            case "A1":
                if(id1 == 0)
                {
                    // A z of 10 is the distance from the camera used to turn the screen point into
                    // a world point; while dragging, scale is set to 1 on x and y and 0 on z.
                    transform.position = Camera.main.ScreenToWorldPoint(new Vector3(x,y, 10));
                    transform.localScale = new Vector3(1f,1f,0f);
                }
                break;
            case "A2":
                if(id2 == 0)
                {
                    transform.position = Camera.main.ScreenToWorldPoint(new Vector3(x,y, 10));
                    transform.localScale = new Vector3(1f,1f,0f);
                }
                break;
            case "A3":
                if(id3 == 0)
                {
                    transform.position = Camera.main.ScreenToWorldPoint(new Vector3(x,y, 10));
                    transform.localScale = new Vector3(1f,1f,0f);
                }
                break;
        }
    }

    void OnMouseUp()
    {
        string name = gameObject.name;
        switch(name)
        {
            case "A1":
                if(id1 == 0)
                {
                    // Releasing a free bubble moves it to returnPoint's local position values,
                    // used here as the new position, and plays the first sound.
                    transform.position = new Vector3(returnPoint.transform.localPosition.x, returnPoint.transform.localPosition.y, returnPoint.transform.localPosition.z);
                    audio1.Play();
                }
                break;
            case "A2":
                if(id2 == 0)
                {
                    transform.position = new Vector3(returnPoint.transform.localPosition.x, returnPoint.transform.localPosition.y, returnPoint.transform.localPosition.z);
                    audio1.Play();
                }
                break;
            case "A3":
                if(id3 == 0)
                {
                    transform.position = new Vector3(returnPoint.transform.localPosition.x, returnPoint.transform.localPosition.y, returnPoint.transform.localPosition.z);
                    audio1.Play();
                }
                break;
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        string name = col.name;
        string myName = gameObject.name;
        // Only A1 reacts to a trigger, and only while id1 is 0, so it locks once until a saucer
        // state of 0 clears id1; it snaps onto the collider's position.
        if(id1 == 0 && myName == "A1")
        {
            id1 = 1;
            transform.position = col.transform.position;
            doEffect();
        }



    }
    void doEffect()
    {
        audio2.Play();
        // The CS_Say scripts wait for saucer state 5, together with a matching gNumber and a count
        // of 0.
        CS_GlobalMatchGame.gSaucerState = 5;
    }
}
