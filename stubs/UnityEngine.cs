// Stand-in for the Unity engine (not Unity itself): the frame loop, time, input, physics, sound,
// camera and the rest that the game's scripts call, with only those members. Nothing is drawn and
// no collision is simulated; a collision reaches a script as SendMessage("OnCollisionEnter", ...).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    // The host's side of the engine: runs frames, presses keys and empties the scene.
    public static class Engine
    {
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly HashSet<string> pressed = new HashSet<string>();

        // One frame: time advances, a physics step runs, Start once on each active behaviour that
        // has not started, Update on each active behaviour, coroutines resume, tweens advance.
        // Objects made during the frame start on the next one.
        public static void Frame(float length)
        {
            Time.deltaTime = length * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.down = new HashSet<string>(pressed);
            pressed.Clear();

            GameObject[] objects = GameObject.scene.ToArray();
            foreach (GameObject gameObject in objects)
                if (gameObject.activeInHierarchy) gameObject.GetComponent<Rigidbody>()?.Step();
            foreach (GameObject gameObject in objects)
                foreach (MonoBehaviour behaviour in Behaviours(gameObject))
                    if (!behaviour.started) { behaviour.started = true; Call(behaviour, "Start"); }
            foreach (GameObject gameObject in objects)
                foreach (MonoBehaviour behaviour in Behaviours(gameObject))
                    Call(behaviour, "Update");
            foreach (Coroutine coroutine in coroutines.ToArray())
                if (!coroutine.owner.gameObject.activeInHierarchy) coroutines.Remove(coroutine);
                else if (Time.time >= coroutine.resumeAt) Resume(coroutine);
            Pixelplacement.Tween.Advance(Time.deltaTime);
            Input.down.Clear();
        }

        // The key, by its Unity name ("space", "q", ...), is down in the next frame.
        public static void PressKey(string key) { pressed.Add(key); }

        // Empties the scene and resets the engine, for tests.
        public static void ClearScene()
        {
            GameObject.scene.Clear();
            coroutines.Clear();
            pressed.Clear();
            Input.down.Clear();
            Pixelplacement.Tween.Clear();
            Time.timeScale = 1f;
            Time.time = Time.deltaTime = 0f;
            AudioListener.volume = 1f;
            Application.openedURLs.Clear();
            SceneManagement.SceneManager.loaded.Clear();
        }

        internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Resume(coroutine);
            return coroutine;
        }

        static void Resume(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext()) coroutines.Remove(coroutine);
            else coroutine.resumeAt = Time.time + ((coroutine.routine.Current as WaitForSeconds)?.seconds ?? 0f);
        }

        static IEnumerable<MonoBehaviour> Behaviours(GameObject gameObject)
        {
            foreach (Component component in gameObject.components.ToArray())
                if (component is MonoBehaviour behaviour && gameObject.activeInHierarchy)
                    yield return behaviour;
        }

        // As in Unity, an exception in a script is logged and the frame goes on.
        static void Call(MonoBehaviour behaviour, string method)
        {
            try { behaviour.Call(method); }
            catch (System.Reflection.TargetInvocationException e)
            {
                System.Console.Error.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + behaviour.GetType().Name + "." + method + ")");
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime;
        public static float time;
    }

    public static class Input
    {
        internal static HashSet<string> down = new HashSet<string>();

        // True in the one frame after the key was pressed.
        public static bool GetKeyDown(string name) { return down.Contains(name); }
    }

    public enum ForceMode { Force, Impulse }

    // Not simulated: a torque turns the body by the impulse read as Euler degrees, a force moves
    // nothing, and the body sleeps from the first physics step after its last force or torque.
    public class Rigidbody : Component
    {
        bool sleeping;

        public void AddTorque(Vector3 torque, ForceMode mode)
        {
            transform.rotation = Quaternion.Euler(torque) * transform.rotation;
            sleeping = false;
        }

        public void AddForce(Vector3 force, ForceMode mode) { sleeping = false; }

        public void AddForce(float x, float y, float z, ForceMode mode) { sleeping = false; }

        public bool IsSleeping() { return sleeping; }

        internal void Step() { sleeping = true; }
    }

    public class Collision
    {
        public Collision(GameObject gameObject) { this.gameObject = gameObject; }

        public GameObject gameObject { get; }
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
    }

    public class AudioClip : Object { }

    public class Sprite : Object { }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    // Plays nothing; keeps the clips it was asked to play.
    public class AudioSource : Component
    {
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip) { played.Add(clip); }
    }

    public class Camera : Component { }

    public class CanvasGroup : Component
    {
        float value = 1f;

        public float alpha { get => value; set => this.value = System.Math.Clamp(value, 0f, 1f); }
    }

    public static class Application
    {
        public static readonly List<string> openedURLs = new List<string>();

        // Prints the address and keeps it.
        public static void OpenURL(string url)
        {
            System.Console.WriteLine("Open URL: " + url);
            openedURLs.Add(url);
        }
    }

    public static class SystemInfo
    {
        // An id read off this machine.
        public static string deviceUniqueIdentifier =>
            System.IO.File.Exists("/etc/machine-id") ? System.IO.File.ReadAllText("/etc/machine-id").Trim() : System.Environment.MachineName;
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Text : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    // No scene files exist: keeps which build indices are loaded.
    public static class SceneManager
    {
        internal static readonly List<int> loaded = new List<int>();

        public static IReadOnlyList<int> loadedBuildIndices => loaded;

        public static void LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single) loaded.Clear();
            if (!loaded.Contains(sceneBuildIndex)) loaded.Add(sceneBuildIndex);
        }

        public static void UnloadSceneAsync(int sceneBuildIndex) { loaded.Remove(sceneBuildIndex); }
    }
}
