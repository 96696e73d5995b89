using Utils.Delegates;

/// <summary>
/// The free try of a mower. Nothing in the game starts one, so there is never a finished try to
/// report: the check passes and goes straight on.
/// </summary>
public class TryFreeData
{
	public static bool CheckCompleteTryMower(Callback next)
	{
		next();
		return true;
	}
}
