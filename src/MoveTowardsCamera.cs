using System.Collections;
using UnityEngine;

/// <summary>
/// Moves the camera to its target and turns it toward it. With showAllEnemies set, the next level
/// start shows each enemy in turn, once.
/// </summary>
public class MoveTowardsCamera : MonoBehaviour
{
    public static bool showAllEnemies;
    public float speed = 25;
    public float showTime = 2;
    private Transform target;

    private void Start()
    {
        if (showAllEnemies)
        {
            showAllEnemies = false;
            StartCoroutine(ShowEnemies());
        }
    }

    IEnumerator ShowEnemies()
    {
        foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy"))
        {
            SelectTarget(enemy.transform);
            yield return new WaitForSeconds(showTime);
        }
    }

    public void SelectTarget(Transform newTarget)
    {
        target = newTarget;
    }

    private void Update()
    {
        if (target)
        {
            transform.position = Vector3.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
            transform.LookAt(target);
        }
    }
}
