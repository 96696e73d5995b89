using GameElements;
using Powerups;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Build
    {
        /// <summary>The normal level whose lawn has a stone in the middle of its first row, in place of grass.</summary>
        public const int StoneLevel = 3;

        /// <summary>The normal level whose lawn has a box to push into mud on its first row; losing one box fails it.</summary>
        public const int BoxLevel = 5;

        /// <summary>The normal level with water: on the first row a box is pushed into it and fills it; the second row's drowns the mower.</summary>
        public const int WaterLevel = 10;

        /// <summary>The normal level with a monster standing in the middle of its first row.</summary>
        public const int RivalLevel = 11;

        /// <summary>The normal level with a bird sitting on the grass of its first row.</summary>
        public const int BirdLevel = 12;

        /// <summary>The normal level whose first row holds sand, driftwood, grass and mud, in that order.</summary>
        public const int TerrainLevel = 13;

        /// <summary>The normal level whose first row holds a spray, then a portal that leads to the second row's fourth cell.</summary>
        public const int PortalLevel = 15;

        /// <summary>The first boss level, with a big monster standing in the middle of its first row.</summary>
        public const int BossLevel = 25;

        /// <summary>Places what a normal level's lawn has on this cell; true where it takes the grass's place.</summary>
        private static bool PlaceElement(GameObject level, int number, int x, int z)
        {
            if (number == StoneLevel && x == 3 && z == 0)
            {
                Element<Stone>(level, "Stone", GameElementsList.STONE, x, z, true);
                return true;
            }
            if ((number == BoxLevel || number == WaterLevel) && x == 2 && z == 0)
            {
                BoxAt(level, x, z);
                return true;
            }
            if (number == TerrainLevel && z == 0 && x != 3 && x < 5)
            {
                if (x == 1) Element<Sand>(level, "Sand", GameElementsList.SAND, x, z, true);
                else if (x == 2) Element<Driftwood>(level, "Driftwood", GameElementsList.DRIFTWOOD, x, z, true);
                else Element<Mud>(level, "Mud", GameElementsList.MUD, x, z, true);
                return true;
            }
            if (number == BoxLevel && x == 4 && z == 0)
            {
                Element<Mud>(level, "Mud", GameElementsList.MUD, x, z, true);
                return true;
            }
            if (number == WaterLevel && x == 3 && z == 0)
            {
                Cell(level, "FreeCell", x, z).AddComponent<FreeCell>();
                return true;
            }
            if (number == WaterLevel && ((x == 4 && z == 0) || (x == 3 && z == 1)))
            {
                Set(Element<Water>(level, "Water_" + x + "_" + z, GameElementsList.WATER, x, z, true), "failBox", z == 1);
                return true;
            }
            if (number == RivalLevel && x == 3 && z == 0)
            {
                RivalAt(level, "GrassMonster", x, z);
                return true;
            }
            if (number == PortalLevel && x == 1 && z == 0)
            {
                Spray spray = Element<Spray>(level, "Spray", GameElementsList.SPRAY, x, z, true);
                Set(spray, "spray", Obj("SprayWater", spray.transform), "fountain", Obj("Fountain", spray.transform, false));
                return true;
            }
            if (number == PortalLevel && x == 2 && z == 0)
            {
                GameObject portal = Cell(level, "Portal", x, z);
                portal.AddComponent<BoxCollider>().size = new Vector3(0.2f, 1f, 0.2f);
                portal.GetComponent<BoxCollider>().isTrigger = true;
                Add<Portal>(portal, "exitPortal", Cell(level, "PortalExit", 4, 1).transform);
                return true;
            }
            if (number == BossLevel && x == 3 && z == 0)
            {
                Set(RivalAt(level, "GrassMonsterBig", x, z), "numHealth", (sbyte)20);
                return true;
            }
            if (number == BirdLevel && x == 2 && z == 0)
            {
                GameObject bird = Cell(level, "Bird", x, z);
                bird.AddComponent<SphereCollider>().isTrigger = true;
                Add<Bird>(bird, "animator", bird.AddComponent<Animator>());
            }
            return false;
        }

        private static Rival RivalAt(GameObject level, string name, int x, int z)
        {
            GameObject rival = Cell(level, name, x, z);
            rival.tag = GameElementsList.RIVAL;
            rival.AddComponent<Rigidbody>().isKinematic = true;
            rival.AddComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.8f);
            Obj("Body", rival.transform).AddComponent<AnimalAnimator>();
            return rival.AddComponent<Rival>();
        }

        /// <summary>A missile of the mowers whose ability fires them, straight or homing; it bursts on what it meets.</summary>
        private static GameObject Missile<T>(string name) where T : Component
        {
            GameObject go = Obj(name);
            Rigidbody body = go.AddComponent<Rigidbody>();
            body.useGravity = false;
            BoxCollider collider = go.AddComponent<BoxCollider>();
            collider.isTrigger = true;
            collider.size = new Vector3(0.3f, 0.3f, 0.3f);
            Add<T>(go, "rBody", body, "particlesTrail", go.AddComponent<ParticleSystem>(), "rocketBody", Obj("Rocket", go.transform),
                "shockwave", Blast("MissileShockwave", go.transform, 0.9f));
            return go;
        }

        /// <summary>An explosion, hidden until it goes off: a Shockwave with one wave part whose box is size cells wide.</summary>
        private static Shockwave Blast(string name, Transform parent, float size)
        {
            GameObject wave = Obj(name, parent, false);
            GameObject part = Obj(name + "Part", wave.transform);
            BoxCollider box = part.AddComponent<BoxCollider>();
            box.isTrigger = true;
            box.size = new Vector3(size, size, size);
            Add<ExplosionWavePart>(part, "childs", new ExplosionWavePart[0], "boxCollider", box);
            return wave.AddComponent<Shockwave>();
        }

        /// <summary>An animal's droppings, which burst when something hits them.</summary>
        private static ShitAnimal Droppings()
        {
            GameObject go = Obj("ShitAnimal");
            go.AddComponent<BoxCollider>().isTrigger = true;
            AudioSource sound = go.AddComponent<AudioSource>();
            sound.clip = Asset<AudioClip>("Audio/Animals/Fart");
            return Add<ShitAnimal>(go, "shitBody", Obj("Body", go.transform), "audioSource", sound, "shockwave", Blast("ShitBlast", go.transform, 2.9f));
        }

        /// <summary>The bomb that the next press of the ability sets off.</summary>
        private static BombWithManualDetonate DetonatorBomb()
        {
            GameObject go = Obj("BombWithManualDetonate");
            return Add<BombWithManualDetonate>(go, "body", Obj("Body", go.transform), "explosion", Blast("BombBlast", go.transform, 2.9f).gameObject);
        }

        /// <summary>
        /// The freeze-time ability's slow motion with its countdown on the HUD, and the air attacks:
        /// hidden strikes that the controller copies across the field.
        /// </summary>
        private static void AbilityControllers(Transform hud, TimeController time)
        {
            GameObject countdown = Obj("FreezeTime", hud, false);
            Add<FreezeTimeController>(Obj("FreezeTimeController"), "freezeTimeGUI", new[] { Add<FreezeTimeGUI>(countdown, "labelProgress", Label("FreezeTimeCount", countdown.transform)) },
                "timeController", time, "audioSlowMoEnable", Asset<AudioClip>("Audio/SlowMo/Enable"), "audioSlowMoDisable", Asset<AudioClip>("Audio/SlowMo/Disable"));
            Transform air = Obj("AirAttackController").transform;
            Add<AirAttackController>(air.gameObject, "rocketsAirAttack", Strike<RocketAirAttack>("Rocket", air), "lightningBlueAirAttack", Strike<LightningAirAttack>("LightningBlue", air),
                "lightningRedAirAttack", Strike<LightningAirAttack>("LightningRed", air), "meteor", Strike<RocketAirAttack>("Meteor", air), "audioSource", air.gameObject.AddComponent<AudioSource>(),
                "audioLighting", Asset<AudioClip>("Audio/AirAttack/Lighting"), "audioAirSupport", Asset<AudioClip>("Audio/AirAttack/AirSupport"));
        }

        /// <summary>A strike from the air that bursts when its fall, the animation, ends; a lightning strike has its bolt.</summary>
        private static T Strike<T>(string name, Transform parent) where T : Component
        {
            GameObject go = Obj(name, parent, false);
            Engine.AddAnimationEvent(go.AddComponent<Animator>(), null, 0.5f, "ActivateExplosion");
            T strike = Add<T>(go, "shockwave", Blast(name + "Blast", go.transform, 2.9f));
            if (strike is LightningAirAttack)
            {
                Set(strike, "lightning", Obj("Bolt", go.transform, false).AddComponent<DigitalRuby.ThunderAndLightning.LightningBoltPrefabScriptBase>(),
                    "startPoint", Obj("Start", go.transform).transform, "endPoint", Obj("End", go.transform).transform);
            }
            return strike;
        }

        /// <summary>The countdown shown where a monster died, until it comes back.</summary>
        private static GameObject RespawnTimerPrefab()
        {
            GameObject go = Obj("RespawnTimer");
            RespawnTimer timer = Add<RespawnTimer>(go, "label", Obj("RespawnTime", go.transform).AddComponent<TextMesh>());
            foreach (string body in new[] { "bodyNormal", "bodyBig", "bodyBrown", "bodyWhite", "bodyRed", "bodyGray" })
            {
                Set(timer, body, Obj(body, go.transform));
            }
            return go;
        }

        /// <summary>The endless level's monsters: walkers that search their way to the mower, as many as its number asks.</summary>
        private static void EndlessRivals(GameObject level)
        {
            int[,] cells = { { 0, 0 }, { 29, 10 }, { 0, 10 }, { 29, 0 }, { 0, 5 }, { 29, 5 } };
            Rival[] rivals = new Rival[cells.GetLength(0)];
            for (int i = 0; i < rivals.Length; i++)
            {
                rivals[i] = RivalAt(level, "GrassMonster" + i, cells[i, 0], cells[i, 1]);
                rivals[i].isStaticObj = false;
                Add<RivalWalking>(rivals[i].gameObject, "pointsWalk", new Transform[0], "voice", new AudioClip[0]);
            }
            Add<DynamicRivalsController>(level, "rivals", rivals);
        }

        /// <summary>The drone's guns, one for each gun container, put away until one is picked up.</summary>
        private static void DroneGuns(GameObject mower)
        {
            GameObject drone = Obj("Drone", mower.transform);
            BullletDroneGun shot = Bullet<BullletDroneGun>("BulletDroneGun");
            BulletPowerballDroneGun powerball = Bullet<BulletPowerballDroneGun>("BulletPowerball");
            Set(powerball, "bulletExample", shot);
            IGun[] guns =
            {
                Add<GunTrippleShot>(Obj("GunNormal", drone.transform, false), "exampleBullet", shot, "numBullets", (byte)1),
                Add<GunTrippleShot>(Obj("GunThreeShots", drone.transform, false), "exampleBullet", shot),
                Add<GunTrippleShotDifVectors>(Obj("GunThreeDifVectors", drone.transform, false), "exampleBullet", shot),
                Add<GunPowerball>(Obj("GunPowerball", drone.transform, false), "exampleBullet", powerball, "numBullets", (byte)1),
                Add<GunForceFiled>(Obj("GunForceField", drone.transform, false), "exampleBullet", Bullet<BulletDroneForceWave>("BulletForceWave")),
            };
            Add<GunSwitcher>(drone, "guns", guns);
        }

        /// <summary>The container of a gun, a prefab that PowerupManager places on the lawn.</summary>
        private static PowerupContainer Container(Powerup.TypePowerup type)
        {
            string path = "GameElements/Powerups/Container" + type;
            Engine.RegisterPrefab(path, () =>
            {
                GameObject go = Obj("Container" + type);
                go.tag = GameElementsList.POWERUP;
                go.AddComponent<BoxCollider>().isTrigger = true;
                Add<PowerupContainer>(go, "labelTime", Obj("ContainerTime", go.transform).AddComponent<TextMesh>(), "spEffectShow", Obj("Show", go.transform),
                    "typePowerup", type, "audioSource", go.AddComponent<AudioSource>(), "labelNew", Label("ContainerNew", go.transform, "NEW").gameObject, "animator", go.AddComponent<Animator>());
                return go;
            });
            return Asset<PowerupContainer>(path);
        }

        private static T Bullet<T>(string name) where T : BullletDroneGun
        {
            GameObject go = Obj(name);
            go.tag = GameElementsList.BULLET_DRONE_GUN;
            Rigidbody body = go.AddComponent<Rigidbody>();
            body.useGravity = false;
            BoxCollider collider = go.AddComponent<BoxCollider>();
            collider.isTrigger = true;
            collider.size = new Vector3(0.3f, 0.3f, 0.3f);
            return Add<T>(go, "body", Obj("Body", go.transform), "explosion", Obj("Explosion", go.transform, false), "rBody", body,
                "boxCollider", collider, "audioSource", go.AddComponent<AudioSource>());
        }

        /// <summary>The mower's ability button and the bomb button, on the HUD.</summary>
        private static void AbilityButtons(Transform hud)
        {
            Button ability = Button("ButtonAdditionalOpportunity", hud);
            Add<ButtonAdditionalOpportunity>(ability.gameObject, "label", Label("AdditionalOpportunityCount", ability.transform), "animator", ability.gameObject.AddComponent<Animator>(),
                "preloader", Obj("AdditionalOpportunityPreloader", ability.transform), "icon", Obj("AdditionalOpportunityIcon", ability.transform).AddComponent<Image>());

            GameObject bomb = Obj("Bomb", hud);
            BombController controller = bomb.AddComponent<BombController>();
            ButtonActivateBomb buttons = bomb.AddComponent<ButtonActivateBomb>();
            Button on = Button("ButtonBomb", bomb.transform, buttons, "EnableBombMode");
            Button off = Button("ButtonBombOff", bomb.transform, buttons, "DisableBombMode");
            off.gameObject.SetActive(false);
            Set(buttons, "buttonEnable", on.gameObject, "buttonDisable", off.gameObject, "bombController", controller);
        }

        /// <summary>
        /// The boosters: tiles that buy or switch one on before the run, shown with the start label,
        /// and the buttons that use one during the run.
        /// </summary>
        private static void Boosters(Transform startLabel, Transform root)
        {
            foreach (PowerupsData.TypePowerup type in System.Enum.GetValues(typeof(PowerupsData.TypePowerup)))
            {
                Button tile = Button("Booster" + type, startLabel);
                GameObject price = Obj("Price", tile.transform);
                ItemPowerupActivate item = Add<ItemPowerupActivate>(tile.gameObject, "typePowerup", type, "icon", Obj("Icon", tile.transform).AddComponent<RectTransform>(),
                    "labelCount", Label("Booster" + type + "Count", tile.transform), "substrateBlock", Obj("Block", tile.transform), "substrateActivate", Obj("Active", tile.transform),
                    "priceObject", price, "labelActivate", Label("Booster" + type + "State", tile.transform), "labelPrice", Label("Booster" + type + "Price", price.transform));
                tile.onClick.AddPersistentListener(item, "SelectAction");
                if (type == PowerupsData.TypePowerup.Battery) continue;
                Button use = Button("Button" + type, root);
                Add<ButtonAdditionalPowerup>(use.gameObject, "typePowerup", type);
            }
        }

        /// <summary>The endless level's count of cut grass and its record, on the HUD.</summary>
        private static void DynamicInfo(Transform hud)
        {
            GameObject info = Obj("GrassDynamicInfo", hud);
            Add<GrassDynamicInfo>(info, "label", Add<Label>(info, "textUI", Label("DynamicGrass", info.transform)), "labelRecord", Label("DynamicRecordHUD", info.transform));
        }

        /// <summary>The endless level's result, on a screen that ends the run.</summary>
        private static GameObject DynamicalScore(string name, Transform parent)
        {
            GameObject go = Obj(name, parent);
            Add<InfoDynamicalScore>(go, "label", Label(name + "Label", go.transform));
            return go;
        }
    }
}
