/*
 * Gives a random free character from a pack and reports success when a non-empty name was written
 * back through nameGift.
 */
using UnityEngine;
using Data;

public class GiftManager : MonoBehaviour
{
	public GiftManager ()
	{
	}

    public static bool GetGift(string idPack, ref string nameGift)
    {
        CharactersData.GetFreeRandomCharacter(idPack, ref nameGift);
        return nameGift.Length > 0;
    }
}
