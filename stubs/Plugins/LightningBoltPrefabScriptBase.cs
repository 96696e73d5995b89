// Stand-in for the DigitalRuby "Lightning Bolt" plug-in (not the plug-in itself): keeps the
// settings the game writes and draws nothing.
using UnityEngine;

namespace DigitalRuby.ThunderAndLightning
{
	public class LightningBoltPrefabScriptBase : MonoBehaviour
	{
		public bool ManualMode { get; set; }
		public float AutomaticModeSeconds { get; set; }
	}
}
