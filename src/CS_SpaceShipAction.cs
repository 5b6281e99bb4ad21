/*
 * Plays a sound and fires the Animator's shake trigger when pressed, then plays the sound again
 * and fires the idle trigger on release.
 */
using UnityEngine;

public class CS_SpaceShipAction : MonoBehaviour
{
    AudioSource audio1;
    Animator anim;
    private void Awake()
    {
        anim = GetComponent<Animator>();
    }
    void Start()
    {
        AudioSource[] a = GetComponents<AudioSource>();
        audio1 = a[0];
    }

    private void OnMouseDown()
    {
        audio1.Play();
        anim.SetTrigger("trigger_shake");
    }

    private void OnMouseUp()
    {
        audio1.Play();
        anim.SetTrigger("trigger_idle");
    }
    void Update()
    {

    }
}
