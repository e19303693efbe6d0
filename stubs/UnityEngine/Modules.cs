// Stand-in for the Unity engine's UI, scene and event modules, and for the Unity Ads service.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        float fill = 1;
        public Sprite sprite;

        /// <summary>Kept within 0..1.</summary>
        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0f, 1f); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the end of the frame every scene object goes and the registered scene is built.</summary>
        public static void LoadScene(string sceneName)
        {
            if (Engine.HasScene(sceneName)) Engine.pendingScene = sceneName;
            else Debug.Log("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    /// <summary>
    /// Stand-in for the ad service. There is no ad network here: every ad ends Failed unless a test
    /// sets result itself.
    /// </summary>
    public static class Advertisement
    {
        public static ShowResult result = ShowResult.Failed;
        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId) => isInitialized = true;

        public static bool IsReady(string placementId) => isInitialized;

        public static void Show(string placementId, ShowOptions showOptions) => showOptions.resultCallback(result);

        internal static void Reset()
        {
            isInitialized = false;
            result = ShowResult.Failed;
        }
    }
}
