/*
 * Builds the level select and Christmas levels screens. Each screen starts from a canvas and the
 * shared coins and hit points status bar. Its tile components then receive their child objects
 * through Add and Set, passing field names paired with values. LevelTile and Stars are the shared
 * pieces. LevelTile makes a button carrying a tile component with lock, boss, number and best time
 * parts. Stars makes three star holders whose lit marks start inactive.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Build
    {
        /// <summary>Build index 2: the level select, with the secret packs' tiles.</summary>
        private static void SelectLevel()
        {
            Canvas canvas = Canvas("CanvasSelectLevel");
            Transform root = canvas.transform;
            StatusBar(root);
            GameObject pages = Obj("Pages", root);
            List<PageViewerItem> dots = new List<PageViewerItem>();
            // Ten page dots, each with a labelled selected state and an empty unselected state;
            // they go into the PageViewer's items array in order, so Page 1 is first.
            for (int i = 1; i <= 10; i++)
            {
                GameObject dot = Obj("PageDot" + i, pages.transform);
                dots.Add(Add<PageViewerItem>(dot, "selected", Label("PageDot" + i + "Selected", dot.transform, "Page " + i).gameObject, "unselected", Obj("Unselected", dot.transform)));
            }
            PageViewer viewer = Add<PageViewer>(pages, "items", dots.ToArray());
            GameObject tiles = Obj("Tiles", root);
            Button comics = Button("ComicsIntro", root);
            Add<ItemSelectCommics>(comics.gameObject, "IconFilm", Label("ComicsIntroFilm", comics.transform, "film").gameObject,
                "IconBlock", Label("ComicsIntroLocked", comics.transform, "locked").gameObject, "substrateUnlock", Obj("Open", comics.transform), "substrateLock", Obj("Closed", comics.transform));
            // The example tile is built with no parent and inactive, then handed to the screen as
            // exampleTile along with the page viewer and the single comics tile.
            LevelSelectScreen screen = Add<LevelSelectScreen>(tiles, "exampleTile", LevelTile<ItemSelectLevel>("LevelTile", null, false), "pageViewer", viewer,
                "commicsTiles", new[] { comics.GetComponent<ItemSelectCommics>() });
            Button master = Button("ButtonMasterPack", root, screen, "openMasterPack");
            Label("DynamicRecord", master.transform).gameObject.AddComponent<LabelDynamicRecord>();
            Button("ButtonNextPage", root, screen, "nextPage");
            Button("ButtonLastPage", root, screen, "lastPage");

            // The index of each pack in this array becomes its typeItem, so the order counts:
            // Terminator is 0, Paradise 1, Sweet 2. Each pack gets SuperPackData.NUM_LEVELS tiles
            // named by pack and number, such as Paradise3.
            string[] packs = { "Terminator", "Paradise", "Sweet" };
            for (int pack = 0; pack < packs.Length; pack++)
            {
                for (int level = 1; level <= Data.SuperPackData.NUM_LEVELS; level++)
                {
                    Button tile = Button(packs[pack] + level, root);
                    // Each tile has one locked label as its blocked GUI and an empty unblocked
                    // list; the level number is cast to byte, which holds values only up to 255.
                    Add<ItemSuperLevel>(tile.gameObject, "blockGUI", new[] { Label(packs[pack] + level + "Locked", tile.transform, "locked").gameObject },
                        "unblockGUI", new GameObject[0], "labelNumLevel", Label(packs[pack] + level + "Number", tile.transform),
                        "labelTime", Label(packs[pack] + level + "Time", tile.transform), "stars", Stars(packs[pack] + level, tile.transform),
                        "typeItem", pack, "numLevel", (byte)level);
                }
            }
            Button("ButtonHome", root).gameObject.AddComponent<ButtonHome>();
            Button("ButtonChristmasLevels", root).gameObject.AddComponent<ButtonChristmasLevels>();
        }

        /// <summary>Build index 15: the Christmas levels.</summary>
        private static void ChristmasLevels()
        {
            Canvas canvas = Canvas("CanvasChristmasLevels");
            Transform root = canvas.transform;
            StatusBar(root);
            // LevelTile builds each tile inactive; it is switched on only after its numLevel is
            // set, giving tiles numbered from 1 to LevelData.NUM_CHRISTMAS_LEVELS.
            for (int level = 1; level <= LevelData.NUM_CHRISTMAS_LEVELS; level++)
            {
                ItemChristmasLevel tile = LevelTile<ItemChristmasLevel>("ChristmasLevel" + level, root, false);
                Set(tile, "numLevel", (byte)level);
                tile.gameObject.SetActive(true);
            }
            Button("ButtonHome", root).gameObject.AddComponent<ButtonHome>();
        }

        /// <summary>The coins and HP, as the level screens show them.</summary>
        private static void StatusBar(Transform root)
        {
            // The coins label is created directly under root, beside the Coins object rather than
            // inside it.
            Add<BillingInfo>(Obj("Coins", root), "label", Label("CoinsCount", root));
            GameObject hp = Obj("HitPoints", root);
            Add<ItemHitPoints>(hp, "labelHitPoints", Label("HPCount", hp.transform), "labelRepairTime", Label("HPRepairTime", hp.transform),
                "buttonRepair", Button("ButtonRepairHP", hp.transform).gameObject);
            // The repair button is looked up again by name under HitPoints and wired to
            // ItemHitPoints.RepairHP, so its name must match the button created just above.
            hp.transform.Find("ButtonRepairHP").GetComponent<Button>().onClick.AddPersistentListener(hp.GetComponent<ItemHitPoints>(), "RepairHP");
        }

        /// <summary>
        /// Makes stars named from name plus Star1 to Star3, each with a '*' label that starts
        /// inactive and an Off object, returned in that order.
        /// </summary>
        private static Star[] Stars(string name, Transform parent)
        {
            List<Star> stars = new List<Star>();
            for (int i = 1; i <= 3; i++)
            {
                GameObject star = Obj(name + "Star" + i, parent);
                GameObject on = Label(name + "Star" + i + "On", star.transform, "*").gameObject;
                on.SetActive(false);
                stars.Add(Add<Star>(star, "enabledGO", on, "disabledGO", Obj("Off", star.transform)));
            }
            return stars.ToArray();
        }

        /// <summary>A level tile: lock and boss icons, stars, the number and the best time.</summary>
        private static T LevelTile<T>(string name, Transform parent, bool active) where T : ItemSelectLevel
        {
            Button button = Button(name, parent);
            // The active state is set before any component is added, so a tile built with active
            // false stays hidden until its caller turns it on.
            button.gameObject.SetActive(active);
            Transform t = button.transform;
            GameObject data = Obj("Data", t);
            T tile = button.gameObject.AddComponent<T>();
            tile.dataLevel = data;
            tile.icoBlock = Label("Locked", t, "locked").gameObject;
            tile.icoBoss = Label("Boss", t, "boss").gameObject;
            tile.substrateUnlock = Obj("Open", t);
            tile.substrateLock = Obj("Closed", t);
            // substrateBoss and starsDisable are filled by name through Set, while the other parts
            // are assigned directly; starsDisable gets an empty Image array.
            Set(tile, "substrateBoss", Obj("BossSubstrate", t), "starsDisable", new Image[0]);
            // With an empty name the stars are called Star1 to Star3 and sit under the Data child,
            // next to the number and time labels.
            tile.stars = Stars("", data.transform);
            tile.label = Label("Number", data.transform);
            tile.timeLabel = Label("BestTime", data.transform);
            return tile;
        }
    }
}
