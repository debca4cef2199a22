/*
 * Plays three clips, set into private serialized fields from outside, as one-shots on the
 * AudioSource of this same object, which must be present when a play method runs.
 */
using UnityEngine;

public class audioCenter : MonoBehaviour
{
    [SerializeField]
    private AudioClip shake;
    [SerializeField]
    private AudioClip pop;
    [SerializeField]
    private AudioClip calculation;

    // Each sound plays once through this object's AudioSource.
    public void playShake()
    {
        GetComponent<AudioSource>().PlayOneShot(shake);
    }

    public void playPop()
    {
        GetComponent<AudioSource>().PlayOneShot(pop);
    }

    public void playCalculation()
    {
        GetComponent<AudioSource>().PlayOneShot(calculation);
    }
}
