/*
 * Drives the room frame by frame in Layout's scene, checking the fade-and-close path when the room
 * is left alone and the step, growth and shrink path when it is tapped; Dispose removes every
 * object Layout made.
 */
using UnityEngine;
using Xunit;

public class RoomTests : System.IDisposable {
   private readonly GameObject _camera, _room;
   private readonly SpriteRenderer _sprite;
   private readonly GameObject[] _steps;

   public RoomTests() {
      (_camera, _room, _sprite, _steps) = Program.Layout();
      Time.time = 0;
      _room.SendMessage("Start");
   }

   public void Dispose() {
      // The sprite is a component of the room, so these four are every object Layout made.
      foreach (var go in new[] { _camera, _room, _steps[0], _steps[1] }) {
         Object.Destroy(go);
      }
   }

   private void Frame(float time, bool tap = false) {
      Time.time = time;
      if (tap) {
         _room.SendMessage("OnMouseDown");
      }
      _room.SendMessage("Update");
   }

   [Fact]
   public void LeftAloneFadesAndClosesAtTenSeconds() {
      // Moved away so the last assert shows the camera back at its Layout position after closing.
      _camera.transform.position = Vector3.one;
      Frame(7.5f);
      Assert.Equal(0.5f, _sprite.color.a, 3);
      Frame(9.9f);
      Assert.NotNull(GameObject.FindGameObjectWithTag("Room"));
      Frame(10);
      Assert.Null(GameObject.FindGameObjectWithTag("Room"));
      Assert.Equal(new Vector3(0, 0, -10), _camera.transform.position);
   }

   [Fact]
   public void TapsActivateStepsThenGrowAndTheTenthShrinksAndCloses() {
      Frame(1, true);
      Assert.Equal((true, false), (_steps[0].activeSelf, _steps[1].activeSelf));
      Frame(2, true);
      Assert.True(_steps[1].activeSelf);
      Assert.Equal(Vector3.one, _room.transform.localScale);
      // Taps three to nine, seven in all, after both steps are active.
      for (var time = 3; time < 10; time++) {
         Frame(time, true);
      }
      Assert.Equal(Vector3.one * 1.5f, _room.transform.localScale);
      Assert.Equal(1, _sprite.color.a);

      Frame(10, true);
      // After the tenth tap, frames run every 0.1 s from 10.1 until the room is gone.
      for (var frame = 101; GameObject.FindGameObjectWithTag("Room") != null; frame++) {
         Frame(frame / 10f);
      }
      Assert.InRange(Time.time, 11.9f, 12.1f);
      Assert.True(_room.transform.localScale.x < 1);
   }
}
