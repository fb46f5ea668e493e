/*
 * Each time this object is enabled, it spawns a copy of the environment prefab at the reference
 * point's position and rotation and parents it here.
 */
using UnityEngine;

public class EnvInstaniation : MonoBehaviour
{
    public GameObject enviornment;
    public GameObject referencePoint;

    private void OnEnable()
    {
        GameObject newObject = Instantiate(enviornment, referencePoint.transform.position, referencePoint.transform.rotation);
        newObject.transform.parent = transform;
    }
}
