// Stand-in for Unity Standard Assets' CrossPlatformInputManager: in standalone mode it reads the
// engine's Input, which is what this one does.
namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static bool GetButton(string name) => UnityEngine.Input.GetButton(name);
        public static bool GetButtonDown(string name) => UnityEngine.Input.GetButtonDown(name);
        public static float GetAxis(string name) => UnityEngine.Input.GetAxis(name);
    }
}
