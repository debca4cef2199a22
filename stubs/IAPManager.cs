// Stand-in for the store (not rebuilt: no purchase can be made here). It answers unpaid: BuyUnLock
// refuses and the game stays locked. Only a test's own call may set it to paid, through the
// internal field that the test assembly alone sees.
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: InternalsVisibleTo("tests")]

public class IAPManager
{
    public static IAPManager Instance { get; } = new IAPManager();

    internal bool paid;

    // The price the store quotes.
    public string productPrice = "$0.99";

    // A completed purchase is handed to BuySucceded on the multiplier of the "Logic" object.
    public void BuyUnLock()
    {
        if (!paid)
        {
            MonoBehaviour.print("Purchase refused: the store stand-in answers unpaid.");
            return;
        }
        GameObject.FindWithTag("Logic").GetComponent<multiplier>().BuySucceded();
    }
}
