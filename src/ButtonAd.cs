/*
 * Keeps this reward button visible only on mobile, checking in both Awake and OnEnable. A click
 * grants the configured reward (one coin for Gear, nothing for None), plays a cash sound and hides
 * the button.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonAd : MonoBehaviour 
{
	[SerializeField]
	private TypeReward typeReward;

	public enum TypeReward {None, Gear};

	void Awake()
	{
        InitState();
		if (gameObject.activeInHierarchy)
		{
			GetComponent<Button>().onClick.AddListener(ShowAd);
		}
	}

	void ShowAd()
    {
        GetReward();
        gameObject.SetActive(false);
    }

	void GetReward()
	{
		switch(typeReward)
		{
			case TypeReward.Gear:
				Balance.AddCoins(1);
			break;
		}
		gameObject.SetActive(false);
        GuiAudio.Cash();
	}

	void OnEnable()
	{
		InitState();
	}

	void InitState()
	{
        gameObject.SetActive(StateItemForPlatform.IsMobile());
	}
}
