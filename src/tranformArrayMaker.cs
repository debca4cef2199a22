/*
 * Stores the object's local position, rotation angles and scale as strings once in Start, then
 * prints its name followed by the position and scale strings to the console.
 */
using UnityEngine;

public class tranformArrayMaker : MonoBehaviour
{
    public string PosData;
    public string RotData;
    public string ScaleData;

    void Start()
    {
        PosData = transform.localPosition.ToString();
        RotData = transform.localEulerAngles.ToString();
        ScaleData = transform.localScale.ToString();

        print(name + PosData + ScaleData);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
