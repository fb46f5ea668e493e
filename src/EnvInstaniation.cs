using UnityEngine;

public class EnvInstaniation : MonoBehaviour
{
    public GameObject enviornment;
    public GameObject referencePoint;

    /// <summary>
    /// The copy is made each time the object is enabled, so disabling and enabling again adds
    /// another environment.
    /// </summary>
    private void OnEnable()
    {
        // Euler angles are passed to LookRotation as if they were a direction vector.
        GameObject newObject = Instantiate(enviornment, referencePoint.transform.position, Quaternion.LookRotation(referencePoint.transform.eulerAngles));
        newObject.transform.parent = transform;
    }
}
