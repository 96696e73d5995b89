/*
 * Holds a fixed, static catalog of playable mower and animal characters, and keeps each one's
 * purchase and selection state in PlayerPrefs. Each catalog entry is keyed by a string id and
 * points into the side tables through its pack string and ability category: pack text, ability
 * description, epic level and icons. Purchase state is read by CharacterBuyed, which the buy,
 * select, listing and random-grant methods all go through. SelectCharacter saves the previous
 * selection into LastCharacter before writing the new one, then raises DISPATCH_SELECT_LAWN_MOWER.
 * Every lookup indexes a Dictionary directly, so an id missing from the tables throws, except in
 * GetName, CharacterBuyed and CharacterBuy.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Data
{
	/// <summary>
	/// All members are static, so every caller shares the same tables and the same
	/// PlayerPrefs-backed state.
	/// </summary>
	public class CharactersData
	{
		/// <summary>
		/// Prefix of the per-character purchase key; GetBuyStatusName joins it to the id with an
		/// underscore.
		/// </summary>
		private const string STATUS_BUYED = "statusBuyed";
		/// <summary>
		/// Single PlayerPrefs key that holds the id of the currently selected character.
		/// </summary>
		private const string STATUS_SELECTED = "statusSelect";
		/// <summary>
		/// Hashtable key for the built-in ownership flag; CharacterBuyed unboxes it with a bool
		/// cast, so every entry must carry it as a bool.
		/// </summary>
		private const string DEFAULT_STATUS_BUYED = "defaultStatusBuyed";
		/// <summary>
		/// Hashtable key for a boxed int that GetName casts back to int and passes to
		/// Phrase.GetPhrase.
		/// </summary>
		private const string NAME = "nameCharacter";
		/// <summary>
		/// Hashtable key for the pack string; each value used must also be a key of
		/// NAME_OF_CATEGORIES for GetCategoryName to resolve.
		/// </summary>
		private const string PACK = "packCharacter";
		private const string TYPE_ECO = "typeEcoCharacters";
		/// <summary>
		/// Hashtable key for the ability enum; GetTypeAdditionalSettings casts the boxed value back
		/// to that enum.
		/// </summary>
		private const string ADDITIONAL_CATEGORY = "additionalCategory";

		/// <summary>
		/// Catalog of characters keyed by id; the collection initializer calls Add, so a repeated
		/// id throws when the type initializes. A Hashtable returns null for a missing key, so an
		/// entry without one of the four keys fails at the matching cast or call. LawnMowerWhite is
		/// the only entry owned by default, and it is also the fallback selection. Several pairs,
		/// such as LawnMowerHeart and LawnMowerHeartWhite, share one NAME value, so GetName returns
		/// the same text for both.
		/// </summary>
		private static readonly Dictionary<string, Hashtable> DATA_CH = new Dictionary<string, Hashtable>()
		{
			{
				"LawnMowerWhite",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, true },
					{NAME, 66},
					{PACK, "PACK_ACCELERATE_AND_MUD"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.accelerate}
				}
			},
			{
				"LawnMowerBlack",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 67},
					{PACK, "PACK_ACCELERATE_AND_MUD"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.accelerate}
				}
			},
			{
				"DefaultLawnMower",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 68},
					{PACK, "PACK_ACCELERATE_AND_MUD"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.accelerate}
				}
			},
			{
				"LawnMowerGreen",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 69},
					{PACK, "PACK_ACCELERATE_AND_MUD"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.accelerate}
				}
			},
			{
				"LawnMowerBlue",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 70},
					{PACK, "PACK_ACCELERATE_AND_MUD"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.accelerate}
				}
			},
			{
				"LawnMowerOrange",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 71},
					{PACK, "PACK_ACCELERATE_AND_MUD"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.accelerate}
				}
			},


			{
				"LawnMowerEcoBlue",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 72},
					{PACK, "PACK_ACCELERATE_AND_MUD"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.fromMud}
				}
			},
			{
				"LawnMowerEcoGreen",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 73},
					{PACK, "PACK_ACCELERATE_AND_MUD"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.fromMud}
				}
			},
			{
				"LawnMowerEcoPink",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 74},
					{PACK, "PACK_ACCELERATE_AND_MUD"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.fromMud}
				}
			},
			{
				"LawnMowerEcoBlackBlue",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 75},
					{PACK, "PACK_ACCELERATE_AND_MUD"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.fromMud}
				}
			},
			{
				"LawnMowerEcoBlackGreen",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 76},
					{PACK, "PACK_ACCELERATE_AND_MUD"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.fromMud}
				}
			},
			{
				"LawnMowerEcoDarkOrange",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 77},
					{PACK, "PACK_ACCELERATE_AND_MUD"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.fromMud}
				}
			},



			{
				"LawnMowerSportBlue",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 78},
					{PACK, "PACK_FREEZE_TIME_AND_DESTROY_MONSTERS"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.timeFreeze}
				}
			},
			{
				"LawnMowerSportRed",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 79},
					{PACK, "PACK_FREEZE_TIME_AND_DESTROY_MONSTERS"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.timeFreeze}
				}
			},
			{
				"LawnMowerSportGreen",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 80},
					{PACK, "PACK_FREEZE_TIME_AND_DESTROY_MONSTERS"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.timeFreeze}
				}
			},
			{
				"LawnMowerSportBlueBlack",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 81},
					{PACK, "PACK_FREEZE_TIME_AND_DESTROY_MONSTERS"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.timeFreeze}
				}
			},
			{
				"LawnMowerSportRedBlack",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 82},
					{PACK, "PACK_FREEZE_TIME_AND_DESTROY_MONSTERS"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.timeFreeze}
				}
			},
			{
				"LawnMowerSportGreenBlack",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 83},
					{PACK, "PACK_FREEZE_TIME_AND_DESTROY_MONSTERS"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.timeFreeze}
				}
			},



			{
				"LawnMowerHeartWhite",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 84},
					{PACK, "PACK_DEMOLISHER"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithDetonate}
				}
			},
			{
				"LawnMowerCrownWhite",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 85},
					{PACK, "destructor.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.standartMissile}
				}
			},
			{
				"LawnMowerWatermelonWhite",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 86},
					{PACK, "PACK_DEMOLISHER"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithTimer}
				}
			},
			{
				"LawnMowerJoystickWhite",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 87},
					{PACK, "PACK_DEMOLISHER"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithDetonate}
				}
			},
			{
				"LawnMowerSkullWhite",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 88},
					{PACK, "attack.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackLightingRed}
				}
			},
			{
				"LawnMowerYinYangWhite",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 89},
					{PACK, "PACK_FREEZE_TIME_AND_DESTROY_MONSTERS"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.bigBadaBoom}
				}
			},

			{
				"LawnMowerHeart",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 84},
					{PACK, "PACK_DEMOLISHER"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithDetonate}
				}
			},
			{
				"LawnMowerCrown",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 85},
					{PACK, "destructor.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.standartMissile}
				}
			},
			{
				"LawnMowerWatermelon",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 86},
					{PACK, "PACK_DEMOLISHER"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithTimer}
				}
			},
			{
				"LawnMowerJoystick",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 87},
					{PACK, "PACK_DEMOLISHER"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithDetonate}
				}
			},
			{
				"LawnMowerSkull",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 88},
					{PACK, "attack.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackLightingRed}
				}
			},
			{
				"LawnMowerYinYang",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 89},
					{PACK, "PACK_FREEZE_TIME_AND_DESTROY_MONSTERS"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.bigBadaBoom}
				}
			},

			{
				"LawnMowerSmile",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 90},
					{PACK, "destructor.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.hommingMissile}
				}
			},
			{
				"LawnMowerSmile1",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 91},
					{PACK, "PACK_DEMOLISHER"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithDetonate}
				}
			},
			{
				"LawnMowerSmile3",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 93},
					{PACK, "destructor.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.hommingMissile}
				}
			},
			{
				"LawnMowerSmile4",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 94},
					{PACK, "destructor.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.standartMissile}
				}
			},
			{
				"LawnMowerSmile5",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 95},
					{PACK, "PACK_DEMOLISHER"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithTimer}
				}
			},
			{
				"LawnMowerSmile6",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 96},
					{PACK, "PACK_FREEZE_TIME_AND_DESTROY_MONSTERS"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.bigBadaBoom}
				}
			},
			{
				"LawnMowerSmile7",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 97},
					{PACK, "PACK_FREEZE_TIME_AND_DESTROY_MONSTERS"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.bigBadaBoom}
				}
			},
			{
				"LawnMowerSmile8",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 98},
					{PACK, "destructor.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.hommingMissile}
				}
			},
			{
				"LawnMowerSmile9",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 99},
					{PACK, "destructor.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.standartMissile}
				}
			},
			{
				"LawnMowerSmile10",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 100},
					{PACK, "PACK_DEMOLISHER"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithTimer}
				}
			},



			{
				"LawnMowerSmileBlack",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 90},
					{PACK, "destructor.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.hommingMissile}
				}
			},
			{
				"LawnMowerSmile1Black",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 91},
					{PACK, "PACK_DEMOLISHER"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithDetonate}
				}
			},
			{
				"LawnMowerSmile3Black",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 93},
					{PACK, "destructor.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.hommingMissile}
				}
			},
			{
				"LawnMowerSmile4Black",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 94},
					{PACK, "destructor.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.standartMissile}
				}
			},
			{
				"LawnMowerSmile5Black",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 95},
					{PACK, "PACK_DEMOLISHER"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithTimer}
				}
			},
			{
				"LawnMowerSmile6Black",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 96},
					{PACK, "PACK_FREEZE_TIME_AND_DESTROY_MONSTERS"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.bigBadaBoom}
				}
			},
			{
				"LawnMowerSmile7Black",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 97},
					{PACK, "PACK_FREEZE_TIME_AND_DESTROY_MONSTERS"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.bigBadaBoom}
				}
			},
			{
				"LawnMowerSmile8Black",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 98},
					{PACK, "destructor.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.hommingMissile}
				}
			},
			{
				"LawnMowerSmile9Black",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 99},
					{PACK, "destructor.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.standartMissile}
				}
			},
			{
				"LawnMowerSmile10Black",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 100},
					{PACK, "PACK_DEMOLISHER"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithTimer}
				}
			},


			{
				"LawnMowerMilitary",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 102},
					{PACK, "attack.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackRocket}
				}
			},
			{
				"LawnMowerMilitaryOakling",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 103},
					{PACK, "attack.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackRocket}
				}
			},
			{
				"LawnMowerMilitaryGray",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 104},
					{PACK, "attack.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackRocket}
				}
			},
			{
				"LawnMowerMilitarySand",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 105},
					{PACK, "attack.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackRocket}
				}
			},
			{
				"LawnMowerMilitaryPink",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 106},
					{PACK, "attack.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackRocket}
				}
			},
			{
				"LawnMowerMilitaryBlue",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 107},
					{PACK, "attack.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackRocket}
				}
			},


			{
				"LawnMowerGrafitiClawMarks",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 108},
					{PACK, "attack.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackLightingRed}
				}
			},
			{
				"LawnMowerGrafitiFire",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 109},
					{PACK, "attack.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackMeteor}
				}
			},
			{
				"LawnMowerGrafitiLighting",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 110},
					{PACK, "attack.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackLightingBlue}
				}
			},
			{
				"LawnMowerGraffitiChess",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 111},
					{PACK, "attack.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackMeteor}
				}
			},

			{
				"LawnMowerSuperCutter",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 112},
					{PACK, "superhero.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.superhero}
				}
			},

			{
				"LawnMowerSuperBlackFly",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 113},
					{PACK, "superhero.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.superhero}
				}
			},

			{
				"LawnMowerSuperWhiteButterfly",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 114},
					{PACK, "superhero.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.superhero}
				}
			},

			{
				"LawnMowerSuperXRedHead",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 115},
					{PACK, "superhero.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.superhero}
				}
			},

			{
				"LawnMowerSuperRedChinaPowerSocket",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 116},
					{PACK, "superhero.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.superhero}
				}
			},

			{
				"LawnMowerSuperScratchedFace",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 117},
					{PACK, "superhero.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.superhero}
				}
			},

			{
				"LawnMowerSuperMonoEyebrows",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 118},
					{PACK, "superhero.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.superhero}
				}
			},

			{
				"LawnMowerSuperSkull",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 119},
					{PACK, "superhero.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.superhero}
				}
			},

			{
				"LawnMowerSuperGreenO",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 120},
					{PACK, "superhero.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.superhero}
				}
			},

			{
				"LawnMowerSuperEnergy",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 121},
					{PACK, "superhero.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.superhero}
				}
			},

			{
				"Bull",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 122},
					{PACK, "PACK_ANIMALS_NORMAL"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"WhiteBull",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 123},
					{PACK, "animals.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"Cow",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 124},
					{PACK, "PACK_ANIMALS_NORMAL"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"BlackAndWhiteCow",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 125},
					{PACK, "animals.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"Sheep",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 126},
					{PACK, "PACK_ANIMALS_NORMAL"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"SheepDark",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 127},
					{PACK, "PACK_ANIMALS_NORMAL"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"ShipWithGreenStrip",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 128},
					{PACK, "animals.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"Goat",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 129},
					{PACK, "PACK_ANIMALS_NORMAL"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"GoatGold",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 130},
					{PACK, "animals.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"Horse",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 132},
					{PACK, "PACK_ANIMALS_NORMAL"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"HorseWhite",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 133},
					{PACK, "PACK_ANIMALS_NORMAL"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"RabbitBrown",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 135},
					{PACK, "PACK_ANIMALS_NORMAL"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"RabbitGray",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 136},
					{PACK, "PACK_ANIMALS_NORMAL"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"RabbitPink",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 137},
					{PACK, "animals.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"DeerBrown",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 141},
					{PACK, "PACK_ANIMALS_NORMAL"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"DeerPink",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 142},
					{PACK, "animals.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"Koala",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 144},
					{PACK, "animals.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"Llama",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 145},
					{PACK, "PACK_ANIMALS_NORMAL"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"LlamaDark",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 146},
					{PACK, "PACK_ANIMALS_NORMAL"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"WhiteLlama",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 147},
					{PACK, "animals.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"Snail",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 148},
					{PACK, "animals.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"Tourtle",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 149},
					{PACK, "animals.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},

			{
				"UnicornPink",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 151},
					{PACK, "animals.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
			{
				"UnicornBlue",
				new Hashtable()
				{
					{ DEFAULT_STATUS_BUYED, false },
					{NAME, 152},
					{PACK, "animals.grasscutter"},
					{ADDITIONAL_CATEGORY, GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit}
				}
			},
		};

		/// <summary>
		/// Maps each pack string to the phrase id used for its display name; all eight pack strings
		/// used in DATA_CH are listed, so GetPackNameMower resolves for every catalog id.
		/// </summary>
		private static readonly Dictionary<string, int> NAME_OF_CATEGORIES = new Dictionary<string, int>()
		{
			{ "superhero.grasscutter", 56},
			{ "PACK_ANIMALS_NORMAL", 57},
			{ "animals.grasscutter", 58},
			{ "destructor.grasscutter", 59},
			{ "PACK_DEMOLISHER", 60},
			{ "PACK_FREEZE_TIME_AND_DESTROY_MONSTERS", 61},
			{ "PACK_ACCELERATE_AND_MUD", 62},
			{ "attack.grasscutter", 63},
		};

		/// <summary>
		/// Phrase id for each ability's description; airAttackLightingBlue and airAttackLightingRed
		/// share one id, so they show the same text. Entries for pucks and fireworks exist even
		/// though no catalog entry uses them.
		/// </summary>
		private static readonly Dictionary<GrassCutterAddiotionalSettings.TypeAdditionalSettings, int> DESCRIPTION_ABILITY = new Dictionary<GrassCutterAddiotionalSettings.TypeAdditionalSettings, int>()
		{

			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.accelerate, 43},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackLightingBlue, 46},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackLightingRed, 46},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackMeteor, 47},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackRocket, 45},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.bigBadaBoom, 53},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithDetonate, 48},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithTimer, 54},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.electricity, 51},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.fromMud, 42},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.hommingMissile, 50},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit, 49},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.standartMissile, 55},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.superhero, 44},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.timeFreeze, 52},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.pucks, 240},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.fireworks, 247},
		};
		/// <summary>
		/// Epic level per ability, only ever 0, 1 or 2, which are exactly the keys of EPIC_PHRASES,
		/// so GetPhraseEpic(GetEpicLevel(id)) always finds a phrase for any catalog id.
		/// </summary>
		private static readonly Dictionary<GrassCutterAddiotionalSettings.TypeAdditionalSettings, byte> EPIC_LEVEL = new Dictionary<GrassCutterAddiotionalSettings.TypeAdditionalSettings, byte>()
		{
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.accelerate, 0},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackLightingBlue, 2},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackLightingRed, 2},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackMeteor, 2},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackRocket, 2},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.bigBadaBoom, 2},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithDetonate, 1},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithTimer, 1},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.electricity, 1},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.fromMud, 0},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.hommingMissile, 2},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit, 2},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.standartMissile, 2},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.superhero, 2},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.timeFreeze, 2},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.pucks, 2},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.fireworks, 2},
		};

		/// <summary>
		/// Phrase id for each epic level; a byte other than 0, 1 or 2 makes GetPhraseEpic throw
		/// KeyNotFoundException.
		/// </summary>
		private static readonly Dictionary<byte, int> EPIC_PHRASES = new Dictionary<byte, int>()
		{
			{0, 16},
			{1, 17},
			{2, 18},
		};

		/// <summary>
		/// Resource paths of the icons per ability. bombWithDetonate is the only one with two
		/// paths, so index 1 is valid only for that type, and every other type accepts only index
		/// 0.
		/// </summary>
		private static readonly Dictionary<GrassCutterAddiotionalSettings.TypeAdditionalSettings, string[]> ICONS_ADDITIONAL_SETTINGS = new Dictionary<GrassCutterAddiotionalSettings.TypeAdditionalSettings, string[]>()
		{
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackLightingBlue, new string[]{"GUI/IconsAdditionalOpportunity/IconLightning"}},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackLightingRed, new string[]{"GUI/IconsAdditionalOpportunity/IconLightning"}},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackMeteor, new string[]{"GUI/IconsAdditionalOpportunity/IconMeteor"}},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackRocket, new string[]{"GUI/IconsAdditionalOpportunity/IconMissileGun"}},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithDetonate, new string[]{"GUI/IconsAdditionalOpportunity/IconBombWithDetonate", "GUI/IconsAdditionalOpportunity/IconDetonator"}},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.electricity, new string[]{"GUI/IconsAdditionalOpportunity/IconEnergyBall"}},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.hommingMissile, new string[]{"GUI/IconsAdditionalOpportunity/IconHomingMissileGun"}},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.fromMud, new string[]{"GUI/IconsAdditionalOpportunity/IconOffroad"}},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.shit, new string[]{"GUI/IconsAdditionalOpportunity/IconShit"}},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.accelerate, new string[]{"GUI/IconsAdditionalOpportunity/IconAdditionalAccelerateMower"}},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.superhero, new string[]{"GUI/IconsAdditionalOpportunity/IconInvulnerability"}},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.standartMissile, new string[]{"GUI/IconsAdditionalOpportunity/IconStandartMissile"}},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithTimer, new string[]{"GUI/IconsAdditionalOpportunity/IconPowerupBombWithDetonation"}},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.timeFreeze, new string[]{"GUI/IconsAdditionalOpportunity/IconFreezeTime"}},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.bigBadaBoom, new string[]{"GUI/IconsAdditionalOpportunity/IconBomb"}},
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.pucks, new string[]{"GUI/IconsAdditionalOpportunity/IconHockey"}},			
			{GrassCutterAddiotionalSettings.TypeAdditionalSettings.fireworks, new string[]{"GUI/IconsAdditionalOpportunity/IconFireworks"}},			
		};		

		/// <summary>
		/// Event name raised through EventManager after a new selection has been saved.
		/// </summary>
		public const string DISPATCH_SELECT_LAWN_MOWER = "DISPATCH_SELECT_LAWN_MOWER";

		/// <summary>
		/// Has no body; because all state is static, an instance carries nothing of its own.
		/// </summary>
		public CharactersData()
		{

		}

		/// <summary>
		/// Chains catalog id to ability enum, then to phrase id, then to text. For example,
		/// LawnMowerEcoBlue gives fromMud, which gives 42, and that is passed to Phrase.GetPhrase;
		/// an unknown id throws at the catalog lookup.
		/// </summary>
		public static string GetDescriptionAbility(string idMower)
		{
			return Phrase.GetPhrase(DESCRIPTION_ABILITY[GetTypeAdditionalSettings(idMower)]);
		}

		/// <summary>
		/// For example, LawnMowerBlack is accelerate, which gives level 0, and LawnMowerSmile1 is
		/// bombWithDetonate, which gives 1; an unknown id throws.
		/// </summary>
		public static byte GetEpicLevel(string idMower)
		{
			return EPIC_LEVEL[GetTypeAdditionalSettings(idMower)];
		}

		/// <summary>
		/// Returns the text for a level byte, normally the value from GetEpicLevel.
		/// </summary>
		public static string GetPhraseEpic(byte levelEpic)
		{
			return Phrase.GetPhrase(EPIC_PHRASES[levelEpic]);
		}

		/// <summary>
		/// True when the pack is one of the two animal packs. The boxed pack value is a string, so
		/// Equals compares contents; an unknown id throws KeyNotFoundException.
		/// </summary>
		public static bool IsAnimal(string idMower)
		{
			return DATA_CH[idMower][PACK].Equals("animals.grasscutter") ||
			DATA_CH[idMower][PACK].Equals("PACK_ANIMALS_NORMAL");
		}

		/// <summary>
		/// Collects, in dictionary enumeration order, the ids whose pack equals idPack; an unknown
		/// pack gives an empty array.
		/// </summary>
		private static string[] SelectCharactersFromCategory(string idPack)
		{
			List<string> pathsToCurrentCharacter = new List<string>();

			foreach (var item in DATA_CH)
			{
				// The as-cast yields null if a pack value is not a string, and calling Equals on
				// that null would throw NullReferenceException.
				if((item.Value[PACK] as string).Equals(idPack))
				{
					pathsToCurrentCharacter.Add(item.Key);
				}
			}

			return pathsToCurrentCharacter.ToArray();
		}		

		/// <summary>
		/// Looks up the boxed NAME int and turns it into text through Phrase.GetPhrase.
		/// </summary>
		public static string GetName(string name)
		{
			try
			{
				return Phrase.GetPhrase((int)DATA_CH[name][NAME]);
			}
			catch (System.Exception)
			{
				// Any failure, such as an unknown id giving KeyNotFoundException, is swallowed, so
				// callers get an empty string instead of an exception.
				return string.Empty;
			}
			
		}
		/// <summary>
		/// Catalog id to pack string to pack display text; it throws if the id is unknown.
		/// </summary>
		public static string GetPackNameMower(string mower)
		{
			return GetCategoryName(GetPackID(mower));
		}

		/// <summary>
		/// Returns the raw pack string (not the display text) that GetPackNameMower,
		/// BuyCahractersFromPack and GetFreeRandomCharacter compare against.
		/// </summary>
		public static string GetPackID(string mower)
		{
			
			return DATA_CH[mower][PACK] as string;
		}

		/// <summary>
		/// Expects a pack string such as PACK_DEMOLISHER; display text or any other value throws
		/// KeyNotFoundException.
		/// </summary>
		public static string GetCategoryName(string idCat)
		{
			return Phrase.GetPhrase(NAME_OF_CATEGORIES[idCat]);
		}

		/// <summary>
		/// Ownership is true if the catalog marks the id as owned by default, or if PlayerPrefs
		/// holds exactly "true" under its purchase key. A null name returns false instead of
		/// throwing.
		/// </summary>
		public static bool CharacterBuyed(string name)
		{
			if(DATA_CH == null ||
			   name == null)
			{
				return false;
			}

			// An id missing from the catalog skips the default check and still reaches the
			// PlayerPrefs lookup, so it can count as bought if its key was written.
			if (DATA_CH.ContainsKey(name))
			{
				// Direct unboxing: an entry whose DEFAULT_STATUS_BUYED is missing (null) throws
				// here.
				bool defaultBuyed = (bool)DATA_CH[name][DEFAULT_STATUS_BUYED];
				if (defaultBuyed)
				{
					return true;
				}
			}

			// A missing key defaults to "false", and any stored value other than "true" also
			// counts as not bought.
			return PlayerPrefs.GetString(GetBuyStatusName(name), "false").Equals("true");
		}

		/// <summary>
		/// For example, LawnMowerBlack gives the key statusBuyed_LawnMowerBlack.
		/// </summary>
		private static string GetBuyStatusName(string name)
		{
			return new StringBuilder(STATUS_BUYED).Append("_").Append(name).ToString();
		}

		/// <summary>
		/// Shortcut that always selects after buying; GetFreeRandomCharacter relies on it to equip
		/// the granted character.
		/// </summary>
		private static bool CharacterBuy(string name)
		{
			return CharacterBuy(name, true);
		}

		/// <summary>
		/// Always returns true. An already-owned character is not written again but is still
		/// selected when asked. Otherwise the purchase flag is saved first, so the ownership check
		/// inside SelectCharacter then passes.
		/// </summary>
		public static bool CharacterBuy(string name, bool selectThisCharacter)
		{
			// This also covers LawnMowerWhite, which never needs a PlayerPrefs write because its
			// ownership comes from the catalog.
			if (CharacterBuyed(name))
			{
				if (selectThisCharacter)
				{
					SelectCharacter(name);
				}
				return true;
			}
			// Save runs right after the write, so the purchase is stored before any selection
			// event reaches listeners.
			PlayerPrefs.SetString(GetBuyStatusName(name), "true");
			PlayerPrefs.Save();
			if (selectThisCharacter)
			{
				SelectCharacter(name);
			}
			return true;
		}

		/// <summary>
		/// Marks every character in the pack as bought without changing the current selection; a
		/// pack string that matches no entry does nothing.
		/// </summary>
		public static void BuyCahractersFromPack(string idCategory)
		{
			foreach (var item in DATA_CH)
			{
				if (GetPackID(item.Key).Equals(idCategory))
				{
					// CharacterBuy skips characters that are already owned, so calling this twice
					// only writes the missing ones.
					CharacterBuy(item.Key, false);
				}
			}
		}

		/// <summary>
		/// Returns true only if every catalog id is owned, and stops at the first one that is not;
		/// an empty catalog would give true.
		/// </summary>
		public static bool CheckAllCharacterBuyed()
		{
			bool result = true;
			// The keys are copied into an array before looping.
			string[] keys = new string[DATA_CH.Count];
			DATA_CH.Keys.CopyTo(keys, 0);
			foreach (var item in keys)
			{
				if (!CharacterBuyed(item))
				{
					result = false;
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Returns every catalog id that CharacterBuyed reports as not owned. Once all are owned,
		/// this is an empty array, never null.
		/// </summary>
		public static string[] GetCharactersNotBuyed()
		{
			string[] keys = new string[DATA_CH.Count];
			DATA_CH.Keys.CopyTo(keys, 0);
			List<string> result = new List<string>();
			foreach (var item in keys)
			{
				if (!CharacterBuyed(item))
				{
					result.Add(item);
				}
			}

			return result.ToArray();
		}		

		/// <summary>
		/// Falls back to LawnMowerWhite when nothing is stored, the one character owned by default,
		/// so that fallback is always a valid catalog key.
		/// </summary>
		public static string GetNameCurrentCharacter()
		{
			return PlayerPrefs.GetString(STATUS_SELECTED, "LawnMowerWhite");
		}

		/// <summary>
		/// Plain string comparison against the stored selection, with no catalog check.
		/// </summary>
		public static bool ThisCharacterSelected(string name)
		{
			return GetNameCurrentCharacter().Equals(name);
		}

		/// <summary>
		/// With ignoreBuyed true, any string is stored, even one missing from the catalog, which
		/// would later make GetCurrentTypeAdditionalSettings throw. Reselecting the current
		/// character still runs every step, so LastCharacter becomes that same id and the event
		/// fires again.
		/// </summary>
		public static void SelectCharacter(string name, bool ignoreBuyed = false)
		{
			if (ignoreBuyed || CharacterBuyed(name))
			{
				// The old selection has to be read before STATUS_SELECTED is overwritten;
				// reversing the order would store the new id as the last one.
				LastCharacter = GetNameCurrentCharacter();
				PlayerPrefs.SetString(STATUS_SELECTED, name);
				PlayerPrefs.Save();
				// The event is raised only after Save, so listeners that read
				// GetNameCurrentCharacter see the new id.
				EventManager.DispatchEvent(DISPATCH_SELECT_LAWN_MOWER);
			}
		}

		/// <summary>
		/// Previous selection, stored under its own PlayerPrefs key with LawnMowerWhite as the
		/// fallback. The setter saves at once, and SelectCharacter updates it on every selection.
		/// </summary>
		public static string LastCharacter
		{
			get
			{
				return PlayerPrefs.GetString("LastCharacter", "LawnMowerWhite");
			}
			set
			{
				PlayerPrefs.SetString("LastCharacter", value);
				PlayerPrefs.Save();
			}
		}

		/// <summary>
		/// Reads the ability of the stored selection; a stored id missing from the catalog throws
		/// KeyNotFoundException.
		/// </summary>
		public static GrassCutterAddiotionalSettings.TypeAdditionalSettings GetCurrentTypeAdditionalSettings()
		{
			return (GrassCutterAddiotionalSettings.TypeAdditionalSettings)DATA_CH[GetNameCurrentCharacter()][ADDITIONAL_CATEGORY];
		}

		/// <summary>
		/// Central id-to-ability lookup that GetDescriptionAbility and GetEpicLevel build on; it
		/// throws for an unknown id.
		/// </summary>
		public static GrassCutterAddiotionalSettings.TypeAdditionalSettings GetTypeAdditionalSettings(string name)
		{
			return (GrassCutterAddiotionalSettings.TypeAdditionalSettings)DATA_CH[name][ADDITIONAL_CATEGORY];
		}

		/// <summary>
		/// Returns one icon path. For example, bombWithDetonate with index 1 gives the detonator
		/// icon, while index 1 for any other type throws IndexOutOfRangeException.
		/// </summary>
		public static string GetWayIconSadditionalSttings(GrassCutterAddiotionalSettings.TypeAdditionalSettings typeAdditionalSettings, byte indexIcon)
		{
			return ICONS_ADDITIONAL_SETTINGS[typeAdditionalSettings][indexIcon];
		}

		/// <summary>
		/// Grants a random unowned character from a pack through the ref parameter. It sets idMower
		/// to string.Empty when none is left, and otherwise buys and selects the chosen one.
		/// </summary>
		public static void GetFreeRandomCharacter(string idPack, ref string idMower)
		{
			List<string> MowersFree = new List<string>();
			string[] keys = new string[DATA_CH.Count];
			DATA_CH.Keys.CopyTo(keys, 0);
			// Candidates must match the pack and not be owned yet, so a character already owned is
			// never granted again.
			foreach (var item in keys)
			{
				if (GetPackID(item).Equals(idPack) && !CharacterBuyed(item))
				{
					MowersFree.Add(item);
				}
			}
			// An unknown pack and a fully owned pack both end here and leave no purchase behind.
			if(MowersFree.Count==0)			
			{
				idMower = string.Empty;
			}
			else
			{
				// UnityEngine.Random.Range with ints excludes the upper bound: with 3 candidates
				// the index is 0, 1 or 2, so it always stays inside the list.
				int indexRandomMower = Random.Range(0, MowersFree.Count);
				idMower = MowersFree[indexRandomMower];
				// The one-argument overload selects the character too, so it becomes the current
				// one and LastCharacter takes the old selection.
				CharacterBuy(idMower);
			}
		}
	}
}
