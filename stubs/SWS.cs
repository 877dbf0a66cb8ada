// Stand-in for splineMove of SWS, a waypoint mover from Unity's asset store: it carries its transform
// along the waypoints set in the inspector at speed units per second, by a DOTween tween.
using System.Linq;
using DG.Tweening;
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        public Transform[] waypoints;
        public float speed = 5;
        public Tweener tween;

        public void StartMove()
        {
            var points = waypoints.Select(w => w.position).ToArray();
            float length = points.Skip(1).Select((p, i) => Vector3.Distance(points[i], p)).Sum();
            tween = DOTween.Start(transform, length / speed, t => transform.position = PointAt(points, t * length));
            tween.ease = Ease.Linear;
        }

        public void Pause() => tween.Pause();

        static Vector3 PointAt(Vector3[] points, float distance)
        {
            for (int i = 1; i < points.Length; i++)
            {
                float d = Vector3.Distance(points[i - 1], points[i]);
                if (distance <= d && d > 0) return points[i - 1] + (points[i] - points[i - 1]) * (distance / d);
                distance -= d;
            }
            return points[points.Length - 1];
        }
    }
}
