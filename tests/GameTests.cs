/*
 * Checks the GameManager singleton in the shared stub scene and how PolarityFavor counts and
 * resets; parallel runs are off because every test uses the one static scene list.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
   private class DerivedManager : GameManager { }

   [Fact]
   public void SecondGameManagerIsDestroyedAndFirstStaysInstance() {
      var first = new GameObject().AddComponent<GameManager>();
      Assert.Same(first, GameManager.Instance);

      new GameObject { tag = "Second" }.AddComponent<GameManager>();
      // The second manager's GameObject is gone from the scene, so its tag is no longer found.
      Assert.Null(GameObject.FindGameObjectWithTag("Second"));
      Assert.Same(first, GameManager.Instance);

      Object.Destroy(first.gameObject);
      Assert.Null(GameManager.Instance);
   }

   [Fact]
   public void FavorCountsBySignAndResetsOnlyForGameManager() {
      var favor = new PolarityFavor(Polarity.Greed);
      favor.Favor(-1);
      favor.Favor(0);
      favor.Favor(2);
      // -1 counts as negative, and 0 and 2 count as positive, giving (2, 1).
      Assert.Equal((2u, 1u), (favor.positive, favor.negative));

      favor.Reset(new DerivedManager());
      Assert.Equal((2u, 1u), (favor.positive, favor.negative));

      favor.Reset(new GameManager());
      Assert.Equal((0u, 0u), (favor.positive, favor.negative));
   }
}
