// Stand-in for the in-app billing service (not the service): it answers unpaid and restores
// nothing. Only a test's own call may set Paid, so that a purchase goes through.
using UnityEngine;
using Utils.Delegates;

public class MobileDLC
{
	/// <summary>Whether the store charges for a purchase; false, unless a test sets it.</summary>
	public static bool Paid { get; set; }

	/// <summary>Calls onPaid when the store has charged for the product; unpaid, it does nothing.</summary>
	public static void Purchase(string productId, Callback onPaid)
	{
		Debug.Log("billing " + productId + (Paid ? " paid" : " unpaid"));
		if (Paid && onPaid != null)
		{
			onPaid();
		}
	}

	public static void RestorePurchases()
	{
		Debug.Log("billing restore: nothing to restore");
	}
}
