/*
 * Plays the first AudioSource on this object each time it is clicked.
 */
using UnityEngine;

public class CS_clickFloatingAlien : MonoBehaviour
{
    AudioSource audio1;    
    void Start()
    {
        AudioSource[] a = GetComponents<AudioSource>();
        audio1 = a[0];
    }
    void OnMouseDown()
    {
        audio1.Play();        
    }
}
