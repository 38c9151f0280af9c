/*
 * Turns on the first inactive step on each call and returns false once all steps are active or
 * there are none.
 */
using UnityEngine;

public class TouchControl : MonoBehaviour {
   [SerializeField]
   private GameObject[] _steps;

   public bool ActivateNext() {
      foreach (var step in _steps) {
         if (!step.activeSelf) {
            step.SetActive(true);
            return true;
         }
      }
      return false;
   }
}
