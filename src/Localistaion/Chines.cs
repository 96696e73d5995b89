using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Localistaion
{
    /// <summary>
    /// This holds the Chinese interface text for the game as a fixed table of numbered phrases. The
    /// same number must point to the same meaning in every language table the game switches
    /// between, so a number's meaning cannot be changed here alone.
    /// </summary>
    public class Chines
    {
        private static readonly Dictionary<int, string> PHRASES = new Dictionary<int, string>
        {

        {0, "语言"}, // Language
        {1, "阴影开"}, // Shadows On (This is for an options of switching on/off shadows)
        {2, "阴影关"}, // Shadows Off (This is for an options of switching on/off shadows)
        {3, "难度"}, // Difficulty (Select the level of dificulty of the game from 'Easy' to 'Hard')
        {4, "推荐"}, // Recommended (This is a phrase as a player tip explaining what dificultly will be most comfortable to play)
        {5, "祖母"}, // Grandma (This is the name of a difficulty - easiest level)
        {6, "简单"}, // Easy (This is the name of a difficulty - 2nd level)
        {7, "正常"}, // Normal (This is the name of a difficulty - 3rd level)
        {8, "绝技"}, // Ludicrous (This is the name of a difficulty - hardest level)
        {9, "新技能"}, // New skills (This is the text above the heading of a new game focusing on new skills)
        {10, "如果你喜欢这款游戏，请评价游戏来帮助开发人员！谢谢！"}, // If you like this game, help developers by rating it! Thank you! (This is the text of internal game rating window)
        {11, "评价"}, // Rate (This is the name of a button asking the player to rate the game)
        {12, "转动！"}, // Spin! (This is the CTA for spinning a wheel)
        {13, "奖励转盘"}, // Bonus wheel (This is the heading for the 'Spin the wheel' mechanism)
        {14, "打开随机皮肤！"}, // Open a Random Skin! (This is the CTA for free spin for skin)
        {15, "能力"}, // Power Ups (This is the heading of the 'superpowers' panel)
        {16, "普通"}, // Regular (This is a rarity level of an object)
        {17, "出色"}, // Remarkable (This is a rarity level of an object)
        {18, "史诗"}, // Epic (This is a rarity level of an object)
        {19, "怪物只生活在被感染的草坪上。你需要把草清光来消灭它们。"}, // Monsters live only on infected lawns. You need to clean all grass to get rid of them. (This is the hint during the game)
        {20, "提高排名"}, // Improve your rank (This is the headline of a shop window)
        {21, "距离下一排名还有{0}颗星星"}, // {0} stars left to next rank. {0} represents a number and will start as '100' at the start. The last ran will be 'Supreme' with 'stars left ' = 0.
        {22, "新手"}, // Noob (This is a rank name)
        {23, "园艺师"}, // Gardener (This is a rank name)
        {24, "执着"}, // Persistent (This is a rank name)
        {25, "勤奋"}, // Diligent (This is a rank name)
        {26, "老练的园艺师"}, // Experienced gardener (This is a rank name)
        {27, "杰出"}, // Outstanding (This is a rank name)
        {28, "勤劳"}, // Hardworking (This is a rank name)
        {29, "超级园艺师"}, // Super gardener (This is a rank name)
        {30, "冠军"}, // Champion (This is a rank name)
        {31, "领主"}, // Master (This is a rank name)
        {32, "精华"}, // Essence (This is a rank name)
        {33, "大师"}, // Chief (This is a rank name)
        {34, "职业"}, // Pro (This is a rank name)
        {35, "精英"}, // Elite (This is a rank name)
        {36, "全能"}, // Universe (This is a rank name)
        {37, "神"}, // Supreme (This is the last rank name)
        {38, "额外能量可以让你在游戏场地中待更长时间"}, // Extra energy will let you spend more time on the games field (This is the description of a power-up 'Extra Energy')
        {39, "这个力场可以保护你免遭外部威胁，持续10秒。"}, // This field protects you from external threats for 10 seconds. (This is the description of a power-up 'Force Field')
        {40, "冲击波将消灭大范围内的所有怪物和被毁的物品。"}, // The shockwave will destroy all monsters and broken items in a large area. (This is the description of a power-up 'Shower Wave')
        {41, "割草机拥有一些独特的功能"}, // Cutters have housekeeping instruments. (This text is above the details about all cutters' abilities)
        {42, "不消耗能量摆脱泥巴。"}, // Get rid of dirt without expending energy. (This is the description of an item 'Slush cleaner')
        {43, "加速"}, // Speed (This is the name of the 'Boost' power-up)
        {44, "无敌（15秒）"}, // Invulnerability (15 sec) (This is the name of the 'Forcefield' power-up)
        {45, "空袭"}, // Airstrike (This is the name of the '90 degress strike' power-up)
        {46, "闪电"}, // Lightning (This is the name of the 'shower wave' power-up)
        {47, "陨石"}, // Meteorite (This is the name of the 'shower wave' power-up #2)
        {48, "雷管炸药"}, // Blasting caps (This is the name of the 'shower wave' power-up #3)
        {49, "排泄物对怪物来说很危险"}, // Pieces feces are dangerous for monsters (This is the phrase above the 'Poop' power-up tip window)
        {50, "制导导弹"}, // Guided missile (This is the name of the 'seeker' power-up)
        {51, "电场"}, // Electric field (This is the name of the 'seeker' power-up #2)
        {52, "减速"}, // Slowdown (This is the name of the 'seeker' power-up #3)
        {53, "全怪物冲击波"}, // Shockwave all monsters (This is the name of the 'shockwave' power-up)
        {54, "定时炸弹"}, // Time bomb (This is the name of the 'shockwave' power-up #2)
        {55, "导弹"}, // Missiles (This is the name of the 'shockwave' power-up #3)
        {56, "超级包"}, // Super pack (This is a name of basic upgrades pack)
        {57, "动物"}, // Animal (This is a type of a monster the player can battle)
        {58, "高级动物"}, // Advanced animal (This is a type of a monster the player can battle)
        {59, "毁灭者"}, // Destroyer (This is a type of a monster the player can battle)
        {60, "轰炸机"}, // Bomber (This is a type of a monster the player can battle)
        {61, "高效包"}, // Efficiency pack (This is a name of big advantages upgrades pack)
        {62, "基本技能"}, // Basic skills (This is the heading of the panel with power-ups available from the start)
        {63, "空中攻击"}, // Airstrike (This is the name of the basic skill '90 degrees')
        {64, "解锁{0}割草机"}, // Unlock {0} cutter. {0} represents the name of the cutter.
        {65, "恢复购买"}, // Restore purchases (This is the button of restoring earlier valid purchases)

        {66, "白色"}, // White (This is a name for a colour of a cutter)
        {67, "黑色"}, // Black (This is a name for a colour of a cutter)
        {68, "浅橙色"}, // Apricot (This is a name for a colour of a cutter)
        {69, "绿色"}, // Green (This is a name for a colour of a cutter)
        {70, "蓝色"}, // Blue (This is a name for a colour of a cutter)
        {71, "橙色"}, // Orange (This is a name for a colour of a cutter)

        {72, "白色蓝条纹"}, // White with blue stripes (This is the name of a symmetric colour cutter pattern)
        {73, "白色绿条纹"}, // White with green stripes (This is the name of a symmetric colour cutter pattern)
        {74, "白色粉条纹"}, // White with pink stripes (This is the name of a symmetric colour cutter pattern)
        {75, "黑色蓝条纹"}, // Black with blue stripes (This is the name of a symmetric colour cutter pattern)
        {76, "黑色绿条纹"}, // Black with green stripes (This is the name of a symmetric colour cutter pattern)
        {77, "黑色橙条纹"}, // Black with orange stripes (This is the name of a symmetric colour cutter pattern)

        {78, "蓝与白"}, // Blue and white (This is the name of a cutter body colour/pattern)
        {79, "红与白"}, // Red and white (This is the name of a cutter body colour/pattern)
        {80, "绿与白"}, // Green and white (This is the name of a cutter body colour/pattern)
        {81, "蓝与黑"}, // Blue and black (This is the name of a cutter body colour/pattern)
        {82, "红与黑"}, // Red and black (This is the name of a cutter body colour/pattern)
        {83, "绿与黑"}, // Green and black (This is the name of a cutter body colour/pattern)

        {84, "红心"}, // Hearts (This is the name of a speckled cutter body colour/pattern)
        {85, "皇冠"}, // Crowns (This is the name of a speckled cutter body colour/pattern)
        {86, "西瓜"}, // Watermelon (This is the name of a speckled cutter body colour/pattern)
        {87, "摇杆"}, // Joysticks (This is the name of a speckled cutter body colour/pattern)
        {88, "骷髅"}, // Skulls (This is the name of a speckled cutter body colour/pattern)
        {89, "阴阳"}, // Yin-yang (This is the name of a speckled cutter body colour/pattern)
        {90, "吐舌头"}, // Tongue out (This is the name of a cartoon cutter body colour/pattern)
        {91, "笑脸"}, // Smiley (This is the name of a cartoon cutter body colour/pattern)
        {92, "开心"}, // Happy (This is the name of a cartoon cutter body colour/pattern)
        {93, "大笑"}, // Laughing (This is the name of a cartoon cutter body colour/pattern)
        {94, "冷酷"}, // Cool (This is the name of a cartoon cutter body colour/pattern)
        {95, "星星眼"}, // Starry-eyed (This is the name of a cartoon cutter body colour/pattern)
        {96, "美味"}, // Appetizing (This is the name of a cartoon cutter body colour/pattern)
        {97, "惊喜"}, // Shock (This is the name of a cartoon cutter body colour/pattern)
        {98, "欢乐"}, // Joy (This is the name of a cartoon cutter body colour/pattern)
        {99, "神奇"}, // Magical (This is the name of a cartoon cutter body colour/pattern)
        {100, "迷惑"}, // Puzzled (This is the name of a cartoon cutter body colour/pattern)
        {101, "反胃"}, // Sick green (This is the name of a cartoon cutter body colour/pattern)

        {102, "迷彩"}, // Camo (This is the name of a camouflage cutter body colour/pattern)
        {103, "丛林迷彩"}, // Camo jungle (This is the name of a camouflage cutter body colour/pattern)
        {104, "灰色迷彩"}, // Camo gray (This is the name of a camouflage cutter body colour/pattern)
        {105, "沙地迷彩"}, // Camo sandy (This is the name of a camouflage cutter body colour/pattern)
        {106, "粉色迷彩"}, // Camo pink (This is the name of a camouflage cutter body colour/pattern)
        {107, "蓝色迷彩"}, // Camo blue (This is the name of a camouflage cutter body colour/pattern)

        {108, "利爪"}, // Claws (This is the name of an animal cutter body colour/pattern)
        {109, "火焰"}, // Flames (This is the name of an animal cutter body colour/pattern)
        {110, "闪电"}, // Light (This is the name of an animal cutter body colour/pattern)
        {111, "棋盘"}, // Chessboard (This is the name of a shape cutter body colour/pattern)
        {112, "超级割草机"}, // Super cutter (This is the name of an animal cutter body colour/pattern)

        {113, "黑蝇"}, // Blackfly (This is the name of a cutter body colour/pattern)
        {114, "白星"}, // White star (This is the name of a cutter body colour/pattern)
        {115, "红脑袋"}, // Red head (This is the name of a cutter body colour/pattern)
        {116, "猪鼻子"}, // Pig nose (This is the name of a cutter body colour/pattern)
        {117, "疤脸"}, // Scar face (This is the name of a cutter body colour/pattern)
        {118, "一字眉"}, // Unibrow (This is the name of a cutter body colour/pattern)
        {119, "大骷髅"}, // Big skull (This is the name of a cutter body colour/pattern)
        {120, "绿色星球"}, // Green planet (This is the name of a cutter body colour/pattern)
        {121, "高压电"}, // High voltage (This is the name of a cutter body colour/pattern)

        {122, "公牛"}, // Ox (This is the name of an animal-related cutter body colour/pattern)
        {123, "白公牛"}, // White ox (This is the name of an animal-related cutter body colour/pattern)
        {124, "奶牛"}, // Cow (This is the name of an animal-related cutter body colour/pattern)
        {125, "黑白花奶牛"}, // Black and white cow (This is the name of an animal-related cutter body colour/pattern)
        {126, "绵羊"}, // Sheep (This is the name of an animal-related cutter body colour/pattern)
        {127, "黑绵羊"}, // Black sheep (This is the name of an animal-related cutter body colour/pattern)
        {128, "运动绵羊"}, // Sporty sheep (This is the name of an animal-related cutter body colour/pattern)
        {129, "山羊"}, // Goat (This is the name of an animal-related cutter body colour/pattern)
        {130, "黄金山羊"}, // Gold goat (This is the name of an animal-related cutter body colour/pattern)
        {131, "白金山羊"}, // Platinum goat (This is the name of an animal-related cutter body colour/pattern)
        {132, "马"}, // Horse (This is the name of an animal-related cutter body colour/pattern)
        {133, "白马"}, // White horse (This is the name of an animal-related cutter body colour/pattern)
        {134, "蓝马"}, // Blue horse (This is the name of an animal-related cutter body colour/pattern)
        {135, "兔子"}, // Rabbit (This is the name of an animal-related cutter body colour/pattern)
        {136, "灰兔"}, // Gray rabbit (This is the name of an animal-related cutter body colour/pattern)
        {137, "粉兔"}, // Pink rabbit (This is the name of an animal-related cutter body colour/pattern)
        {138, "紫兔"}, // Violet rabbit (This is the name of an animal-related cutter body colour/pattern)
        {139, "白马"}, // White horse (This is the name of an animal-related cutter body colour/pattern)
        {140, "鹿"}, // Deer (This is the name of an animal-related cutter body colour/pattern)
        {141, "棕鹿"}, // Brown deer (This is the name of an animal-related cutter body colour/pattern)
        {142, "粉鹿"}, // Pink deer (This is the name of an animal-related cutter body colour/pattern)
        {143, "大象"}, // Elephant (This is the name of an animal-related cutter body colour/pattern)
        {144, "考拉"}, // Koala (This is the name of an animal-related cutter body colour/pattern)
        {145, "骆马"}, // Llama (This is the name of an animal-related cutter body colour/pattern)
        {146, "棕色骆马"}, // Brown llama (This is the name of an animal-related cutter body colour/pattern)
        {147, "白色骆马"}, // White llama (This is the name of an animal-related cutter body colour/pattern)
        {148, "蜗牛"}, // Snail (This is the name of an animal-related cutter body colour/pattern)
        {149, "乌龟"}, // Turtle (This is the name of an animal-related cutter body colour/pattern)
        {150, "独角兽"}, // Unicorn (This is the name of an animal-related cutter body colour/pattern)
        {151, "粉色独角兽"}, // Pink unicorn (This is the name of an animal-related cutter body colour/pattern)
        {152, "蓝色独角兽"}, // Blue unicorn (This is the name of an animal-related cutter body colour/pattern)

        {153, "激活"}, // Activate (CTA for activating a power-up or a skill)
        {154, "已激活"}, // Activated (This is the indication that a skill or a power-up is active)
        {155, "额外能量"}, // Extra Energy (This is the name of the 'Energy Plus' power-up)
        {156, "力场"}, // Force Field (This is the name of the 'Shield' power-up)
        {157, "冲击波"}, // Shower Wave (This is the name of the 'shockwave' power-up)

        {158, "齿轮不足，但你可以前往商店购买！"}, // Not enough cogs but you can go to the shop and buy some! (Phrase/dialogue during the game appearing if no of cogs in one's bank is insufficient to buy an item at the shop)
        {159, "修理"}, // Repair (Button title to repair a cutter)
        {160, "割草机正在修理。你现在可以购买机修工修理割草机。"}, // Cutter is being repaired. You can now buy a repairman (This is the information trying to help a player to decide whether they want to buy a 'repair man' to instantly repair their cutter)
        {161, "记录"}, // Record (This is a type of a high score)

        {162, "你们好，同胞们！你们好，同事们！你们好，记者们！"}, // Hello people! Hello to colleagues! Hello to the press! (This is the phrase of the president when seeing the hero on stage)
        {163, "我们当然很乐意欢迎我们的大救星！你好，英雄！"}, // Of course we're glad to welcome our saviour! Hello, hero! (This is the phrase of the president when seeing the hero on stage)
        {164, "可以亲自将这个奖励授予对我们的国家安全做出如此巨大贡献的人，我感到非常荣幸。这个人敢于直面危险，而且孤身一人便干掉了 XTRACT 草坪！"}, // It is a great honour to personally present this award to the one who did so much for our national security. He faced the danger and single-handedly took down the XTRACT lawn! (This is the phrase of the president when seeing the hero on stage)
        {165, "这个人成功地保护了我们免于步步紧逼的威胁。保护我们免于不可预料的草地变异的恶果。"}, // He protected us from the approaching threat, from the consequences of the unpredictable grass mutation. (This is the phrase of the president when seeing the hero on stage)
        {166, "女士们先生们，根据总统阁下的命令，对于他的英雄事迹以及对我们的保护，我在此将英雄称号与国家服务勋章授予全世界最强的园艺师！"}, // Ladies and gentlemen! By order of the president, for his heroic deeds and for protecting us, I award the hero title and the national service medal to the greatest gardener in the world! (This is the phrase of the president when seeing the hero on stage)
        {167, "我奶奶都能比你强"}, // Even my grandma could do better than you
        {168, "干得好！"}, // Job well done. (Reward page the hero, the teaser message stating the hero's achievements)
        {169, "好高的分数！"}, // What a high score! (Reward page the hero, the teaser message stating the hero's achievements)
        {170, "你真厉害！"}, // You're really good! (Reward page the hero, the teaser message stating the hero's achievements)
        {171, "哇哇哇！"}, // Wow wow wow! (Reward page the hero, the teaser message stating the hero's achievements)
        {172, "喔，你来真的吗？"}, // Oh, are you serious? (Reward page the hero, the teaser message stating the hero's achievements)
        {173, "你是改造人吗？！"}, // Are you a cyborg?! (Reward page the hero, the teaser message stating the hero's achievements)
        {174, "你是怎么做到的？"}, // How did you do it? (Reward page the hero, the teaser message stating the hero's achievements)
        {175, "你真的是人类吗？"}, // Are you really human? (Reward page the hero, the teaser message stating the hero's achievements)
        {176, "不可能！不可置信！"}, // Impossible! Unbelievable! (Reward page the hero, the teaser message stating the hero's achievements)
        {177, "能量耗尽"}, // Out of energy (This is a notification that the player has spent all their energy)
        {178, "要为割草机充能吗？"}, // Would you like to charge the lawnmower? (This is a question if the player would like to save a progress of their current level and charge one's cutter)
        {179, "新电池类型"}, // New battery type (This is the heading for a feature with new batteries the player unlocked)
        {180, "已解锁"}, // Unlocked (This is an indication of a new object being unlocked)
        {181, "新纪录"}, // New Record (This is an indication that the player has just achieved a new high score)
        {182, "已通关"}, // Complete (This is an indication that the player has completed a level)
        {183, "第{0}关"}, // Level {0} (This is an indication of a level, where {0} is the level number)
        {184, "祝你好运"}, // Good luck (This is a wish to the player about to enter a new level)
        {185, "回见"}, // See you (This is a small talk with the player going into the main menu from a level)
        {186, "暂停"}, // Pause (This is a notification that current gameplay is paused)
        {187, "如果你离开游戏场地，怪物将破坏割草机"}, // Monsters destroy the cutter if you leave the game field (This is a warning the game's field cannot be left during a battle)
        {188, "购买"}, // Purchase (This is a CTA header for the shop window to purchase in-game currency)
        {189, "试用期结束了"}, // Trial is over (This is the teaser message in the end of a trial period to get the full game version)
        {190, "尝试"}, // Try (This is a CTA to start a trial of the game)
        {191, "限时免费"}  // Free for limited time (This is an information how long the trial version of the game is valid)

        ,{192,"控制"},//Controls
        {193,"经典"},//Classic
        {194,"原版"},//Original
        {195,"你好，朋友"},//Hello Buddy

        {200, "要解锁大师包，你需要先完成剧情模式中的16个关卡！"}, // To unlock the 'Master pack' you must finish the 16 stages of the story mode! (This is the indication a player has not unlocked a feature yet providing an information how to unlock it)
        {201, "要通过关卡，你需要找到地块中的暗门！"}, // To complete this level you must find the secret door in the field. (This is the indication a player should be looking for a secret of the level)
        {202, "我们新种的草已经生根了！我们只要再找一袋好肥料就好！"}, // Our newly planted grass has taken root! All we need nowis a good batch of fertilizer! (This is a phrase of a penguin guiding the player during a tutorial)
        {203, "我们在找合适肥料的期间，需要清理下这个院子。别忘了你的电池可能会耗尽！"}, // While we look for the right fertilizer, we need to clean up this yard. Don't forget that your battery can run out! (This is a phrase of a penguin guiding the player during a tutorial)
        {204, "还有一个我们施过肥的院子！各种各样的岩石和障碍物会减少电池的电量。尝试避开它们！"}, // There's another yard we've fertilised! Rocks and various obstacles drain the battery. Try to avoid them! (This is a phrase of a penguin guiding the player during a tutorial)
        {205, "我们要去实验室看一下。你干得很不错！我们会清除出现问题的地区！"}, // We're going to check the lab. Good job! We'll clean up the problem areas! (This is a phrase of a penguin guiding the player during a tutorial)
        {206, "让箱子沉到水中，用水清理地块"}, // Sink the box in the water and clean the field with water (This is a game instruction in General)
        {207, "避免让箱子掉到泥巴里"}, // Keep the box out of the mud (This is a game instruction in General)
        {208, "箱子可以抵销激光"}, // The box counters the laser (This is a game instruction in General)
        {209, "将箱子放到方格上，让篱笆处于未激活状态"}, // Place a box on the square to deactivate the fence (This is a game instruction in General)
        {210, "驾驶通过方格，让激光停止10秒"}, // Drive over the square to stop the laser for 10 seconds (This is a game instruction in General)
        {211, "留心加农炮的炮火"}, // Beware of cannon fire (This is a game instruction in General)

        {212, "大型 Mongras。当它抬起双臂时，将召唤仙人掌与其他植物的巨大荆棘前来相助。千万不要碰到它！"}, // Big Mongras. When it raises its arms, it summons huge thorns of cacti and other plants to help. Never touch it! (This is information about a monster the player will meet for the first time when entering the level)
        {213, "快点，怪物们马上就要变异了……它们现在更快更灵敏了。我们把它们叫做 Fagras。"}, // Hurry, the monsters are about to mutate... They are faster and more agile now. We call them Fagras. (This is information about a monster the player will meet for the first time when entering the level)
        {214, "黄金 Fagras 比普通的速度更快。它移动的时候，会在后方留下一条荆棘小道。"}, // Golden Fagras are faster than regular ones. When it moves, it leaves a trail of thorns behind. (This is information about a monster the player will meet for the first time when entering the level)
        {215, "Flobeat 会跳到同一位置，生成一道冲击波"}, // The Flobeat jumps on the same spot and releases a shockwave. (This is information about a monster the player will meet for the first time when entering the level)
        {216, "大型 Flobeat 生成的冲击波更大，但蓄力需要更长时间，所以请明智使用！"}, // The big Flobeat creates an even bigger shockwave, but it takes longer to charge, so use it wisely! (This is information about a monster the player will meet for the first time when entering the level)
        {217, "Moness 极度危险，它会立即向前方出现的人喷洒酸液"}, // Moness are extremely dangerous. They immediately spray acid at anyone in front of them. (This is information about a monster the player will meet for the first time when entering the level)
        {218, "在 Moness 前面放置箱子来抵挡它的酸液攻击"}, // Place a box in front of the Moness to block its acid. (This is information about a monster the player will meet for the first time when entering the level)
        {219, "大型黄金 Moness 更加危险。它会同时向多个方向发射冲击波"}, // Big gold Moness are even more dangerous. They release shockwaves in multiple directions at once. (This is information about a monster the player will meet for the first time when entering the level)
        {220, "仔细观察喷射的轨迹，在不受伤的情况下把所有的草割掉"}, // Carefully watch the spray paths and cut all the grass without getting hurt. (This is a feature educational information for the gameplay level)

        {222, "疯狂的 Mongras 功能完全失常，它们会在草坪上到处跑乱，毫无规律可言"}, // These crazed Mongras have gone mad. They are running all over the field, with no pattern. (This is information about a monster the player will meet for the first time when entering the level)
        {223, "黄金疯狂 Mongras 会四处奔跑跳跃，并向两侧发射冲击波 "}, // Golden Mad Mongras bounces around and shoots shockwave fires on the sides. (This is information about a monster the player will meet for the first time when entering the level)
        {224, "我们相信你能成功！再等一会…… "}, // We trust you'll do well! Wait a second…
              
        {226,"有奖励可以领取！"}, // Rewards are available to collect! (This is a phrase on a window to get a gift)
        {227,"朋友，一些免费赠品刚刚抵达。请领取你的奖励！"},  // Mate, some free presents just arrived. Collect your rewards! (This is a phrase on a window to get a gift)
        {228,"箱子"}, // Box (This is an item in the game)
        {229,"割草机已修理完毕！"}, // Cutters are fixed! (This is a notification the repair is complete)
        {230,"好耶！机修工修好了所有的割草机！"}, // Yay! The mechanic's fixed all cutters! (This is a notification the repair is complete)
        {231,"草坪变异正在传播！"}, // The lawn mutation is spreading! (This is a season event description within the game)
        {232,"我们需要你！只有你才能干掉草坪变异怪物"}, // We need you! Only you can destroy the lawn mutation monsters (This is a season event description within the game)
        {233,"通知开"}, // Notifications On (This is an option to turn on/off in-game notifications)
        {234,"通知关"}, // Notifications Off (This is an option to turn on/off in-game notifications)
        {235,"特惠"}, // Special offer (A heading of a Christmas package)
        {236,"齿轮"}, // Gear (This is an in-game currency)
        {237,"同捆包"}, // Bundle (A type of a package that contains multiple items)
        {238,"该同捆包已在车库出现"}, // This special package has arrived at your garage (Offer presented on a package discount offering window on the main menu)
        {239,"枫叶"}, // Maple (This is part of the name of an item in the game - "Maple syrup")
        {240,"发射冰球"}, // Shoot iceball (This is an action to be performed by a player - "Shoot an iceball")
        {241,"限时优惠"}, // Limited-time offer (This is a type of offer to the player)
        {242,"要求"}, // Requirement (A phrase on a teaser window of a package offering new items to the player)
        {243,"再次旋转!"}, // Spin again! (This is a call for action on a bonus spin window without saying the items to be offered during the spin)
        {244,"不用了，谢谢"}, // No, thank you (Options in a string for players to accept/decline an offer)
        {245,"后来"}, // Later (Options in a string for players to accept/decline an offer)
        {246,"CHRISTMAS"}, // Christmas (This is a name for a new time frame of the game "Christmas New Year festival" based on a current time)
        {247,"烟花"}, // Fireworks (With regards to "fireworks displays" - This is a name fo a new time frame of the game "Christmas New Year festival")
        {248,"截止日期是 07.01.2019"}, // The deadline is 07.01.2019 (This is the stating the time display of the new time frame of the game "Christmas New Year festival" will expire)
        {249,"XMAS"}, // XMAS (This is a short name of a new time frame of the game "Christmas New Year festival")
        {250,"新水平"}, // New Levels (The heading of a tip window in the shop informing new levels appearance)
        {251,"不久"}, // Soon (This is a phrase on a teaser window of a new build of the game informing new levels have been added)
        {252,"放弃"}, // Give up (The heading of a window during the gameplay with options to decide whether to quit the game during the current gameplay level)
        {253,"你想退出游戏吗？"}, // Do you want to quit the game? (This is a question to decide whether to quit the game during the current gameplay level)
        {254,"是"}, // Yes (A response to a question to decide whether to quit the game during the current gameplay level)
        {255,"没有"}, // No (A response to a question to decide whether to quit the game during the current gameplay level)

        {1001,"惊走飞鸟|惊走鸟儿 50 次"},//Scare birds
        {1002,"惊走猫咪|惊走猫咪 15 次"},//Scare cats
        {1003,"惊走狗狗|惊走狗狗 20 次"},//Scare dogs
        {1004,"千尺草坪|割掉 1000 方格的草"},//Thousand feet of lawn
        {1006,"纪录保持者|打破时间记录 50 次"},//Record holder
        {1008,"总统先生|与国家总统交谈"},//Mr. President
        {1010,"英雄勋章|完成剧情战役"},//Hero medal
        {1011,"鹰眼|找到所有的暗门"},//Eagle eye
        {1012,"秘密特工|完成所有秘密关卡"},//Secret agent
        {1013,"摇杆|在大师包模式中获得 300 分"},//Joystick
        {1014,"白色摇杆|在大师包模式中获得 500 分"},//White joystick
        {1015,"黄金摇杆|在大师包模式中获得 1000 分"},//Golden joystick
        {1016,"毁灭者|消灭 25 个怪物"},//Destroyer
        {1017,"时间领主|使用减速"},//Time lord
        {1018,"我讨厌怪物|炸飞所有怪物"},//I hate monsters
        {1019,"潜水运动员|在水里浸泡 20 次"},//Diver
        {1020,"猪|洗泥巴浴 20 次"},//Pig
        {1021,"越野车手|驾车穿过沙地 10 次"},//Off-roader
        {1022,"跳伞运动员|从悬崖上跳下来"},//Skydiver
        {1023,"未来|第一次打开来自未来的秘密关卡"},//Future
        {1024,"糖果大陆|第一次前往糖果大陆"},//Candy land
        {1025,"天堂之门|第一次前往天堂岛"},//Heaven's gate
        {1027,"急需能量|使用额外能量 25 次"},//Energy needed
        {1028,"神风特工队|列队攻击怪物 25 次"},//Kamikaze
        {1031,"我有坦克|我不在乎路障，想去哪就去哪。摧毁 100 个路障"},//I have a tank
        {1032,"神级玩家|抵达最高排名"},//God-tier player
        {1033,"小水滴|让第一个箱子沉到水中"},//Little droplet
        {1034,"快钱|完成第一个关卡"},//Quick money
        {1036,"恶劣天气|在雨中把自己淋湿"},//Bad weather
        {1038,"多杀|在 1 秒内消灭多个怪物"},//Multi kill
        {1039,"老怪 Mongras|完成老怪关卡"},//Old Mongras
        {1040,"老怪 Fagras|完成老怪关卡"},//Old Fagras
        {1041,"老怪 Flobeat|完成老怪关卡"},//Old Flobeat
        {1042,"老怪 Moness|完成老怪关卡"},//Old Moness
        {1043,"老怪疯狂 Mongras|完成老怪关卡"},//Old mad Mongras
        {1045,"最高生命值|解锁最高生命值关卡"},//Max health
        {1046,"全部能量|解锁最高能量关卡"},//Full energy
        {1047,"礼物|收取第一份礼物"},//Gift
        {1048,"四轴飞行器|消灭四周飞行器"},//Quadcopter
        {1049,"机器人|消灭机器人"},//Robot

        };

        /// <summary>
        /// Each call returns the whole Chinese table. A caller looks up the on-screen text by its
        /// number and, for entries above 1000, splits the value at the '|'. Nothing here checks
        /// that a number exists, so how a missing key is handled depends on whether the caller uses
        /// the indexer or TryGetValue.
        /// </summary>
        public static Dictionary<int, string> GetPhrases()
        {
            // This hands out the live table itself, not a copy. The readonly modifier only stops
            // the field from being pointed at another dictionary; it does not stop callers from
            // calling Add, Remove or the indexer setter on the result. Any such change is seen by
            // every later caller for the rest of the run, because all of them receive this same
            // instance.
            return PHRASES;
        }
    }

}
