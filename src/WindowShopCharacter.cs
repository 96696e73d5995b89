using Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The character shop: a tile for each character; an owned one is selected by tapping its tile,
/// and the selected one's name, pack and ability are shown.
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
	[SerializeField]
	private Text labelCharacter;

	void Awake()
	{
		instance = this;
	}

	void OnEnable()
	{
		EventManager.AddEventListener(CharactersData.DISPATCH_SELECT_LAWN_MOWER, ShowSelected);
		ShowSelected();
	}

	void OnDisable()
	{
		EventManager.RemoveEventListener(CharactersData.DISPATCH_SELECT_LAWN_MOWER, ShowSelected);
	}

	private void ShowSelected()
	{
		string id = CharactersData.GetNameCurrentCharacter();
		labelCharacter.text = CharactersData.GetName(id) + " / " + CharactersData.GetPackNameMower(id) + " / " + CharactersData.GetDescriptionAbility(id);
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
