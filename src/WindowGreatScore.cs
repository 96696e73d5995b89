using UnityEngine;
using UnityEngine.UI;
using Utils.Delegates;

/// <summary>
/// Shows a big score of the endless level before the result screen.
/// </summary>
public class WindowGreatScore : IWindwow
{
	[SerializeField]
	private Text labelScore;

	public void Show(int score, Callback callback)
	{
		labelScore.text = score.ToString();
		open(callback);
	}
}
