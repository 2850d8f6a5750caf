// Stand-in for the Unity engine: only the members that src/ and Program.cs call. What a player would
// see is written as one line on standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float time;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine($"{Time.time:0.0}s {message}");
    }

    public class GameObject
    {
        readonly string name;
        public bool activeInHierarchy { get; private set; }

        public GameObject(string name, bool active) => (this.name, activeInHierarchy) = (name, active);

        public void SetActive(bool value)
        {
            if (value != activeInHierarchy)
            {
                Debug.Log($"{name} {(value ? "shown" : "hidden")}");
            }
            activeInHierarchy = value;
        }
    }

    public record AnimationClip(float length);

    public class AudioSource
    {
        public void Play() => Debug.Log("sound played");
    }

    public record WaitForSeconds(float seconds);

    public class MonoBehaviour
    {
        readonly List<(IEnumerator routine, float until)> waiting = new List<(IEnumerator, float)>();

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                // Each yielded value must be a WaitForSeconds here; Unity also accepts null and
                // other yield values.
                waiting.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
            }
        }

        // Not Unity's: goes on with each coroutine whose wait has passed, within half a frame.
        public void RunCoroutines()
        {
            foreach (var entry in waiting.ToArray())
            {
                if (entry.until - Time.time < 0.05f)
                {
                    waiting.Remove(entry);
                    StartCoroutine(entry.routine);
                }
            }
        }

        /// <summary>
        /// A method that is not found does nothing here, unlike Unity, which logs an error when no
        /// receiver exists.
        /// </summary>
        public void SendMessage(string methodName) => GetType()
            .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
            ?.Invoke(this, null);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Debug.Log($"scene {sceneName} loaded");
    }
}
