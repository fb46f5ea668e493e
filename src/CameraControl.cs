using UnityEngine;

/// <summary>
/// Switches the player's camera controls on when the mission starts.
/// </summary>
public class CameraControl : MonoBehaviour
{
    public static CameraControl instance;
    public GameObject controls;

    private void Awake()
    {
        instance = this;
    }

    public void CameraStatus(bool status)
    {
        controls.SetActive(status);
    }
}
