// Replacement for the SWS waypoint plug-in: a path of waypoints and a component that moves its
// object along it, frame by frame through the engine stand-in's loop.
using UnityEngine;

namespace SWS
{
    public class PathManager : MonoBehaviour
    {
        public Transform[] waypoints;
    }

    /// <summary>
    /// Starts at waypoint currentPoint when first enabled with a path, or on SetPath, then moves
    /// toward the next waypoint at speed units per second; currentPoint is the last one reached.
    /// </summary>
    public class splineMove : MonoBehaviour
    {
        public PathManager pathContainer;
        public int currentPoint;
        public float speed = 5;
        bool begun, moving, paused;

        void OnEnable()
        {
            if (!begun && pathContainer != null) begin();
        }

        void Update()
        {
            float step = speed * Time.deltaTime;
            while (moving && !paused && step > 0)
            {
                var target = pathContainer.waypoints[currentPoint + 1].position;
                float distance = Vector3.Distance(transform.position, target);
                if (distance > step)
                {
                    transform.position += (target - transform.position) * (step / distance);
                    return;
                }
                transform.position = target;
                step -= distance;
                currentPoint++;
                moving = currentPoint + 1 < pathContainer.waypoints.Length;
            }
        }

        void begin()
        {
            begun = true;
            paused = false;
            transform.position = pathContainer.waypoints[currentPoint].position;
            moving = currentPoint + 1 < pathContainer.waypoints.Length;
        }

        public void SetPath(PathManager newPath)
        {
            pathContainer = newPath;
            begin();
        }

        public void Stop() => moving = false;
        public void Pause() => paused = true;
        public void Resume() => paused = false;
        public void ChangeSpeed(float value) => speed = value;
    }
}
