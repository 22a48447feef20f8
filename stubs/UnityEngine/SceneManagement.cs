// Stand-in for the Unity engine's scene manager: scenes are the host's build methods in Engine.scenes.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; }
        public int buildIndex { get; }
    }

    public static class SceneManager
    {
        internal static Scene active = new Scene("", -1);

        public static Scene GetActiveScene() => active;

        /// <summary>The load happens at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            if (!Engine.scenes.ContainsKey(sceneBuildIndex)) throw new ArgumentException($"Scene with build index {sceneBuildIndex} is not in Engine.scenes");
            Engine.pendingScene = sceneBuildIndex;
        }
    }
}
