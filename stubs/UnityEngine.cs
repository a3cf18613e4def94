// Stand-in for the Unity engine (namespace UnityEngine): only the members that the game's scripts
// call, and what the example needs to create objects and run frames. Nothing is drawn or played:
// what the engine would do out of sight (a sound, a URL, a level load, the quit) is printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        public Transform transform;
        public bool activeSelf = true;
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value)
        {
            // Only the flag changes here; Unity would also run OnEnable or OnDisable.
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        // Calls the named method of this component, private ones too, as Unity calls Start and Update.
        public void SendMessage(string methodName)
        {
            // Unlike Unity, only this component is called, and a missing method throws instead of
            // logging an error.
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
        }
    }

    public class Transform : Component
    {
        List<Transform> children = new List<Transform>();

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform parent)
        {
            // The old parent keeps this child here, unlike Unity, which moves it.
            parent.children.Add(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        static List<Tuple<float, MonoBehaviour, string>> invokes = new List<Tuple<float, MonoBehaviour, string>>();

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        public void Invoke(string methodName, float time)
        {
            invokes.Add(Tuple.Create(Time.time + time, this, methodName));
        }

        // The engine's part of a frame, after Update: calls each Invoke whose game time has come.
        public static void RunDueInvokes()
        {
            foreach (Tuple<float, MonoBehaviour, string> invoke in invokes.Where(i => i.Item1 <= Time.time).ToList())
            {
                invokes.Remove(invoke);
                invoke.Item2.SendMessage(invoke.Item3);
            }
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Console.WriteLine("sound: " + clip.name);
        }
    }

    public static class PlayerPrefs
    {
        // One key=value a line, in the working directory; read at first use, written on each SetInt.
        const string path = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values()
        {
            if (values == null)
            {
                values = new Dictionary<string, int>();
                foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
                {
                    int at = line.IndexOf('=');
                    values[line.Substring(0, at)] = int.Parse(line.Substring(at + 1));
                }
            }
            return values;
        }

        public static int GetInt(string key)
        {
            int value;
            Values().TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            Values()[key] = value;
            File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public static class Time
    {
        /// <summary>
        /// Unlike Unity, timeScale never slows Time.time, which moves only when set.
        /// </summary>
        public static float timeScale = 1;
        // Game time in seconds; the example moves it on.
        public static float time;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        // The keys pressed down in this frame; the example sets them.
        public static List<KeyCode> keysDown = new List<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }
    }

    public static class Application
    {
        public static bool isPlaying = true;
        public static int loadedLevel;

        public static void LoadLevel(int index)
        {
            Console.WriteLine("load level: " + index);
            loadedLevel = index;
        }

        public static void Quit()
        {
            Console.WriteLine("quit");
            isPlaying = false;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open url: " + url);
        }
    }
}
