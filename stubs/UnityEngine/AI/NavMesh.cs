// Stand-in for the Unity engine's UnityEngine.AI navigation (no Unity here): there is no baked mesh, so an agent walks a straight line to its destination each frame.
using System;

namespace UnityEngine.AI
{
    /// <summary>
    /// Of the agent fields, only speed, stoppingDistance, angularSpeed, isStopped, updatePosition
    /// and updateRotation affect movement here, whereas Unity uses all of them.
    /// </summary>
    public enum ObstacleAvoidanceType { NoObstacleAvoidance = 0, LowQualityObstacleAvoidance = 1, MedQualityObstacleAvoidance = 2, GoodQualityObstacleAvoidance = 3, HighQualityObstacleAvoidance = 4 }

    public static class NavMesh
    {
        public const int AllAreas = -1;
    }

    public class NavMeshAgent : MonoBehaviour
    {
        private Vector3 mDestination;
        private bool mHasPath;
        private Vector3 mVelocity;

        public float speed = 3.5f;
        public float angularSpeed = 120f;
        public float acceleration = 8f;
        public float stoppingDistance;
        public float radius = 0.5f;
        public float height = 2f;
        public int avoidancePriority = 50;
        public bool autoBraking = true;
        public bool autoRepath = true;
        public bool updatePosition = true;
        public bool updateRotation = true;
        public bool isStopped;
        public int areaMask = NavMesh.AllAreas;
        public ObstacleAvoidanceType obstacleAvoidanceType = ObstacleAvoidanceType.HighQualityObstacleAvoidance;

        // Straight-line distance left to the destination; 0 when there is no path.
        public float remainingDistance { get { return mHasPath ? Vector3.Distance(transform.position, mDestination) : 0f; } }

        // Like the engine, fails on a disabled agent.
        public bool SetDestination(Vector3 target)
        {
            if (!enabled || !gameObject.activeInHierarchy)
            {
                Debug.LogError("\"SetDestination\" can only be called on an active agent that has been placed on a NavMesh.");
                return false;
            }
            mDestination = target;
            mHasPath = true;
            return true;
        }

        public void ResetPath()
        {
            mHasPath = false;
            mVelocity = Vector3.zero;
        }

        /// <summary>
        /// Always true here, whereas Unity returns false when no mesh lies near newPosition.
        /// </summary>
        public bool Warp(Vector3 newPosition)
        {
            transform.position = newPosition;
            ResetPath();
            return true;
        }

        // Each frame: step toward the destination at speed, stopping at stoppingDistance, turning toward the way it walks.
        private void Update()
        {
            float dt = Time.deltaTime;
            if (!mHasPath || isStopped || dt <= 0f)
            {
                mVelocity = Vector3.zero;
                return;
            }
            Vector3 pos = transform.position;
            Vector3 to = mDestination - pos;
            float dist = to.magnitude;
            float stopAt = Math.Max(stoppingDistance, 0f);
            if (dist <= stopAt || dist < 1e-4f)
            {
                mVelocity = Vector3.zero;
                if (dist < 1e-4f) mHasPath = false;
                return;
            }
            // Moves at full speed from the first frame, unlike Unity, which speeds up by
            // acceleration and, with autoBraking, slows near the end.
            float step = Math.Min(speed * dt, dist - stopAt);
            if (stopAt <= 0f) step = Math.Min(speed * dt, dist);
            Vector3 dir = to / dist;
            mVelocity = dir * (step / dt);
            if (updatePosition) transform.position = pos + dir * step;
            if (updateRotation)
            {
                Vector3 flat = new Vector3(dir.x, 0f, dir.z);
                if (flat.sqrMagnitude > 1e-8f)
                    transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.LookRotation(flat), angularSpeed * dt);
            }
        }
    }
}
