// Stand-in for Unity's engine, not Unity itself: the frame loop, time, scenes, sound, the console
// and the UI slider, with only the members that the game's scripts and their host call.
using System;

namespace UnityEngine
{
    // Host side: Unity's player loop, one frame at a time.
    public static class Engine
    {
        public static void RunFrame()
        {
            Time.frameCount++;
            Physics.Simulate();
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
                behaviour.Call("Update");
            }
            MonoBehaviour.RunCoroutines();
            Object.DestroyPending();
            SceneManagement.SceneManager.LoadPending();
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static int frameCount;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        // Draws only in the editor's scene view: nothing here.
        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }

    // No sound files: a clip is its name, and each sound prints what plays or stops.
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            Console.WriteLine("Sound: " + clip.name + " plays at " + position + ", volume " + volume);
        }

        public void Play()
        {
            Console.WriteLine("Sound: " + clip.name + " plays");
        }

        public void Stop()
        {
            Console.WriteLine("Sound: " + clip.name + " stops");
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Host side: the build settings in build index order, and what creates a scene's objects.
        public static string[] buildScenes;
        public static Action<string> createScene;
        public static string activeScene;
        static string sceneToLoad;

        // As in Unity, the scene loads at the end of the frame.
        public static void LoadScene(string sceneName)
        {
            sceneToLoad = sceneName;
        }

        internal static void LoadPending()
        {
            if (sceneToLoad == null)
            {
                return;
            }
            activeScene = sceneToLoad;
            sceneToLoad = null;
            foreach (GameObject go in Object.liveObjects.ToArray())
            {
                if (!go.keptOnLoad)
                {
                    Object.DestroyNow(go);
                }
            }
            createScene(activeScene);
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                behaviour.Call("OnLevelWasLoaded", Array.IndexOf(buildScenes, activeScene));
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public float value;
    }
}
