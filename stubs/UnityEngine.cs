// A plain stand-in for the Unity engine, which is not rebuilt here: only the members that the
// scripts, the example and the tests call. Every GameObject made stands in one static scene.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
   public class SerializeFieldAttribute : System.Attribute { }

   public static class Time {
      public static float time;
   }

   public static class Mathf {
      public static float Sign(float f) { return f >= 0 ? 1 : -1; }
   }

   public record struct Color(float r, float g, float b, float a) {
      public static Color white => new(1, 1, 1, 1);
   }

   public record struct Vector3(float x, float y, float z) {
      public static Vector3 zero => new(0, 0, 0);
      public static Vector3 one => new(1, 1, 1);
      public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);

      public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
         t = System.Math.Clamp(t, 0, 1);
         return new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
      }
   }

   public class Object {
      /// <summary>
      /// Removes the object and sends OnDestroy at once, unlike Unity, which destroys it at the end
      /// of the frame.
      /// </summary>
      public static void Destroy(GameObject obj) {
         if (GameObject.scene.Remove(obj)) {
            obj.SendMessage("OnDestroy");
         }
      }

      public static void DestroyImmediate(GameObject obj) { Destroy(obj); }

      public static void DontDestroyOnLoad(Object target) { }

      public static T FindObjectOfType<T>() where T : Component {
         return GameObject.scene.SelectMany(go => go.components).OfType<T>().FirstOrDefault();
      }
   }

   public class Transform {
      public Vector3 position;
      public Vector3 localScale = Vector3.one;
   }

   public class Component : Object {
      public GameObject gameObject { get; internal set; }
      public Transform transform => gameObject.transform;
   }

   public class MonoBehaviour : Component { }

   public class SpriteRenderer : Component {
      public Color color;
   }

   public class GameObject : Object {
      internal static readonly List<GameObject> scene = new List<GameObject>();
      internal readonly List<Component> components = new List<Component>();
      public string tag;
      public readonly Transform transform = new Transform();
      public bool activeSelf { get; private set; } = true;

      public GameObject() { scene.Add(this); }

      public void SetActive(bool value) { activeSelf = value; }

      public T AddComponent<T>() where T : Component, new() {
         var component = new T { gameObject = this };
         components.Add(component);
         // Awake runs even on an inactive object here, unlike Unity.
         Send(component, "Awake");
         return component;
      }

      public void SendMessage(string name) {
         foreach (var component in components) {
            Send(component, name);
         }
      }

      private static void Send(Component component, string name) {
         const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
         for (var type = component.GetType(); type != null; type = type.BaseType) {
            var method = type.GetMethod(name, flags);
            if (method != null) {
               method.Invoke(component, null);
               return;
            }
         }
      }

      /// <summary>
      /// An undefined tag gives null here, unlike Unity, which throws; inactive objects are found
      /// too, unlike Unity.
      /// </summary>
      public static GameObject FindGameObjectWithTag(string tag) {
         return scene.Find(go => go.tag == tag);
      }
   }
}
