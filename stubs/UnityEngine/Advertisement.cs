// Stand-in for the ads service: no network and no video. It is ready once initialised, and it
// records what it was asked to show.
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }
        public static readonly List<string> shown = new List<string>();

        public static void Initialize(string gameId) => isInitialized = true;

        public static bool IsReady(string placementId) => isInitialized;

        public static void Show(string placementId) => shown.Add(placementId);
    }
}
