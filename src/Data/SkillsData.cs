namespace Data
{
	public class SkillsData
	{
		/// <summary>
		/// The upgrades reached by level: fuel (FuelData), HP (HealthData), the coin reward
		/// (BonusRewardData) and the boosters (PowerupsData).
		/// </summary>
		public enum TypeSkill
		{
			energy,
			hp,
			bonusReward,
			powerups
		}
	}
}
