/*
 * Polls the keyboard each frame and turns key presses into calls on the multiplier component of
 * multi and the CameraControlScript of camer. Space, q and a each run a short sequence of
 * multiplier calls and end by calling StopCameraToFocus, while s, o and p call one toggle each.
 * Every key is checked separately, so several keys pressed in the same frame all run, in the order
 * written.
 */
using UnityEngine;

public class recordControll : MonoBehaviour
{
    public GameObject multi;
    public GameObject camer;
    void Update()
    {
        if ((Input.GetKeyDown("space")))
        {
            multi.GetComponent<multiplier>().DiceThrower();
            multi.GetComponent<multiplier>().AdDiceHider();
            multi.GetComponent<multiplier>().SettingsHide();
            camer.GetComponent<CameraControlScript>().StopCameraToFocus();

        }
        if ((Input.GetKeyDown("q")))
        {
            multi.GetComponent<multiplier>().AddOneMoreDice();
            multi.GetComponent<multiplier>().TotalScoreHider();
            multi.GetComponent<multiplier>().AdDiceShow();
            camer.GetComponent<CameraControlScript>().StopCameraToFocus();
        }
        if ((Input.GetKeyDown("a")))
        {
            multi.GetComponent<multiplier>().SubsOneMoreDice();
            multi.GetComponent<multiplier>().TotalScoreHider();
            multi.GetComponent<multiplier>().AdDiceShow();
            camer.GetComponent<CameraControlScript>().StopCameraToFocus();
        }
        if ((Input.GetKeyDown("s")))
        {
            multi.GetComponent<multiplier>().SettingsOnOfControll();
        }
        if ((Input.GetKeyDown("o")))
        {
            multi.GetComponent<multiplier>().MusicOnOfControll();
        }
        if ((Input.GetKeyDown("p")))
        {
            // After toggling the animation setting, p also calls AdDiceHider, as space does.
            multi.GetComponent<multiplier>().AnimationOnOfControll();
            multi.GetComponent<multiplier>().AdDiceHider();
        }
    }

}
