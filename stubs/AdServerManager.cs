// Stand-in for the ad service's AdServerManager, which can't be had here: it only prints that an
// interstitial is shown.
using UnityEngine;

public class AdServerManager : MonoBehaviour
{
    public void showInterstial() => Debug.Log("Interstitial ad shown");
}
