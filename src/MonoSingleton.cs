/*
 * Keeps one instance of T across scene loads: the first to wake registers itself and survives
 * loading, and later copies destroy their game object.
 */
using UnityEngine;

public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T> {
   private static T _instance;

   public static T Instance {
      get { return _instance; }
      private set { _instance = value; }
   }

   private void Awake() {
      if (Instance == null) {
         Instance = this as T;
         DontDestroyOnLoad(this);
      }
      else {
         DestroyImmediate(gameObject);
      }

      AwakeEx();
   }

   private void OnDestroy() {
      OnDestroyEx();

      // Only the registered instance clears the field, so destroying a duplicate leaves the
      // original in place.
      if (Instance == this) {
         Instance = null;
      }
   }

   protected virtual void AwakeEx() { }

   protected virtual void OnDestroyEx() { }
}
