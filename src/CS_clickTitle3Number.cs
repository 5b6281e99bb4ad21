/*
 * Clicking plays two sounds and spawns three aliens one after another: the first at once, the
 * second 0.3 s later and the third 0.6 s later, each with another sound. Every copy takes its x
 * and y from its spawn point and its z and rotation from this object.
 */
using UnityEngine;

public class CS_clickTitle3Number : MonoBehaviour
{
    AudioSource audio1;
    AudioSource audio2;
    public GameObject alien1;
    public Transform Alien1sp;

    public GameObject alien2;
    public Transform Alien2sp;

    public GameObject alien3;
    public Transform Alien3sp;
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
        // Both delays count from the click, so repeated clicks queue more pops.
        Invoke("Pop2", 0.3f);
        Invoke("Pop3", 0.6f);
    }
    void OnMouseExit()
    {
    }

    void Pop2()
    {
        audio2.Play();
        GameObject newAlien2 = Instantiate(alien2, new Vector3(Alien2sp.transform.position.x, Alien2sp.transform.position.y, transform.position.z), transform.rotation);
    }

    void Pop3()
    {
        audio2.Play();
        GameObject newAlien3 = Instantiate(alien3, new Vector3(Alien3sp.transform.position.x, Alien3sp.transform.position.y, transform.position.z), transform.rotation);
    }

}
