// Stand-in for the cross-platform game-services sign-in plug-in (not the plug-in itself): nobody
// is ever signed in, so achievements stay on the device and nothing reaches a service.
using System;
using SA.Foundation.Templates;

namespace SA.Foundation.Templates
{
	public class SA_Result
	{
	}
}

namespace SA.CrossPlatform.GameServices
{
	public enum UM_PlayerState { SignedOut, SignedIn }

	public class UM_PlayerInfo
	{
		public UM_PlayerState State { get { return UM_PlayerState.SignedOut; } }
	}

	public class UM_SignInClient
	{
		private readonly UM_PlayerInfo playerInfo = new UM_PlayerInfo();
		public UM_PlayerInfo PlayerInfo { get { return playerInfo; } }
	}

	/// <summary>Refuses every request: with nobody signed in there is no service to report to.</summary>
	public class UM_AchievementsClient
	{
		public void Unlock(string id, Action<SA_Result> callback)
		{
			callback(new SA_Result());
		}

		public void Increment(string id, int steps, Action<SA_Result> callback)
		{
			callback(new SA_Result());
		}
	}

	public static class UM_GameService
	{
		private static readonly UM_SignInClient signIn = new UM_SignInClient();
		private static readonly UM_AchievementsClient achievements = new UM_AchievementsClient();

		public static UM_SignInClient SignInClient { get { return signIn; } }
		public static UM_AchievementsClient AchievementsClient { get { return achievements; } }
	}
}
