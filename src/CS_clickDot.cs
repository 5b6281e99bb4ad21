using UnityEngine;

/// <summary>
/// One of a picture's ten dots: a click on the next dot in order plays its sound and raises the
/// count to its number.
/// </summary>
public class CS_clickDot : MonoBehaviour
{
    public int dotNumber;
    AudioSource audio1;

    void Start()
    {
        AudioSource[] a = GetComponents<AudioSource>();
        audio1 = a[0];
    }

    void OnMouseDown()
    {
        if (CS_GlobalDorGame.gDotNumberCount + 1 == dotNumber)
        {
            audio1.Play();
            CS_GlobalDorGame.gDotNumberCount = dotNumber;
        }
    }
}
