/*
 * Runs the room without an engine: Layout builds the scene, each argument in seconds becomes a tap
 * frame at ten frames a second, and frames run until no object tagged Room is left, then the final
 * time, scale and alpha are printed.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

var (camera, room, sprite, steps) = Program.Layout();
// Seconds become frame numbers, so "2.34" gives frame 23; taps that round to the same frame act as
// one tap.
var tapFrames = args.Select(tap => (int)Math.Round(float.Parse(tap) * 10)).ToArray();
room.SendMessage("Start");
for (var frame = 0; GameObject.FindGameObjectWithTag("Room") != null; frame++) {
   Time.time = frame / 10f;
   // The tap goes before Update, the same order RoomTests.Frame uses.
   if (tapFrames.Contains(frame)) {
      room.SendMessage("OnMouseDown");
      Console.WriteLine($"tap at {Time.time:0.0} s: {steps.Count(step => step.activeSelf)} steps active");
   }
   room.SendMessage("Update");
}
Console.WriteLine($"room closed at {Time.time:0.0} s, scale {room.transform.localScale.x:0.00}, alpha {sprite.color.a:0.00}");

public partial class Program {
   public static (GameObject camera, GameObject room, SpriteRenderer sprite, GameObject[] steps) Layout() {
      var camera = new GameObject();
      camera.transform.position = new Vector3(0, 0, -10);
      camera.AddComponent<ActiveCamera>();
      var steps = new[] { new GameObject(), new GameObject() };
      foreach (var step in steps) {
         step.SetActive(false);
      }
      var room = new GameObject { tag = "Room" };
      var sprite = room.AddComponent<SpriteRenderer>();
      var touchControl = room.AddComponent<TouchControl>();
      Fill(touchControl, "_steps", steps);
      var touchMechanic = room.AddComponent<TouchMechanic>();
      Fill(touchMechanic, "_touchControl", touchControl);
      Fill(touchMechanic, "_sprites", new[] { sprite });
      return (camera, room, sprite, steps);
   }

   /// <summary>
   /// Sets a private field by reflection, as Unity would fill a serialized one.
   /// </summary>
   private static void Fill(object target, string field, object value) {
      target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
   }
}
