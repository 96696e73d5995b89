using UnityEngine;
using UnityEngine.UI;

namespace Controls
{
	/// <summary>
	/// Chooses the on-screen control scheme.
	/// </summary>
	public class WindowSelectController : IWindwow
	{
		private static WindowSelectController instance;

		[SerializeField]
		private Text labelCurrent;

		void Awake()
		{
			instance = this;
		}

		public static void Open()
		{
			instance.UpdateLabel();
			instance.open();
		}

		public void selectClassic()
		{
			GamepadController.SetController(GamepadController.TypeController.classic);
			UpdateLabel();
		}

		public void selectRecomended()
		{
			GamepadController.SetController(GamepadController.TypeController.recomended);
			UpdateLabel();
		}

		private void UpdateLabel()
		{
			GamepadController.InitController();
			labelCurrent.text = GamepadController.GetLabelCurrentType();
		}
	}
}
