// Replacement for the CnControls virtual joystick: the host plays the on-screen stick by giving
// named axes to the engine stand-in's Input.
using UnityEngine;

namespace CnControls
{
    public static class CnInputManager
    {
        public static float GetAxis(string axisName) => Input.GetAxis(axisName);
    }
}
