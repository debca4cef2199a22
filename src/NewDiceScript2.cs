/*
 * Reports a settled die's upward face to the multiplier component on the object tagged MAIN_FRAME,
 * plays impact sounds and can shrink itself away. Start finds that object once, and Update waits
 * for the Rigidbody to sleep before ResultsToScore records the face, tally and score a single
 * time. OnCollisionEnter plays a sound on each wall hit until the first floor hit, which plays its
 * own sound and silences the die. DiceHopper chains two Tween scale calls and destroys the die
 * when the second completes.
 */
using UnityEngine;
using Pixelplacement;

public class NewDiceScript2 : MonoBehaviour
{
    Rigidbody rb;
    private AudioSource audioSource;
    [SerializeField]
    private AudioClip impact;
    [SerializeField]
    private AudioClip firstImpact;

    private GameObject audioCenter;

    public GameObject duplicator;
    [SerializeField]
    private bool touch = true;
    private int shotNumber;

    public int totalDice;
    public int diceNameNum;
    public int currentValue;

    /// <summary>
    /// While true, the first frame with a sleeping Rigidbody triggers a report; ResultsToScore then
    /// clears it.
    /// </summary>
    public bool diceMoveCheck = true;

    // Start is called before the first frame update
    void Start()
    {
        duplicator = GameObject.FindWithTag("MAIN_FRAME");
        rb = GetComponent<Rigidbody>();
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if (rb.IsSleeping() && (diceMoveCheck))
        {
            ResultsToScore();
        }
    }
    #region DiceAnimation
    public void DiceHopper()
    {
        // The first tween grows the die by 0.3 on each axis over 0.2 s; the second waits 0.2 s,
        // shrinks it to zero in 0.05 s and then calls DiceVanish, so the die is gone about 0.25 s
        // after the call.
        Vector3 destination = transform.localScale + new Vector3(0.3f, 0.3f, 0.3f);
        Tween.LocalScale(transform, destination, 0.20f, 0.00f, Tween.EaseIn);
        Tween.LocalScale(transform, Vector3.zero, 0.05f, 0.20f, Tween.EaseIn, Tween.LoopType.None, null, DiceVanish);
    }

    void DiceVanish()
    {
        Destroy(this.gameObject);
    }
    #endregion
    void ResultsToScore()
    {
        currentValue = CalcSideUp();
        duplicator.GetComponent<multiplier>().DiceResults[diceNameNum] = currentValue;
        duplicator.GetComponent<multiplier>().checkIfAllDicesStopped++;
        duplicator.GetComponent<multiplier>().scoreTotal = duplicator.GetComponent<multiplier>().scoreTotal + duplicator.GetComponent<multiplier>().DiceResults[diceNameNum];

        duplicator.GetComponent<multiplier>().DiceListOneToSix[currentValue - 1] = duplicator.GetComponent<multiplier>().DiceListOneToSix[currentValue - 1] + 1;

        diceMoveCheck = false;
    }
    /// <summary>
    /// Uses the same 0.5 dot thresholds and axis order as NewDiceScript, but forward maps to 1 or
    /// 3, right to 4 or 2, and up to 5 or 6.
    /// </summary>
    int CalcSideUp()
    {
        float dotForward = Vector3.Dot(transform.forward, Vector3.up);

        if (dotForward > 0.5f)
        {
            return 1;
        }
        else if (dotForward < -0.5f)
        {
            return 3;
        }

        float dotRight = Vector3.Dot(transform.right, Vector3.up);

        if (dotRight > 0.5f)
        {
            return 4;
        }
        else if (dotRight < -0.5f)
        {
            return 2;
        }

        float dotUp = Vector3.Dot(transform.up, Vector3.up);

        if (dotUp > 0.5f)
        {
            return 5;
        }
        else if (dotUp < -0.5f)
        {
            return 6;
        }

        return 0; // If no side is upright
    }
    // dice sound
    private void OnCollisionEnter(Collision collision)
    {
      
        // Only dice whose diceNameNum is below 6 make any sound.
        if (diceNameNum < 6)
        {
            if (collision.gameObject.tag == "Wall" && touch == true)
            {
                audioSource.PlayOneShot(firstImpact);
            }

            if (collision.gameObject.tag == "Floor" && touch == true)
            {
                audioSource.PlayOneShot(impact);
                touch = false;
            }
        }       
    }
}
