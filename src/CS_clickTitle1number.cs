/*
 * Clicking plays two sounds and spawns a copy of alien1 at Alien1sp's x and y, keeping this
 * object's own z and rotation.
 */
using UnityEngine;

public class CS_clickTitle1number : MonoBehaviour
{
    AudioSource audio1;
    AudioSource audio2;
    public GameObject alien1;
    public Transform Alien1sp;

    void Start()
    {
        AudioSource[] a = GetComponents<AudioSource>();
        audio1 = a[0];
        audio2 = a[1];
    }
    void Update()
    {

    }
    void OnMouseDown()
    {
        audio1.Play();
        audio2.Play();
        GameObject newAlien1 = Instantiate(alien1, new Vector3(Alien1sp.transform.position.x, Alien1sp.transform.position.y, transform.position.z), transform.rotation);
    }
    void OnMouseExit()
    {
    }

}
