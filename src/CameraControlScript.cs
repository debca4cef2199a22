using UnityEngine;
using Pixelplacement;

public class CameraControlScript : MonoBehaviour
{
    Vector3 homePosition;
    Quaternion homeRotation;

    TweenBase moveTween;
    TweenBase turnTween;

    private bool focused;

    /// <summary>
    /// Called once before the first throw or change of dice; the pose then is home.
    /// </summary>
    public void firstRun()
    {
        homePosition = transform.position;
        homeRotation = transform.rotation;
    }

    /// <summary>
    /// Moves the camera to position over 0.5 s, turning it to look at focus.
    /// </summary>
    public void MoveCameraToFocus(Vector3 position, Vector3 focus)
    {
        StopTweens();
        moveTween = Tween.Position(transform, position, 0.5f, 0f, Tween.EaseInOut);
        turnTween = Tween.Rotation(transform, Quaternion.LookRotation(focus - position), 0.5f, 0f, Tween.EaseInOut);
        focused = true;
    }

    /// <summary>
    /// Ends a focus move and puts the camera back home; before any focus move it stays where it is.
    /// </summary>
    public void StopCameraToFocus()
    {
        StopTweens();
        if (focused)
        {
            transform.position = homePosition;
            transform.rotation = homeRotation;
            focused = false;
        }
    }

    void StopTweens()
    {
        moveTween?.Stop();
        turnTween?.Stop();
    }
}
