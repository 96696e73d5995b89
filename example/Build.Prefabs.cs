/*
 * Registers with Engine the prefab factories that scripts load by path, and builds those prefabs:
 * character mowers and previews, one lawn per normal, Christmas and super pack level, the endless
 * level, power-up objects, missiles and effects. Each registration pairs a path with a factory
 * delegate rather than with an object that is already built. Lawn and EndlessLevel lay out their
 * cells through Cell, which places a child at integer grid coordinates, and surround the play area
 * with a ring of border cells. Mower assembles a mower's physics, audio, effects and components,
 * then adds droppings, a detonator bomb and drone guns through their own builders.
 */
using System.Reflection;
using GrassCutters.Controllers;
using Powerups;
using UnityEngine;

namespace Example
{
    public static partial class Build
    {
        /// <summary>The prefabs that the scripts load from Resources, by path.</summary>
        private static void RegisterPrefabs()
        {
            // Each character id gets two factories: its mower under Game.CHARACTERS_PATH and a
            // bare preview object under CharactersPreview/. The foreach variable is captured fresh
            // on each pass, so every factory keeps its own id.
            foreach (string id in Characters())
            {
                Engine.RegisterPrefab(Game.CHARACTERS_PATH + id, () => Mower(id));
                Engine.RegisterPrefab("CharactersPreview/" + id, () => Obj(id + "Preview"));
            }
            // Normal, Christmas and super pack lawns are all numbered from 1.
            for (int level = 1; level <= LevelData.NUM_LEVELS; level++) RegisterLawn(LevelManager.NORMAL_TYPE, level);
            for (int level = 1; level <= LevelData.NUM_CHRISTMAS_LEVELS; level++) RegisterLawn(LevelManager.CHRISMTAS, level);
            foreach (string type in Data.SuperPackData.TYPES)
            {
                for (int level = 1; level <= Data.SuperPackData.NUM_LEVELS; level++) RegisterLawn(type, level);
            }
            // The endless level is registered under the DYNAMICAL type with the fixed name 000.
            Engine.RegisterPrefab(Game.LEVELS_PATH + LevelManager.DYNAMICAL + "/000", EndlessLevel);
            Engine.RegisterPrefab("Powerups/ForceField", ForceFieldPrefab);
            Engine.RegisterPrefab("Powerups/ForceFieldBlue", ForceFieldBluePrefab);
            Engine.RegisterPrefab("Powerups/ShockwaveGrassCutter", ShockwavePrefab);
            Engine.RegisterPrefab("Powerups/BombWithTimer", BombWithTimerPrefab);
            Engine.RegisterPrefab("GUI/RespawnTimer", RespawnTimerPrefab);
            Engine.RegisterPrefab("Characters/Drone/Guns/StandartMissile", () => Missile<StandartMissile>("StandartMissile"));
            Engine.RegisterPrefab(HomingMissileBattery.MISSILES, () => Missile<HomingMissile>("HomingMissile"));
            foreach (string effect in new[] { "SpecialEffects/SpEffectMud", "SpecialEffects/SpEffectWater", "SpecialEffects/ExplosionMobile" })
            {
                // The object is named after the part of the path that follows the last slash, so
                // SpEffectMud for the first path.
                Engine.RegisterPrefab(effect, () => Obj(effect.Substring(effect.LastIndexOf('/') + 1)));
            }
            Engine.RegisterPrefab("GameElements/AdditionalElements/CharacterLight", () => Obj("CharacterLight").AddComponent<Light>().gameObject);
        }

        /// <summary>The ids of every character, as Data.CharacterList names them.</summary>
        private static string[] Characters()
        {
            // Reads every public static field of Data.CharacterList and casts its value to string;
            // a field holding a non-string would throw InvalidCastException.
            return System.Array.ConvertAll(typeof(Data.CharacterList).GetFields(BindingFlags.Public | BindingFlags.Static), f => (string)f.GetValue(null));
        }

        private static void RegisterLawn(string type, int level)
        {
            // Pads the level number to three digits: 7 gives 007, 42 gives 042, and 100 or more is
            // used as is.
            string name = level < 10 ? "00" + level : level < 100 ? "0" + level : level.ToString();
            // type and level are parameters, so the factory captures this call's values.
            Engine.RegisterPrefab(Game.LEVELS_PATH + type + "/" + name, () => Lawn(type, level));
        }

