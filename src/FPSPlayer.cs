/*
 * Holds the player's slow-motion and zoom flags and the zoom screen, and publishes itself through
 * instance in Awake.
 */
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public static FPSPlayer instance;
    public bool allowSlowMotionAction = true;
    public bool isSlowMotionModeActive;
    public bool isSlowMotionBullet;
    public bool zoomed;
    public GameObject zoomScreen;

    private void Awake()
    {
        instance = this;
    }
}
