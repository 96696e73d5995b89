using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the serialized references for one leaderboard row; nothing here reads or writes them.
/// </summary>
public class ItemUserLeaderboard : MonoBehaviour {

	[SerializeField] private Text textRank;
	[SerializeField] private Text textName;
	[SerializeField] private Text textScore;

	[SerializeField] private Image avatar;
	[SerializeField] private Image normalSubstrate;
	[SerializeField] private Image mySubstrate;
}
