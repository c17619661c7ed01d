// Stand-in for Unity (the engine is not rebuilt): prefs, scenes, quality, screen, application,
// input and device info, with only the members the game's scripts call. Prefs are kept in memory.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) => values.TryGetValue(key, out var v) ? v : 0;
        public static void SetInt(string key, int value) => values[key] = value;
    }

    public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

    public static class QualitySettings
    {
        static int level;
        public static void SetQualityLevel(int index) => level = index;
        public static int GetQualityLevel() => level;
        public static QualityLevel currentLevel => (QualityLevel)level;
    }

    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Application
    {
        /// <summary>The last address opened.</summary>
        public static string openedURL { get; internal set; }
        public static bool quitted { get; internal set; }
        // This is not a genuine Unity build, and nothing makes it one.
        public static bool genuine => false;
        public static void OpenURL(string url) => openedURL = url;
        public static void Quit() => quitted = true;
    }

    public static class Handheld
    {
        // There is no device to vibrate.
        public static void Vibrate() { }
    }

    public enum KeyCode { R }

    public static class Input
    {
        // The host holds them: Engine.Hold.
        public static bool GetButton(string buttonName) => Engine.held.Contains(buttonName);
        public static bool GetKey(KeyCode key) => Engine.held.Contains(key.ToString());
    }

    public enum DeviceType { Unknown, Handheld, Console, Desktop }

    // Read from the machine where .NET tells; there is no graphics device or sensor.
    public static class SystemInfo
    {
        public static string operatingSystem => RuntimeInformation.OSDescription;
        public static string deviceModel => "n/a";
        public static string deviceName => Environment.MachineName;
        public static DeviceType deviceType => DeviceType.Desktop;
        public static string graphicsDeviceVendor => "None";
        public static string graphicsDeviceVersion => "None";
        public static int graphicsMemorySize => 0;
        public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20);
        public static string processorType => RuntimeInformation.ProcessArchitecture.ToString();
        public static int processorCount => Environment.ProcessorCount;
        public static int processorFrequency => 0;
        public static bool supportsShadows => false;
        public static bool supportsImageEffects => false;
        public static bool supportsAccelerometer => false;
        public static bool supportsGyroscope => false;
        public static int graphicsShaderLevel => 0;
        public static int maxTextureSize => 0;
        public static bool SupportsRenderTextureFormat(RenderTextureFormat format) => false;
    }

    public enum RenderTextureFormat { DefaultHDR }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    // The scenes themselves are not written: a load clears the scene but for DontDestroyOnLoad objects.
    public static class SceneManager
    {
        internal static string active = "";
        public static void LoadScene(string sceneName) => Engine.sceneToLoad = sceneName;
        public static void LoadSceneAsync(string sceneName) => Engine.sceneToLoad = sceneName;
        public static Scene GetActiveScene() => new Scene { name = active };
    }
}

namespace UnityEngine.Audio
{
    // Only the namespace is used by the scripts.
    public class AudioMixer : Object { }
}
