using Data;
using UnityEngine;

/// <summary>
/// The character shop: a tile for each character; an owned one is selected by tapping its tile.
/// A paid pack is bought through the store; a free pack gives a random character of it.
/// </summary>
public class WindowShopCharacter : IWindwow
{
	private const string PAID_PACK = ".grasscutter";

	private static WindowShopCharacter instance;

	[SerializeField]
	private ItemCharacterPreview[] tiles;
	[SerializeField]
	private string[] characters;

	void Awake()
	{
		instance = this;
	}

	public static void Open()
	{
		instance.open();
		instance.InitTiles();
	}

	private void InitTiles()
	{
		for (int i = 0; i < tiles.Length && i < characters.Length; i++)
		{
			tiles[i].Init(characters[i]);
		}
	}

	public void buyPack(string idPack)
	{
		if (idPack.EndsWith(PAID_PACK))
		{
			MobileDLC.Purchase(idPack, () =>
			{
				CharactersData.BuyCahractersFromPack(idPack);
				InitTiles();
			});
			return;
		}
		string name = string.Empty;
		if (GiftManager.GetGift(idPack, ref name))
		{
			InitTiles();
		}
	}
}
