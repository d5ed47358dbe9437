// Stand-in for Unity's SceneManager (UnityEngine.SceneManagement): the host registers how each scene is built;
// a scene asked for is built at the end of the frame.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        public static void LoadScene(string sceneName)
        {
            if (scenes.ContainsKey(sceneName)) Engine.sceneToLoad = sceneName;
            else Console.WriteLine($"error: scene '{sceneName}' is not in the build");
        }
    }
}
