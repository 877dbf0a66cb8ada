// Stand-in for the AeroplaneController of Unity's Standard Assets: its flight model is not rebuilt;
// the scripts use only its score.
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Aeroplane
{
    public class AeroplaneController : MonoBehaviour
    {
        public static int points;
    }
}
