/*
 * Reads which face of a settled die points up from its orientation and reports it once to the
 * multiplier component on the object tagged Logic. Update waits for the Rigidbody to sleep, then
 * ResultsToScore writes the face into the die's slot in DiceResults, increments the stopped-dice
 * counter, adds the face to scoreTotal and counts it in the one-to-six tally.
 */
using UnityEngine;
using UnityEngine.UI;
using Pixelplacement;

public class NewDiceScript : MonoBehaviour
{
    Rigidbody rb;

    public GameObject duplicator;

    public int totalDice;
    public int diceNameNum;
    public int currentValue;

    /// <summary>
    /// Cleared after the first report, so a die that stays asleep is counted only once.
    /// </summary>
    private bool diceMoveCheck = true;

    public LayerMask dieValueColliderLayer = ~0;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {

        if (rb.IsSleeping() && (diceMoveCheck))
        {
            ResultsToScore();
        }
    }

    void ResultsToScore()
    {
        currentValue = CalcSideUp();

        // The Logic object is looked up again on every report rather than cached from Start.
        duplicator = GameObject.FindWithTag("Logic");

        duplicator.GetComponent<multiplier>().DiceResults[diceNameNum] = currentValue;
        duplicator.GetComponent<multiplier>().checkIfAllDicesStopped++;
        duplicator.GetComponent<multiplier>().scoreTotal = duplicator.GetComponent<multiplier>().scoreTotal + duplicator.GetComponent<multiplier>().DiceResults[diceNameNum];

        duplicator.GetComponent<multiplier>().DiceListOneToSix[currentValue - 1] = duplicator.GetComponent<multiplier>().DiceListOneToSix[currentValue - 1] + 1;

        diceMoveCheck = false;
    }

    /// <summary>
    /// Tests local forward, then right, then up against world up; a dot above 0.5 or below -0.5
    /// means that axis lies within 60 degrees of straight up or down, and each axis maps to one
    /// pair of opposite faces, such as forward up giving 2 and forward down giving 5.
    /// </summary>
    int CalcSideUp()
    {
        float dotForward = Vector3.Dot(transform.forward, Vector3.up);

        if (dotForward > 0.5f)
        {
            return 2;
        }
        else if (dotForward < -0.5f)
        {
            return 5;
        }

        float dotRight = Vector3.Dot(transform.right, Vector3.up);

        if (dotRight > 0.5f)
        {
            return 1;
        }
        else if (dotRight < -0.5f)
        {
            return 6;
        }

        float dotUp = Vector3.Dot(transform.up, Vector3.up);

        if (dotUp > 0.5f)
        {
            return 3;
        }
        else if (dotUp < -0.5f)
        {
            return 4;
        }

        return 0; // If no side is upright
    }
}
