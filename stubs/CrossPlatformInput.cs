// Stand-in for Unity's Standard Assets CrossPlatformInput (UnityStandardAssets.CrossPlatformInput): the host sets
// the virtual joystick's axes, the scripts read them.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static Dictionary<string, float> axes = new Dictionary<string, float>();
        public static float GetAxis(string name) => axes.TryGetValue(name, out float v) ? v : 0;
        public static void SetAxis(string name, float value) => axes[name] = value;
    }
}
