/*
 * Holds the string identifiers of lawn mowers and mobs as public constants, so other code can name
 * each one by field. The class has no state and no methods. No two constants share a value, so
 * each field picks out exactly one identifier.
 */
namespace Data
{
	/// <summary>
	/// These are const fields, so their values are copied into callers at compile time. A changed
	/// value reaches only the code that is recompiled against it.
	/// </summary>
	public class CharacterList
	{
		//Lawn mowers.
		public const string DEFAULT_LAWN_MOVER = "DefaultLawnMower";

		/// <summary>
		/// Field names in this group and the next two spell MOVER, but each value spells Mower. The
		/// value, not the field name, is the identifier.
		/// </summary>
		public const string LAWN_MOVER_GREEN = "LawnMowerGreen";
		public const string LAWN_MOVER_BLUE = "LawnMowerBlue";
		public const string LAWN_MOVER_BLACK = "LawnMowerBlack";
		public const string LAWN_MOVER_WHITE = "LawnMowerWhite";
		public const string LAWN_MOVER_ORANGE = "LawnMowerOrange";

		/// <summary>
		/// Eco values put the colour after the LawnMowerEco prefix. Two-colour values list both
		/// colours in the same order as the field name, for example LawnMowerEcoBlackBlue.
		/// </summary>
		public const string ECO_LAWN_MOVER_BLUE = "LawnMowerEcoBlue";
		public const string ECO_LAWN_MOVER_GREEN = "LawnMowerEcoGreen";
		public const string ECO_LAWN_MOVER_PINK = "LawnMowerEcoPink";
		public const string ECO_LAWN_MOVER_BLACK_BLUE = "LawnMowerEcoBlackBlue";
		public const string ECO_LAWN_MOVER_BLACK_GREEN = "LawnMowerEcoBlackGreen";
		public const string ECO_LAWN_MOVER_DARK_ORANGE = "LawnMowerEcoDarkOrange";

		/// <summary>
		/// Sport values follow the same pattern with the LawnMowerSport prefix, such as
		/// LawnMowerSportRedBlack.
		/// </summary>
		public const string SPORT_LAWN_MOVER_BLUE = "LawnMowerSportBlue";
		public const string SPORT_LAWN_MOVER_RED = "LawnMowerSportRed";
		public const string SPORT_LAWN_MOVER_GREEN = "LawnMowerSportGreen";
		public const string SPORT_LAWN_MOVER_BLUE_BLACK = "LawnMowerSportBlueBlack";
		public const string SPORT_LAWN_MOVER_RED_BLACK = "LawnMowerSportRedBlack";
		public const string SPORT_LAWN_MOVER_GREEN_BLACK = "LawnMowerSportGreenBlack";

		/// <summary>
		/// The unsuffixed LawnMowerMilitary is the base, followed by five suffixed variants.
		/// </summary>
		public const string LAWN_MOWER_MILITARY = "LawnMowerMilitary";
		public const string LAWN_MOWER_MILITARY_OAKLING = "LawnMowerMilitaryOakling";
		public const string LAWN_MOWER_MILITARY_GRAY = "LawnMowerMilitaryGray";
		public const string LAWN_MOWER_MILITARY_SAND = "LawnMowerMilitarySand";
		public const string LAWN_MOWER_MILITARY_PINK = "LawnMowerMilitaryPink";
		public const string LAWN_MOWER_MILITARY_BLUE = "LawnMowerMilitaryBlue";

		/// <summary>
		/// Three of these values spell Grafiti and one spells Graffiti, each matching its field
		/// name letter for letter. A lookup has to use each spelling exactly as written.
		/// </summary>
		public const string LAWN_MOWER_GRAFITI_CLAWMARKS = "LawnMowerGrafitiClawMarks";
		public const string LAWN_MOWER_GRAFITI_FIRE = "LawnMowerGrafitiFire";
		public const string LAWN_MOWER_GRAFITI_LIGHTING = "LawnMowerGrafitiLighting";
		public const string LAWN_MOWER_GRAFFITI_CHESS = "LawnMowerGraffitiChess";

