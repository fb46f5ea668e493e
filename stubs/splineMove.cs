// Stand-in for the SWS (Simple Waypoint System) asset's splineMove, which can't be had here: walks
// the object through the children of pathContainer, in order, at speed.
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        public Transform pathContainer;
        public float speed = 1;
        int waypoint = -1;

        public void Move() => waypoint = 0;

        public void Stop() => waypoint = -1;

        void Update()
        {
            if (waypoint < 0)
            {
                return;
            }
            Vector3 target = pathContainer.GetChild(waypoint).position;
            transform.LookAt(target);
            transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
            if (transform.position.Equals(target) && ++waypoint == pathContainer.childCount)
            {
                Stop();
            }
        }
    }
}
