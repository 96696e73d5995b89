using UnityEngine;

/// <summary>
/// Asks for a rating; rate opens the store page of the platform.
/// </summary>
public class WindowReview : IWindwow
{
	private static WindowReview instance;

	void Awake()
	{
		instance = this;
	}

	public static void Open()
	{
		instance.open();
	}

	public void rate()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			Application.OpenURL(Data.AppData.URL_ANDROID_RATEUS);
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Application.OpenURL(Data.AppData.URL_IOS_RATEUS);
		}
		else
		{
			Application.OpenURL(Data.AppData.URL_APP);
		}
		close();
	}
}
