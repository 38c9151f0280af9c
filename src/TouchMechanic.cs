/*
 * Object the player taps to keep a room alive: each tap restores the sprites and delays their
 * fade, the tenth tap shrinks it, and ten idle seconds end it; either way the room tagged Room is
 * destroyed and the active camera reset.
 */
using UnityEngine;

public class TouchMechanic : MonoBehaviour {
   [SerializeField]
   private TouchControl _touchControl;

   [SerializeField]
   private SpriteRenderer[] _sprites;

   private GameObject _room;

   private int _count;

   private int _maxTouches = 10;

   private float _offsetVanish = 5f;

   private float _endGameAtMark = 10f;

   private float _durationUp = 1.5f;

   private float _durationDown = 20f;

   private float _upperValue = 1.5f;

   private float _lastTouch;

   private float _startVanish;

   private bool _scaleUp;

   private bool _scaleDown;

   private float _startTransition;

   void Start() {
      _lastTouch = Time.time;
      _startVanish = _lastTouch + _offsetVanish;
      _room = GameObject.FindGameObjectWithTag("Room");
   }

   private void OnMouseDown() {
      // Taps 1 to 9 take this branch; the tenth and any later tap start shrinking instead.
      if (++_count < _maxTouches) {
         foreach (var item in _sprites) {
            item.color = Color.white;
         }

         _lastTouch = Time.time;
         _startVanish = _lastTouch + _offsetVanish;

         // Growth starts once the touch control has nothing left to activate, and only once.
         if (!_touchControl.ActivateNext() && !_scaleUp) {
            _scaleUp = true;
            _startTransition = Time.time;
         }
      }
      else {
         _scaleDown = true;
         _startTransition = Time.time;
      }
   }

   void Update() {
      var diff = Time.time - _lastTouch;

      if (_scaleDown) {
         var lerp = (Time.time - _startTransition) / _durationDown;
         // Lerping from the current scale eases toward zero; with a 20 s duration, lerp reaches
         // 0.1 after 2 s, when the room is removed.
         transform.localScale = Vector3.Lerp(transform.localScale, Vector3.zero, lerp);
         if (lerp >= 0.1f) {
            KillRoom();
         }
      }
      else if (_scaleUp) {
         var lerp = (Time.time - _startTransition) / _durationUp;
         transform.localScale = Vector3.Lerp(transform.localScale, Vector3.one * _upperValue, lerp);
      }

      if (Time.time >= _startVanish) {
         // Alpha runs from 0 at 5 s idle to 1 at 10 s; at 7.5 s it is (7.5 - 5) / 5 = 0.5.
         var alpha = (Time.time - _startVanish) / (_endGameAtMark - _offsetVanish);
         foreach (var item in _sprites) {
            item.color = new Color(1, 1, 1, 1 - alpha);
         }
      }

      if (_endGameAtMark <= diff) {
         KillRoom();
      }
   }

   private void KillRoom() {
      FindObjectOfType<ActiveCamera>().Reset();
      Destroy(_room);
   }
}
