// Stand-in for the Unity engine: what the scripts call, and a frame loop, Engine.Frame.
// Vector2 is Vector3: nothing reads a z.
global using Vector2 = UnityEngine.Vector3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement { }

namespace UnityEngine {

    public class RequireComponent : Attribute {
        /// <summary>
        /// The type is ignored in this stub, so nothing is added; Unity adds the required component
        /// when the script is added.
        /// </summary>
        public RequireComponent(Type type) { }
    }

    public class Object {
        /// <summary>
        /// This stub removes the object at once, unlike Unity, which destroys it only after the
        /// current frame's update loop.
        /// </summary>
        public static void Destroy(GameObject obj) => Engine.scene.Remove(obj);
        public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
        public static T[] FindObjectsOfType<T>() => Engine.scene.SelectMany(o => o.components.OfType<T>()).ToArray();
    }

    public class GameObject {
        public string name, tag;
        public Transform transform;
        internal bool kept;
        internal List<Component> components = new();

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }
        public T AddComponent<T>() where T : Component, new() {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public static GameObject Find(string name) => Engine.scene.Find(o => o.name == name);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.Where(o => o.tag == tag).ToArray();
    }

    public class Component : Object {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component {
        public Vector3 position, localScale = new(1, 1);
        public void Translate(Vector3 translation) => position = new(position.x + translation.x, position.y + translation.y);
    }

    public class MonoBehaviour : Component {
        internal bool started;
        public void Invoke(string methodName, float time) => Engine.invokes.Add((Time.time + time, this, methodName));
    }

    public class SpriteRenderer : Component {
        public Color color;
    }

    public class BoxCollider2D : Component { }

    public enum Color { white, red }

    public struct Vector3 {
        public float x, y;
        public Vector3(float x, float y) => (this.x, this.y) = (x, y);
        public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f);
    }

    public static class Mathf {
        public static float Abs(float f) => Math.Abs(f);
    }

    public static class Time {
        public static float deltaTime, time;
    }

    public static class Application {
        public static int loadedLevel;
        public static void LoadLevel(int index) {
            loadedLevel = index;
            Engine.scene.RemoveAll(o => !o.kept);
        }
    }

    public static class Engine {
        public static List<GameObject> scene = new();
        internal static List<(float time, MonoBehaviour behaviour, string method)> invokes = new();

        public static void Frame(float deltaTime) {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>()) {
                if (!b.started) {
                    b.started = true;
                    Call(b, "Start");
                }
                Call(b, "Update");
            }
            foreach (var i in invokes.FindAll(i => i.time <= Time.time)) {
                invokes.Remove(i);
                if (scene.Contains(i.behaviour.gameObject)) {
                    Call(i.behaviour, i.method);
                }
            }
        }

        /// <summary>
        /// Only non-public Start and Update are found here; Unity also calls these methods when
        /// they are public.
        /// </summary>
        static void Call(MonoBehaviour b, string method) =>
            b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(b, null);
    }
}
