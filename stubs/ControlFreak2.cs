// Stand-in for Control Freak 2's CF2Input (touch controls from Unity's asset store): the on-screen
// stick's axes, read here from the host's Input.
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static float GetAxis(string name) => Input.GetAxis(name);
    }
}
