using UnityEngine;

namespace GameElements
{
	/// <summary>
	/// Drops a coin on a free cell now and then as grass is cut; a collected coin adds to the
	/// balance.
	/// </summary>
	public class CoinsGenerator : MonoBehaviour
	{
		private static CoinsGenerator instance;

		[SerializeField]
		private Coin exampleCoin;
		/// <summary>Chance that cutting one blade drops a coin.</summary>
		[SerializeField]
		private float chance = 0.1f;

		private ObjectsPool pool;

		void Awake()
		{
			instance = this;
			pool = new ObjectsPool();
		}

		public static void CheckToGenerateCoin()
		{
			if (instance != null && Game.PlayState && Random.value < instance.chance)
			{
				instance.Generate();
			}
		}

		private void Generate()
		{
			Vector3 pos = LevelDataController.GetRandomFreePos(true);
			Coin coin = pool.createObject<Coin>(exampleCoin);
			pos.y = exampleCoin.transform.position.y;
			coin.transform.position = pos;
			coin.initialize(this);
			coin.busyCell();
		}

		public void collectCoinsFromScene(int num)
		{
			Balance.AddCoins(num);
		}
	}
}