		/// <summary>
		/// Each of the six emblems appears twice, once with a White suffix and once without, which
		/// gives twelve values.
		/// </summary>
		public const string LAWN_MOWER_HEART_WHITE = "LawnMowerHeartWhite";
		public const string LAWN_MOWER_CROWN_WHITE = "LawnMowerCrownWhite";
		public const string LAWN_MOWER_WATERMELON_WHITE = "LawnMowerWatermelonWhite";
		public const string LAWN_MOWER_JOYSTICK_WHITE = "LawnMowerJoystickWhite";
		public const string LAWN_MOWER_SKULL_WHITE = "LawnMowerSkullWhite";
		public const string LAWN_MOWER_YINYANG_WHITE = "LawnMowerYinYangWhite";
		public const string LAWN_MOWER_HEART = "LawnMowerHeart";
		public const string LAWN_MOWER_CROWN = "LawnMowerCrown";
		public const string LAWN_MOWER_WATERMELON = "LawnMowerWatermelon";
		public const string LAWN_MOWER_JOYSTICK = "LawnMowerJoystick";
		public const string LAWN_MOWER_SKULL = "LawnMowerSkull";
		public const string LAWN_MOWER_YINYANG = "LawnMowerYinYang";

		/// <summary>
		/// The Smile values run from an unnumbered base through 1 to 11, twelve values in all. The
		/// next group repeats the same twelve with a Black suffix.
		/// </summary>
		public const string LAWN_MOWER_SMILE = "LawnMowerSmile";
		public const string LAWN_MOWER_SMILE_1 = "LawnMowerSmile1";
		public const string LAWN_MOWER_SMILE_2 = "LawnMowerSmile2";
		public const string LAWN_MOWER_SMILE_3 = "LawnMowerSmile3";
		public const string LAWN_MOWER_SMILE_4 = "LawnMowerSmile4";
		public const string LAWN_MOWER_SMILE_5 = "LawnMowerSmile5";
		public const string LAWN_MOWER_SMILE_6 = "LawnMowerSmile6";
		public const string LAWN_MOWER_SMILE_7 = "LawnMowerSmile7";
		public const string LAWN_MOWER_SMILE_8 = "LawnMowerSmile8";
		public const string LAWN_MOWER_SMILE_9 = "LawnMowerSmile9";
		public const string LAWN_MOWER_SMILE_10 = "LawnMowerSmile10";
		public const string LAWN_MOWER_SMILE_11 = "LawnMowerSmile11";

		/// <summary>
		/// The number comes before the Black suffix, as in LawnMowerSmile3Black.
		/// </summary>
		public const string LAWN_MOWER_SMILE_BLACK = "LawnMowerSmileBlack";
		public const string LAWN_MOWER_SMILE_1_BLACK = "LawnMowerSmile1Black";
		public const string LAWN_MOWER_SMILE_2_BLACK = "LawnMowerSmile2Black";
		public const string LAWN_MOWER_SMILE_3_BLACK = "LawnMowerSmile3Black";
		public const string LAWN_MOWER_SMILE_4_BLACK = "LawnMowerSmile4Black";
		public const string LAWN_MOWER_SMILE_5_BLACK = "LawnMowerSmile5Black";
		public const string LAWN_MOWER_SMILE_6_BLACK = "LawnMowerSmile6Black";
		public const string LAWN_MOWER_SMILE_7_BLACK = "LawnMowerSmile7Black";
		public const string LAWN_MOWER_SMILE_8_BLACK = "LawnMowerSmile8Black";
		public const string LAWN_MOWER_SMILE_9_BLACK = "LawnMowerSmile9Black";
		public const string LAWN_MOWER_SMILE_10_BLACK = "LawnMowerSmile10Black";
		public const string LAWN_MOWER_SMILE_11_BLACK = "LawnMowerSmile11Black";

