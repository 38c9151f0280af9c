/*
 * Counts positive and negative favor for one polarity, kept in serialized fields so Unity can save
 * and show them.
 */
using System;
using UnityEngine;

[Serializable]
public class PolarityFavor {
   public PolarityFavor(Polarity p) {
      polarity = p;
      positive = 0;
      negative = 0;
   }

   [SerializeField]
   private Polarity _polarity;

   public Polarity polarity { get { return _polarity; } private set { _polarity = value; } }

   [SerializeField]
   private uint _positive;

   public uint positive { get { return _positive; } private set { _positive = value; } }

   [SerializeField]
   private uint _negative;

   public uint negative { get { return _negative; } private set { _negative = value; } }


   public void Favor(int direction) {
      // Mathf.Sign returns 1 for zero, so a direction of 0 counts as positive.
      if (Mathf.Sign(direction) < 0) {
         ++negative;
      }
      else {
         ++positive;
      }
   }

   public void Reset(GameManager gm) {
      // Resets only when gm's runtime type is exactly GameManager; subclasses are ignored.
      if (gm.GetType() != typeof(GameManager))
         return;
      positive = 0;
      negative = 0;
   }
}