        /// <summary>
        /// A plain lawn: two rows of grass from x 1 to 5, the start on a free cell at (0, 0), a
        /// jerrycan on a free cell at (0, 1), and borders all round.
        /// </summary>
        private static GameObject Lawn(string type, int number)
        {
            GameObject level = Obj("Level" + type + number);
            level.AddComponent<LevelSetting>();
            Cell(level, "StartCell", 0, 0).AddComponent<FreeCell>();
            Obj("StartPoint", level.transform).AddComponent<StartPoint>();
            Cell(level, "EnergyCell", 0, 1).AddComponent<FreeCell>();
            GameObject jerrycan = EnergyObject(true);
            jerrycan.transform.SetParent(level.transform);
            // The jerrycan's position is set in world space after parenting, while Cell places
            // objects by localPosition.
            jerrycan.transform.position = new Vector3(0, 0, 1);
            jerrycan.GetComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 0.5f);
            // Ten grass cells, x 1 to 5 on rows 0 and 1. On normal levels, a cell for which
            // PlaceElement returns true gets no grass.
            for (int z = 0; z <= 1; z++)
            {
                for (int x = 1; x <= 5; x++)
                {
                    if (type == LevelManager.NORMAL_TYPE && PlaceElement(level, number, x, z)) continue;
                    GameObject grass = Cell(level, "Grass_" + x + "_" + z, x, z);
                    grass.tag = GameElementsList.GRASS;
                    grass.AddComponent<BoxCollider>().isTrigger = true;
                    grass.AddComponent<MeshRenderer>();
                    grass.AddComponent<Grass>();
                }
            }
            // On normal level SecretDoorLevel the door goes on (5, 0), the last grass cell of the
            // first row.
            if (type == LevelManager.NORMAL_TYPE && number == SecretDoorLevel) SecretDoor(level, 5, 0);
            // The ring spans x −1 to 6 and z −1 to 2 and skips the inner 6 by 2 block, giving 8 ×
            // 4 − 12 = 20 border cells.
            for (int x = -1; x <= 6; x++)
            {
                for (int z = -1; z <= 2; z++)
                {
                    if (x >= 0 && x <= 5 && z >= 0 && z <= 1) continue;
                    GameObject border = Cell(level, "Border_" + x + "_" + z, x, z);
                    border.tag = GameElementsList.BORDER_ELEMENT;
                    border.AddComponent<BoxCollider>();
                    border.AddComponent<BorderElement>();
                }
            }
            return level;
        }


        /// <summary>
        /// Places one box at (x, z) and sets numFailsBoxes to 1; the level must already carry
        /// LevelSetting, or GetComponent returns null and Set gets no target.
        /// </summary>
        private static void BoxAt(GameObject level, int x, int z)
        {
            Set(level.GetComponent<LevelSetting>(), "numFailsBoxes", (byte)1);
            GameObject box = Cell(level, "Box", x, z);
            box.tag = GameElementsList.BOX;
            box.AddComponent<Rigidbody>().useGravity = false;
            box.AddComponent<BoxCollider>().size = new Vector3(0.9f, 0.9f, 0.9f);
            box.AddComponent<Box>();
        }

        /// <summary>An element of the game on one cell, with its tag and collider.</summary>
        private static T Element<T>(GameObject level, string name, string tag, int x, int z, bool trigger) where T : Component
        {
            GameObject go = Cell(level, name, x, z);
            go.tag = tag;
            go.AddComponent<BoxCollider>().isTrigger = trigger;
            return go.AddComponent<T>();
        }

        /// <summary>The normal level whose lawn hides the door to the first Terminator level, at its first row's end.</summary>
        public const int SecretDoorLevel = 4;

        /// <summary>
        /// Puts a trigger collider and an UnblockerDynamicalLevel with numLevel 1 on the door; its
        /// DOOR label is switched off right after it is made.
        /// </summary>
        private static void SecretDoor(GameObject level, int x, int z)
        {
            GameObject door = Cell(level, "SecretDoor", x, z);
            door.AddComponent<BoxCollider>().isTrigger = true;
            Add<UnblockerDynamicalLevel>(door, "visualPart", Label("SecretDoorVisible", door.transform, "DOOR").gameObject, "numLevel", (byte)1);
            door.transform.Find("SecretDoorVisible").gameObject.SetActive(false);
        }

        /// <summary>The endless level: LevelGenerator lays grass and trees on a 30 by 11 field; borders all round.</summary>
        private static GameObject EndlessLevel()
        {
            GameObject level = Obj("LevelDynamical");
            level.AddComponent<LevelSetting>();
            // The start sits at (14, 5), inside the 30 by 11 field.
            Cell(level, "StartPoint", 14, 5).AddComponent<StartPoint>();
            // The grass and tree objects are made without a parent and handed to LevelGenerator as
            // grass and as the only obstacle.
            GameObject grass = Obj("GrassCell");
            grass.tag = GameElementsList.GRASS;
            grass.AddComponent<BoxCollider>().isTrigger = true;
            grass.AddComponent<MeshRenderer>();
            grass.AddComponent<Grass>();
            GameObject tree = Obj("TreeCell");
            tree.tag = GameElementsList.TREE;
            tree.AddComponent<BoxCollider>();
            tree.AddComponent<Tree>();
            GameObject field = Obj("Field", level.transform);
            LevelGenerator generator = Add<LevelGenerator>(field, "parent", field.transform, "grass", grass, "obstacles", new[] { tree });
            Add<LevelDynamic>(level, "levelGenerator", generator);
            EndlessRivals(level);
            // The ring spans x −1 to 30 and z −1 to 11 and skips the 30 by 11 inside, giving 32 ×
            // 13 − 330 = 86 border cells.
            for (int x = -1; x <= 30; x++)
            {
                for (int z = -1; z <= 11; z++)
                {
                    if (x >= 0 && x < 30 && z >= 0 && z < 11) continue;
                    GameObject border = Cell(level, "Border_" + x + "_" + z, x, z);
                    border.tag = GameElementsList.BORDER_ELEMENT;
                    border.AddComponent<BoxCollider>();
                    border.AddComponent<BorderElement>();
                }
            }
            return level;
        }