		/// <summary>
		/// The ten Super values follow the LawnMowerSuper prefix with a descriptive name instead of
		/// a colour.
		/// </summary>
		public const string LAWN_MOWER_SUPER_CUTTER = "LawnMowerSuperCutter";
		public const string LAWN_MOWER_SUPER_BLACKFLY = "LawnMowerSuperBlackFly";
		public const string LAWN_MOWER_SUPER_WHITE_BUTTERFLY = "LawnMowerSuperWhiteButterfly";
		public const string LAWN_MOWER_SUPER_XREDHEAD = "LawnMowerSuperXRedHead";
		public const string LAWN_MOWER_SUPER_RED_CHINA_POWER_SOCKET = "LawnMowerSuperRedChinaPowerSocket";
		public const string LAWN_MOWER_SUPER_SCRATCHEDFACE = "LawnMowerSuperScratchedFace";
		public const string LAWN_MOWER_SUPER_MONOEYEBROWS = "LawnMowerSuperMonoEyebrows";
		public const string LAWN_MOWER_SUPER_SKULL = "LawnMowerSuperSkull";
		public const string LAWN_MOWER_SUPER_GREEN_O = "LawnMowerSuperGreenO";
		public const string LAWN_MOWER_SUPER_ENERGY = "LawnMowerSuperEnergy";

		//Mobs.
		public const string BULL = "Bull";
		/// <summary>
		/// Some mob values put the colour first, as in WhiteBull, BlackAndWhiteCow and
		/// PlatinumGoat, and others put it last, as in SheepDark and GoatGold. A value cannot be
		/// rebuilt from its field name.
		/// </summary>
		public const string ECO_BULL = "WhiteBull";
		public const string COW = "Cow";
		public const string COW_BLACK_AND_WHITE = "BlackAndWhiteCow";
		public const string SHEEP = "Sheep";
		public const string SHEEP_DARK = "SheepDark";
		public const string SHEEP_WITH_GREEN_STRIP = "ShipWithGreenStrip";
		public const string GOAT = "Goat";
		public const string GOAT_GOLD = "GoatGold";
		public const string PLATINUM_GOAT = "PlatinumGoat";

		public const string HORSE = "Horse";
		public const string HORSE_WHITE = "HorseWhite";
		/// <summary>
		/// This value puts the colour first, unlike HORSE_WHITE.
		/// </summary>
		public const string HORSE_BLUE = "BlueHorse";

		/// <summary>
		/// Rabbit and deer values add the colour after the animal name.
		/// </summary>
		public const string RABBIT_BROWN = "RabbitBrown";
		public const string RABBIT_GRAY = "RabbitGray";
		public const string RABBIT_PINK = "RabbitPink";
		public const string RABBIT_VIOLET = "RabbitViolet";
		public const string RABBIT_WHITE = "RabbitWhite";
		public const string DEER = "Deer";
		public const string DEER_BROWN = "DeerBrown";
		public const string DEER_PINK = "DeerPink";
		public const string ELEPHANT = "Elephant";
		public const string KOALA = "Koala";
		public const string LLAMA = "Llama";
		public const string LLAMA_DARK = "LlamaDark";
		/// <summary>
		/// Unlike LLAMA_DARK, the white variant puts the colour first.
		/// </summary>
		public const string LLAMA_WHITE = "WhiteLlama";
		public const string SNAIL = "Snail";
		public const string TOURTLE = "Tourtle";
		public const string UNICORN = "Unicorn";
        public const string UNICORN_PINK = "UnicornPink";
        public const string UNICORN_BLUE = "UnicornBlue";

		/// <summary>
		/// Although listed after the mobs, these values use the LawnMower prefix like the mower
		/// groups. They are numbered 1 to 3 with no unnumbered base, unlike the Smile group.
		/// </summary>
		public const string LAWN_MOWER_MAPLE_LEAF_1 = "LawnMowerMapleLeaf1";
		public const string LAWN_MOWER_MAPLE_LEAF_2 = "LawnMowerMapleLeaf2";
		public const string LAWN_MOWER_MAPLE_LEAF_3 = "LawnMowerMapleLeaf3";
	}
}
