using UnityEngine;

namespace Utils.Delegates
{
	/// <summary>
	/// Callbacks handed to windows, tweens and controls; each is a plain method reference.
	/// </summary>
	public delegate void Callback();

	public delegate void CallbackFloatPrm(float value);

	public delegate void CallbackGO(GameObject go);
}