        /// <summary>
        /// Grid x and z become local x and z with y at 0, relative to the level.
        /// </summary>
        private static GameObject Cell(GameObject level, string name, int x, int z)
        {
            GameObject cell = Obj(name, level.transform);
            cell.transform.localPosition = new Vector3(x, 0, z);
            return cell;
        }

        /// <summary>A mower with what GrassCutter expects: physics, audio, its ability settings and effects.</summary>
        private static GameObject Mower(string id)
        {
            GameObject mower = Obj(id);
            mower.tag = GameElementsList.GRASS_CUTTER;
            Rigidbody body = mower.AddComponent<Rigidbody>();
            body.useGravity = false;
            // All rotation and the Y position are frozen, so physics moves the mower only across
            // the ground plane.
            body.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
            mower.AddComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.8f);
            Add<AudioController>(mower, "grassSound", Asset<AudioClip>("Audio/Mower/Grass"), "driftwoodSound", Asset<AudioClip>("Audio/Mower/Driftwood"),
                "stoneSound", Asset<AudioClip>("Audio/Mower/Stone"), "fullTankSound", Asset<AudioClip>("Audio/Mower/FullTank"), "fuelLow", Asset<AudioClip>("Audio/Mower/FuelLow"));
            GameObject model = Obj("Body", mower.transform);
            Obj("Model", model.transform).AddComponent<AnimLawnMover>();
            // Three effect children, each with a SpEffectGrassCut that points to an
            // EllipsoidParticleEmitter on that same child.
            foreach (string effect in new[] { "SpEffGrassCut", "SpEffGrassDriftwood", "SpEffSand" })
            {
                GameObject go = Obj(effect, mower.transform);
                Add<SpEffectGrassCut>(go, "spEffGrassCut", go.AddComponent<EllipsoidParticleEmitter>());
            }
            // GrassCutter rotates through the Body child, which holds the animated model.
            Add<GrassCutter>(mower, "bodyForRotate", model.transform);
            Add<GrassCutterAddiotionalSettings>(mower, "counter", Obj("Counter", mower.transform), "indicatorSuperHeros", new GameObject[0],
                "exampleShit", Droppings(), "exampleBombWithManualDetonate", DetonatorBomb());
            DroneGuns(mower);
            return mower;
        }

        private static GameObject ForceFieldPrefab()
        {
            GameObject go = Obj("ForceField");
            go.tag = GameElementsList.FORCE_FIELD_GRASS_CUTTER;
            SphereCollider field = go.AddComponent<SphereCollider>();
            field.isTrigger = true;
            // The explosion child is created with a false argument to Obj, and the trigger sphere
            // is passed in as filedCollider.
            Add<ForceField>(go, "bodyField", Obj("Body", go.transform), "explosion", Obj("Explosion", go.transform, false), "filedCollider", field);
            return go;
        }

        private static GameObject ForceFieldBluePrefab()
        {
            GameObject go = Obj("ForceFieldBlue");
            go.tag = GameElementsList.FORCE_FIELD_GRASS_CUTTER;
            SphereCollider field = go.AddComponent<SphereCollider>();
            field.isTrigger = true;
            GameObject body = Obj("Body", go.transform);
            MeshRenderer renderer = body.AddComponent<MeshRenderer>();
            renderer.material = new Material();
            Add<ForceFieldBlue>(go, "labelTime", Obj("Time", go.transform).AddComponent<TextMesh>(), "bodyField", body,
                "explosion", Obj("Explosion", go.transform, false), "filedCollider", field, "meshRender", renderer);
            return go;
        }

        private static GameObject ShockwavePrefab()
        {
            GameObject go = Obj("ShockwaveGrassCutter");
            go.tag = GameElementsList.EXPLOSION;
            go.AddComponent<BoxCollider>().isTrigger = true;
            Shockwave shockwave = go.AddComponent<Shockwave>();
            // ExplosionWave receives the Shockwave on the same object, which carries the EXPLOSION
            // tag and a trigger box.
            Add<ExplosionWave>(go, "shockwave", shockwave);
            return go;
        }

        private static GameObject BombWithTimerPrefab()
        {
            GameObject go = Obj("BombWithTimer");
            // The countdown clips are passed in order 1, 2, 3, and play through an AudioSource on
            // the bomb itself.
            Add<BombWithTimer>(go, "body", Obj("Body", go.transform), "explosion", Obj("Explosion", go.transform, false),
                "label", Obj("Counter", go.transform).AddComponent<TextMesh>(), "audioSource", go.AddComponent<AudioSource>(),
                "audioCounter", new[] { Asset<AudioClip>("Audio/Bomb/1"), Asset<AudioClip>("Audio/Bomb/2"), Asset<AudioClip>("Audio/Bomb/3") });
            return go;
        }
    }
}
