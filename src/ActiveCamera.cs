/*
 * Stores the position at Awake; Reset moves the camera back there.
 */
using UnityEngine;

public class ActiveCamera : MonoBehaviour {
   private Vector3 _startPosition;

   private void Awake() {
      _startPosition = transform.position;
   }

   public void Reset() {
      transform.position = _startPosition;
   }
}
