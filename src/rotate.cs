/*
 * Spins the object about angle at speed degrees per second and resets its local position every
 * frame to where it was at Start, so the spin never moves it.
 */
using UnityEngine;

public class rotate : MonoBehaviour
{
    public float speed;
    public Vector3 angle;

    Vector3 dicePos;

    void Start()
    {
        dicePos = transform.localPosition;
    }

    float RandR()
    {
        return Random.Range(0, 360);
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(angle, speed * Time.deltaTime);
        transform.localPosition = dicePos;

    }
}
