/*
 * Defines one class of string constants that name audio entries, split by begin and end comment
 * markers into blocks, with each value spelled exactly like its identifier. Nothing here reads or
 * changes the constants. As compile-time constants, any code that uses AudioName.X gets the
 * literal text copied in when that code is built. There is no shared state and no call order to
 * keep. The rules that matter are about spelling: identifier and literal must match, case counts,
 * and numbered families each use their own suffix style.
 */
namespace ETHotfix
{
    /// <summary>
    /// Every member is a public const string, and const members are static in C#, so callers read
    /// them as AudioName.bg_music_main without creating an instance. C# copies a const value into
    /// each assembly that uses it at compile time. Editing a literal here therefore has no effect
    /// on an assembly built against the old text until that assembly is rebuilt. Being constants,
    /// these names can also appear in switch case labels and attribute arguments, where a static
    /// readonly field would be rejected.
    /// </summary>
    public class AudioName
    {
        /// <summary>
        /// The entries before the first begin marker belong to no labelled block. The upper-case
        /// PAMAN is part of the text. C# string equality is ordinal and case-sensitive, so
        /// "sound_PAMAN_Fail" and a lowercase spelling of it are two different keys. A lowercase
        /// paman entry does appear in a later block.
        /// </summary>
        public const string bg_PAMAN_ScrollJackPot = "bg_PAMAN_ScrollJackPot";
        public const string bg_PAMAN_TAKE = "bg_PAMAN_TAKE";
        /// <summary>
        /// Every value shown repeats its own identifier character for character. C# rejects two
        /// members with the same name in one class, so this pattern also means no two constants can
        /// hold the same string. A new entry keeps that guarantee only if its literal is copied
        /// from its own identifier, not from a neighbour. A rename tool changes the identifier but
        /// not the quoted text, so both must be edited together.
        /// </summary>
        public const string sound_PAMAN_CardType_Score = "sound_PAMAN_CardType_Score";
        public const string sound_PAMAN_Fail = "sound_PAMAN_Fail";
        /// <summary>
        /// sound_PAMAN_Fanpai has only a plain form and an _4 form; there is no _1, _2 or _3. Text
        /// built from the plain name plus "_" and a digit matches an entry only when the digit is
        /// 4.
        /// </summary>
        public const string sound_PAMAN_Fanpai = "sound_PAMAN_Fanpai";
        public const string sound_PAMAN_Fanpai_4 = "sound_PAMAN_Fanpai_4";
        public const string sound_PAMAN_Gourd = "sound_PAMAN_Gourd";
        public const string sound_PAMAN_JackpotEnd = "sound_PAMAN_JackpotEnd";
        public const string sound_PAMAN_scoreButton = "sound_PAMAN_scoreButton";
        public const string sound_PAMAN_SiMei = "sound_PAMAN_SiMei";
        /// <summary>
        /// bg_music_main is the leading text of bg_music_main_room and bg_music_main_vip. A
        /// StartsWith test on "bg_music_main" matches all three, while an equality test matches
        /// only this one.
        /// </summary>
        public const string bg_music_christmas = "bg_music_christmas";
        public const string bg_music_main = "bg_music_main";
        public const string bg_music_main_room = "bg_music_main_room";
        public const string bg_music_main_vip = "bg_music_main_vip";
        /// <summary>
        /// sound_add_score, sound_addScore_pause, and the later sound_hw_addScore_pause,
        /// sound_lw_addScore_pause and sound_addScore_contine are all separate strings. Word order,
        /// separators and capitals differ between them, so each must be referenced through its own
        /// constant rather than rebuilt from a shared stem.
        /// </summary>
        public const string sound_add_score = "sound_add_score";
        public const string sound_addScore_pause = "sound_addScore_pause";
        public const string sound_boom_coin = "sound_boom_coin";
        public const string sound_coinfly = "sound_coinfly";
        public const string sound_common_boxOpen = "sound_common_boxOpen";
        public const string sound_common_boxUI = "sound_common_boxUI";
        public const string sound_common_chip_middle = "sound_common_chip_middle";
        /// <summary>
        /// sound_common_clock here and sound_clock in a later block are different keys. Likewise
        /// sound_common_zhuanpan, sound_common_stop_zhuanpan and the plain sound_zhuanpan at the
        /// end of this unlabelled run are three separate strings.
        /// </summary>
        public const string sound_common_clock = "sound_common_clock";
        public const string sound_common_jackPort_bigwin = "sound_common_jackPort_bigwin";
        public const string sound_common_otherWin = "sound_common_otherWin";
        public const string sound_common_stop_zhuanpan = "sound_common_stop_zhuanpan";
        /// <summary>
        /// The time family has a bare form plus suffixes _1 to _5 joined with an underscore. For
        /// example, joining "sound_common_time_" with 3 gives "sound_common_time_3", which exists.
        /// Joining it with 0 or 6 gives text that no constant here holds. The bare form is reached
        /// only with no suffix at all.
        /// </summary>
        public const string sound_common_time = "sound_common_time";
        public const string sound_common_time_1 = "sound_common_time_1";
        public const string sound_common_time_2 = "sound_common_time_2";
        public const string sound_common_time_3 = "sound_common_time_3";
        public const string sound_common_time_4 = "sound_common_time_4";
        public const string sound_common_time_5 = "sound_common_time_5";
        public const string sound_common_zhuanpan = "sound_common_zhuanpan";
        public const string sound_Congratulations_get = "sound_Congratulations_get";
        public const string sound_gold_get = "sound_gold_get";
        /// <summary>
        /// This run of seven does not share one stem: the identifiers use goldDragin, goldDragon,
        /// goldDrgon and goldGragon as they stand. A case-sensitive search for "goldDragon" finds
        /// four of the seven. Searches, and any code that builds these names, must use the exact
        /// identifiers.
        /// </summary>
        public const string sound_goldDragin_end = "sound_goldDragin_end";
        public const string sound_goldDragon_jackPot = "sound_goldDragon_jackPot";
        public const string sound_goldDragon_jump = "sound_goldDragon_jump";
        public const string sound_goldDragon_loop = "sound_goldDragon_loop";
        public const string sound_goldDragon_Start = "sound_goldDragon_Start";
        public const string sound_goldDrgon_award = "sound_goldDrgon_award";
        public const string sound_goldGragon_Over = "sound_goldGragon_Over";
        public const string sound_jiang_li = "sound_jiang_li";
        public const string sound_no_money = "sound_no_money";
        public const string sound_ScrollGold = "sound_ScrollGold";
        public const string sound_uibutton_click = "sound_uibutton_click";
        public const string sound_whale_count_a = "sound_whale_count_a";
        /// <summary>
        /// The two bird entries differ only by the final digit, 1 or 2. Drawing one of them at
        /// random needs an index range of exactly 1 to 2; 0 or 3 gives a string absent from this
        /// class.
        /// </summary>
        public const string sound_bird_comming_random_1 = "sound_bird_comming_random_1";
        public const string sound_bird_comming_random_2 = "sound_bird_comming_random_2";
        public const string sound_boss_coming = "sound_boss_coming";
        public const string sound_coin_boom = "sound_coin_boom";
        public const string sound_create_coin = "sound_create_coin";
        public const string sound_die_commom = "sound_die_commom";
        /// <summary>
        /// Fish numbers 13 through 20 each have a _random_1 and a _random_2 entry. The digit groups
        /// between "fish" and "_random" are literal text, so fish13 is reached only through the
        /// full "fish13_35_36" sequence, and fish14 only through "fish14_37".
        /// </summary>
        public const string sound_die_fish13_35_36_random_1 = "sound_die_fish13_35_36_random_1";
        public const string sound_die_fish13_35_36_random_2 = "sound_die_fish13_35_36_random_2";
        public const string sound_die_fish14_37_random_1 = "sound_die_fish14_37_random_1";
        public const string sound_die_fish14_37_random_2 = "sound_die_fish14_37_random_2";
        public const string sound_die_fish15_38_random_1 = "sound_die_fish15_38_random_1";
        public const string sound_die_fish15_38_random_2 = "sound_die_fish15_38_random_2";
        public const string sound_die_fish16_39_random_1 = "sound_die_fish16_39_random_1";
        public const string sound_die_fish16_39_random_2 = "sound_die_fish16_39_random_2";
        public const string sound_die_fish17_40_random_1 = "sound_die_fish17_40_random_1";
        public const string sound_die_fish17_40_random_2 = "sound_die_fish17_40_random_2";
        public const string sound_die_fish18_41_random_1 = "sound_die_fish18_41_random_1";
        public const string sound_die_fish18_41_random_2 = "sound_die_fish18_41_random_2";
        public const string sound_die_fish19_random_1 = "sound_die_fish19_random_1";
        public const string sound_die_fish19_random_2 = "sound_die_fish19_random_2";
        public const string sound_die_fish20_random_1 = "sound_die_fish20_random_1";
        public const string sound_die_fish20_random_2 = "sound_die_fish20_random_2";
        /// <summary>
        /// Fish 21, 23 and 24 each have a single entry with no random suffix, and no entry in this
        /// class carries fish22. Appending "_random_1" to any of these three produces a string that
        /// matches nothing here.
        /// </summary>
        public const string sound_die_fish21 = "sound_die_fish21";
        public const string sound_die_fish23 = "sound_die_fish23";
        public const string sound_die_fish24 = "sound_die_fish24";
        public const string sound_die_king = "sound_die_king";
        public const string sound_die_sysx = "sound_die_sysx";
        public const string sound_egg_hit = "sound_egg_hit";
        public const string sound_egg_open = "sound_egg_open";
        public const string sound_egg_select = "sound_egg_select";
        public const string sound_goldFlyOver = "sound_goldFlyOver";
        public const string sound_goods_drop = "sound_goods_drop";
        /// <summary>
        /// The scratch family has two numbered entries, gua_1 and gua_2, beside three named stages,
        /// ready, settle and win. Only the gua pair takes a numeric suffix.
        /// </summary>
        public const string sound_guaguaka_gua_1 = "sound_guaguaka_gua_1";
        public const string sound_guaguaka_gua_2 = "sound_guaguaka_gua_2";
        public const string sound_guaguaka_ready = "sound_guaguaka_ready";
        public const string sound_guaguaka_settle = "sound_guaguaka_settle";
        public const string sound_guaguaka_win = "sound_guaguaka_win";
        public const string sound_huoniaogong = "sound_huoniaogong";
        public const string sound_jinbizhu = "sound_jinbizhu";
        public const string sound_king_continue = "sound_king_continue";
        public const string sound_king_intake = "sound_king_intake";
        public const string sound_lucky_bird = "sound_lucky_bird";
        public const string sound_lw_jb_shou = "sound_lw_jb_shou";
        /// <summary>
        /// sound_pao_fire exists bare and with _1 and _2, so three distinct keys share this stem.
        /// Code that picks among them by appending a digit cannot reach the bare one that way.
        /// </summary>
        public const string sound_pao_fire = "sound_pao_fire";
        public const string sound_pao_fire_1 = "sound_pao_fire_1";
        public const string sound_pao_fire_2 = "sound_pao_fire_2";
        public const string sound_pao_hit = "sound_pao_hit";
        public const string sound_pao_switch = "sound_pao_switch";
        public const string sound_small_game_ready = "sound_small_game_ready";
        /// <summary>
        /// sound_yumao_1_4 is one key whose text holds both digits; it is not a range of four
        /// entries. Appending 1 through 4 to "sound_yumao_" gives strings absent from this class.
        /// Appending 5 gives sound_yumao_5.
        /// </summary>
        public const string sound_yumao_1_4 = "sound_yumao_1_4";
        public const string sound_yumao_5 = "sound_yumao_5";
        public const string sound_yumao_drop = "sound_yumao_drop";
        public const string sound_zhuanpan = "sound_zhuanpan";


        // 捕鱼王--------------begin
        // 美人鱼（通用）
        public const string bg_beautypeople_fish = "bg_beautypeople_fish"; // UI配置表693的 背景音
        /// <summary>
        /// In this block the bg_ entries come first and the sound_ entries follow, each run in
        /// roughly alphabetical order by identifier. That order has no effect on any value, since
        /// const fields are looked up by name, not by position.
        /// </summary>
        public const string bg_bf_fight = "bg_bf_fight"; // UI配置表（美人鱼减速带 背景音B）fish_selection - Audio Source背景音
        public const string bg_bf_power_fight = "bg_bf_power_fight"; // UI配置表693的 美人鱼大招 背景音
        /// <summary>
        /// Four bg_birds_bg_music entries use suffixes 1 to 4 with no zero padding. An index drawn
        /// from 1 to 4 inclusive and appended after "bg_birds_bg_music_" covers all of them.
        /// </summary>
        public const string bg_birds_bg_music_1 = "bg_birds_bg_music_1"; // UI配置表（捕鱼王中加的C） 背景音-福鸟躁动1
        public const string bg_birds_bg_music_2 = "bg_birds_bg_music_2"; // UI配置表（捕鱼王中加的D） 背景音-福鸟躁动2
        public const string bg_birds_bg_music_3 = "bg_birds_bg_music_3"; // UI配置表（捕鱼王中加的E） 背景音-福鸟躁动3
        public const string bg_birds_bg_music_4 = "bg_birds_bg_music_4"; // UI配置表（捕鱼王中加的F） 背景音-福鸟躁动4
        public const string bg_changBg = "bg_changBg"; // UI配置表（龙卷风减速带 背景音A） 特殊事件背景音(龙卷风)drill_success
        public const string bg_dragon_fish = "bg_dragon_fish"; // UI配置表693的 龙 背景音
        public const string bg_px_powerup = "bg_px_powerup"; // UI配置表（狂暴的减速带 背景音A） 特殊事件背景音(狂暴的减速带)powerup
        /// <summary>
        /// bg_st_com_01 carries a padded _01 suffix, but no _02 or later entry with this stem
        /// exists in the class. The "01" is simply part of the one key.
        /// </summary>
        public const string bg_st_com_01 = "bg_st_com_01"; // UI配置表693的 7摇滚 普通 背景音
        public const string bg_st_fight = "bg_st_fight"; // UI配置表（摇滚哥减速带 背景音A） 背景音-摇滚哥减速带fight
        public const string bg_st_power_fight = "bg_st_power_fight"; // UI配置表693的 摇滚哥大招 背景音
        public const string bg_st_power_fight_end = "bg_st_power_fight_end"; // UI配置表693的 摇滚哥大招结束 背景音
        public const string bg_vp_fight = "bg_vp_fight"; // UI配置表（财神减速带 背景音A） 背景音-财神减速带fight
        public const string bg_vp_power_fight = "bg_vp_power_fight"; // UI配置表693的 财神大招 背景音
        /// <summary>
        /// The bf entries in this block share the stem "sound_bf_". The mermaid death sound above
        /// uses a different stem, "sound_beautyfish_", so a prefix search on "sound_bf_" does not
        /// find it.
        /// </summary>
        public const string sound_beautyfish_die = "sound_beautyfish_die"; // UI配置表693的 音效-美人鱼死亡
        public const string sound_bf_Bash = "sound_bf_Bash"; // UI配置表（sunDouYu_Special_DieMsg - Audio Source(sunDouYu_Special_DieMsg)） 音效-美人鱼大招攻击声音
        public const string sound_bf_buffalo_thunder = "sound_bf_buffalo_thunder"; // UI配置表693的 音效-野牛冲出来
        public const string sound_bf_dead = "sound_bf_dead"; // UI配置表693的 音效-美人鱼被飞镖击中受到减速带被炸的声音
        public const string sound_bf_get_away = "sound_bf_get_away"; // UI配置表（美人鱼减速带 音效A） fish_selection - Audio Source(fish_selection_bfget away)音效-野牛出现提示
        public const string sound_bf_hit = "sound_bf_hit"; // UI配置表（美人鱼减速带 音效C）bl_in（美人鱼减速带 音效C）bl_in
        public const string sound_bf_madness = "sound_bf_madness"; // UI配置表（美人鱼减速带 音效A） fish_selection - Audio Source(fish_selection_bfmadness)音效-美人鱼大招video review
        public const string sound_bf_shake = "sound_bf_shake"; // UI配置表（美人鱼减速带 音效D）bl_at（美人鱼减速带 音效D）bl_at
        public const string sound_bf_steam = "sound_bf_steam"; // UI配置表（美人鱼减速带 音效B） fish_selection - Audio Source(fish_selection_bfsteam)音效-美人鱼到背后蒸汽
        public const string sound_bf_swim = "sound_bf_swim"; // UI配置表693的 音效-美人鱼游动
        /// <summary>
        /// sound_double_cannon_fire and sound_range_cannon_fire, and the pao_fire entries earlier,
        /// are unrelated keys despite the shared word "fire". Each cannon type needs its own
        /// constant.
        /// </summary>
        public const string sound_double_cannon_fire = "sound_double_cannon_fire"; // UI配置表693的 双轮盘炮开火音效
        /// <summary>
        /// The dragon stem is split across blocks: die, dieboom and hit sit here, while awake,
        /// awake_boom, chain, comming and fly_1 and fly_2 sit in a later block. The begin and end
        /// markers group entries for reading only and have no effect on any value.
        /// </summary>
        public const string sound_dragon_die = "sound_dragon_die"; // UI配置表693的 锁链龙死亡
        public const string sound_dragon_dieboom = "sound_dragon_dieboom"; // UI配置表（lockChain02 - Audio Source（DieMsg））锁链龙结束爆炸
        public const string sound_dragon_hit = "sound_dragon_hit"; // UI配置表693的 锁链龙受击
        /// <summary>
        /// A fourth goldenWealth entry, sound_goldenWealth_smile, sits in a later block. Entries
        /// sharing a stem are therefore not always kept together.
        /// </summary>
        public const string sound_goldenWealth_lvUp = "sound_goldenWealth_lvUp"; // UI配置表693的 咋的升级声音
        public const string sound_goldenWealth_showScore = "sound_goldenWealth_showScore"; // UI配置表693的 咋的出分数声音
        public const string sound_goldenWealth_swim = "sound_goldenWealth_swim"; // UI配置表693的 咋的游动声音
        public const string sound_hw_addScore_pause = "sound_hw_addScore_pause"; // UI配置表693的 遇到boss加分间隔的音效
        public const string sound_hw_bigfish_die = "sound_hw_bigfish_die"; // UI配置表（bossMusic - Audio Source(DieMsg1)）boss模式击杀boss后的提示音
        public const string sound_hw_bombcrab_fly = "sound_hw_bombcrab_fly"; // UI配置表（bombCrab - Audio Source(Sound3)）炸蟹起飞声音（发射和飞行连接起来）
        public const string sound_hw_bombcrab_power = "sound_hw_bombcrab_power"; // UI配置表（bombCrab - Audio Source(Sound2)）炸蟹攻击声
        public const string sound_hw_bombcrab_ready = "sound_hw_bombcrab_ready"; // UI配置表（bombCrab - Audio Source(Sound1)）炸蟹发射前的音效
        public const string sound_hw_boss_boom = "sound_hw_boss_boom"; // UI配置表693的 boss模式中，boss死亡时的爆炸音效
        public const string sound_hw_boss_powerup_win = "sound_hw_boss_powerup_win"; // UI配置表693的 梭鱼变异模式死亡后的拟态强化界面的音效 
        public const string sound_hw_boss_win_end = "sound_hw_boss_win_end"; // UI配置表693的 捕获大鱼奖励后，右上角关闭后的音效
        public const string sound_hw_boss_youwin = "sound_hw_boss_youwin"; // UI配置表693的 boss模式，提示You win时的音效
        public const string sound_hw_broach_boom = "sound_hw_broach_boom"; // UI配置表693的 梭鱼发射瞬间结束后引爆的音效
        public const string sound_hw_broach_crazy = "sound_hw_broach_crazy"; // UI配置表693的 梭鱼变成狂暴模式中的音效
        public const string sound_hw_broach_die = "sound_hw_broach_die"; // UI配置表693的 梭鱼受到伤害时的音效
        public const string sound_hw_broach_fire = "sound_hw_broach_fire"; // UI配置表693的 梭鱼发射瞬间的音效
        public const string sound_hw_broach_hit_fish = "sound_hw_broach_hit_fish"; // UI配置表693的 梭鱼击中鱼后的音效
        public const string sound_hw_broach_hit_screen = "sound_hw_broach_hit_screen"; // UI配置表693的 梭鱼击中屏幕时的音效
        /// <summary>
        /// These two hw entries have no trailing note. Their spellings, coin_in with an underscore
        /// and coinJump in camel case, are the only record of what text they hold.
        /// </summary>
        public const string sound_hw_coin_in = "sound_hw_coin_in";
        public const string sound_hw_coinJump = "sound_hw_coinJump";
        public const string sound_hw_continue_addScore = "sound_hw_continue_addScore"; // UI配置表693的 快捷加分按钮的音效
        public const string sound_hw_dianci_fire = "sound_hw_dianci_fire"; // UI配置表693的 电磁炮发射瞬间的音效
        public const string sound_hw_dianci_idle = "sound_hw_dianci_idle"; // UI配置表693的 电磁炮发射后的音效
        public const string sound_hw_hammer_boom = "sound_hw_hammer_boom"; // UI配置表（hammerKiller - Audio Source(Sound3)）电锤爆炸效果
        /// <summary>
        /// This declaration and several that follow are split over two source lines, with the
        /// literal and its note on the second. A text search for `sound_hw_hammer_power = "` on one
        /// line finds nothing, so search by the quoted value or the identifier alone.
        /// </summary>
        public const string sound_hw_hammer_power =
            "sound_hw_hammer_power"; // UI配置表（hammerKiller - Audio Source(Sound2)）电锤动画音效

        public const string sound_hw_hammer_readyhit =
            "sound_hw_hammer_readyhit"; // UI配置表（hammerKiller - Audio Source(Sound1)）电锤准备发射音效

        public const string sound_hw_hammer_big = "sound_hw_hammer_big"; // UI配置表（rocketFour - Audio Source(Sound2)）大电锤的playOneShot1（炸弹引爆）的音效
        public const string sound_hw_kill_changefish = "sound_hw_kill_changefish"; // UI配置表693的 捕获变异鱼后的音效
        public const string sound_hw_kill_windFish = "sound_hw_kill_windFish"; // UI配置表693的 捕获风车鱼后的音效
        public const string sound_hw_lightningdragon_boom = "sound_hw_lightningdragon_boom"; // UI配置表693的 沧龙技能结束播放的爆炸音效
        public const string sound_hw_lightningFish_attack = "sound_hw_lightningFish_attack"; // UI配置表693的 沧龙技能持续时的音效
        public const string sound_hw_lightningFish_ready = "sound_hw_lightningFish_ready"; // UI配置表693的 沧龙技能发射前的音效
        /// <summary>
        /// The two meirenyu swim entries differ only in the last digit. They are separate from
        /// sound_bf_swim earlier in the block, which uses another stem.
        /// </summary>
        public const string sound_hw_meirenyu_swim_1 = "sound_hw_meirenyu_swim_1"; // UI配置表693的 美人鱼游泳的声音（母主题被复用）
        public const string sound_hw_meirenyu_swim_2 = "sound_hw_meirenyu_swim_2"; // UI配置表693的 美人鱼游泳的声音（母主题被复用）
        public const string sound_hw_orb = "sound_hw_orb"; // UI配置表693的 右上角的光球出场的音效
        public const string sound_hw_small_boss_boom = "sound_hw_small_boss_boom"; // UI配置表693的 360boss模式 boss死亡的音效
        /// <summary>
        /// Seven numbered entries run from _1 to _7. For example, drawing an index from 1 to 7
        /// inclusive and appending it to "sound_hw_small_fish_die_" covers all of them. A
        /// zero-based draw of 0 to 6 would produce "_0", which is absent, and would never reach
        /// "_7".
        /// </summary>
        public const string sound_hw_small_fish_die_1 = "sound_hw_small_fish_die_1"; // UI配置表（小鱼死亡随机1 (UIEntrance - Audio Source（SmallDieMsg）,DieMsg0）捕鱼王-360死亡随机1
        public const string sound_hw_small_fish_die_2 = "sound_hw_small_fish_die_2"; // UI配置表693的 捕鱼王-360死亡随机2
        public const string sound_hw_small_fish_die_3 = "sound_hw_small_fish_die_3"; // UI配置表693的 捕鱼王-360死亡随机3
        public const string sound_hw_small_fish_die_4 = "sound_hw_small_fish_die_4"; // UI配置表693的 捕鱼王-360死亡随机4
        public const string sound_hw_small_fish_die_5 = "sound_hw_small_fish_die_5"; // UI配置表693的 捕鱼王-360死亡随机5
        public const string sound_hw_small_fish_die_6 = "sound_hw_small_fish_die_6"; // UI配置表693的 捕鱼王-360死亡随机6
        public const string sound_hw_small_fish_die_7 = "sound_hw_small_fish_die_7"; // UI配置表693的 捕鱼王-360死亡随机7
        public const string sound_hw_windFish_rotate = "sound_hw_windFish_rotate"; // UI配置表693的 风车鱼的鱼群出现时的音效
        /// <summary>
        /// Two three-member families share the zhuanpan stem: addscore_1 to _3 and win_1 to _3.
        /// Both use unpadded digits after an underscore, so the same index 1 to 3 can be appended
        /// to either stem.
        /// </summary>
        public const string sound_hw_zhuanpan_addscore_1 = "sound_hw_zhuanpan_addscore_1"; // UI配置表（sA_SpecialAdd1 - Audio Source（RandomAdd1））转盘waveLoop（转盘累计值区域待确定）添加赔率
        public const string sound_hw_zhuanpan_addscore_2 = "sound_hw_zhuanpan_addscore_2"; // UI配置表693的 转盘waveLoop（转盘累计值区域待确定）添加赔率
        public const string sound_hw_zhuanpan_addscore_3 = "sound_hw_zhuanpan_addscore_3"; // UI配置表693的 转盘waveLoop（转盘累计值区域待确定）添加赔率
        public const string sound_hw_zhuanpan_win_1 = "sound_hw_zhuanpan_win_1"; // UI配置表（waveMiddle - Audio Source(RateMiddle)）中等赔，两排
        public const string sound_hw_zhuanpan_win_2 = "sound_hw_zhuanpan_win_2"; // UI配置表（waveHigh - Audio Source(RateHigh)）大赔，三排音效
        public const string sound_hw_zhuanpan_win_3 = "sound_hw_zhuanpan_win_3"; // UI配置表（waveSmall - Audio Source(RateSmall)）1、小赔区域
        public const string sound_lightningdragon_dian = "sound_lightningdragon_dian"; // UI配置表693的 沧龙发射技能时的特效
        /// <summary>
        /// The two lightning cannon keys carry the same note, but their strings differ, one with
        /// "swtich_" in it. Each must be used through its own constant; the shared note does not
        /// make them interchangeable.
        /// </summary>
        public const string sound_lw_lightningCannon =
            "sound_lw_lightningCannon"; // UI配置表（lightningCannon - Audio Source(Sound1)） 雷电炮选中（换炮切换时）

        public const string sound_lw_swtich_lightningCannon =
            "sound_lw_swtich_lightningCannon"; // UI配置表（lightningCannon - Audio Source(Sound1)） 雷电炮选中（换炮切换时）

        /// <summary>
        /// The px entries that follow share "sound_px_", but the power ones add a second level,
        /// "sound_px_power_". One of them, sound_px_power_sound_px, repeats the prefix inside its
        /// own text.
        /// </summary>
        public const string sound_px_dead_feather =
            "sound_px_dead_feather"; // UI配置表（shouWang - Audio Source(DieMsgFeather)） 立志死亡时的音效

        public const string sound_px_dead_roar = "sound_px_dead_roar"; // UI配置表693的 兽王死亡时的音效
        public const string sound_px_power_boom = "sound_px_power_boom"; // UI配置表693的 狂暴兽王爆炸时的音效
        public const string sound_px_power_flame = "sound_px_power_flame"; // UI配置表693的 狂暴兽王放火时的音效
        public const string sound_px_power_num = "sound_px_power_num"; // UI配置表693的 狂暴兽王出现倍率时的音效
        public const string sound_px_power_sound_px = "sound_px_power_sound_px"; // UI配置表693的 狂暴兽王出现时的音效
        /// <summary>
        /// The wings pair uses _1 and _2 without padding. The rock group below pads its numbers, so
        /// the two styles cannot share one formatting routine.
        /// </summary>
        public const string sound_px_wings_1 = "sound_px_wings_1"; // UI配置表693的 超级立志扇翅膀的声音1（母主题被复用）
        public const string sound_px_wings_2 = "sound_px_wings_2"; // UI配置表693的 超级立志扇翅膀的声音2（母主题被复用）
        public const string sound_range_cannon_fire = "sound_range_cannon_fire"; // UI配置表693的 核爆炮开火音效
        public const string sound_st_appear = "sound_st_appear"; // UI配置表693的 摇滚哥出现时的音效
        public const string sound_st_dead = "sound_st_dead"; // UI配置表693的 摇滚哥死亡后的音效
        public const string sound_st_fire = "sound_st_fire"; // UI配置表693的 摇滚哥炸开时的音效
        public const string sound_st_guitar_fight = "sound_st_guitar_fight"; // UI配置表693的 摇滚哥大招出现时的音效
        public const string sound_st_miss = "sound_st_miss"; // UI配置表693的 摇滚哥大招没有打中时的音效
        public const string sound_st_power_guitar = "sound_st_power_guitar"; // UI配置表693的 摇滚哥大招

        /// <summary>
        /// The guitar family pads its index to two digits. For example, with n = 3, n.ToString()
        /// gives "3" and yields "sound_st_power_guitar_3", which does not exist, while
        /// n.ToString("D2") gives "03" and yields sound_st_power_guitar_03. The plain
        /// sound_st_power_guitar is a separate key with no suffix.
        /// </summary>
        public const string sound_st_power_guitar_01 =
            "sound_st_power_guitar_01"; // UI配置表693的 摇滚哥大招 sound_st_power_guitar_01

        public const string sound_st_power_guitar_02 =
            "sound_st_power_guitar_02"; // UI配置表693的 摇滚哥大招 sound_st_power_guitar_02

        public const string sound_st_power_guitar_03 =
            "sound_st_power_guitar_03"; // UI配置表693的 摇滚哥大招 sound_st_power_guitar_03

        public const string sound_st_power_guitar_04 =
            "sound_st_power_guitar_04"; // UI配置表693的 摇滚哥大招 sound_st_power_guitar_04

        public const string sound_st_power_guitar_05 =
            "sound_st_power_guitar_05"; // UI配置表693的 摇滚哥大招 sound_st_power_guitar_05

        public const string sound_st_power_rockon = "sound_st_power_rockon"; // UI配置表693的 摇滚哥大招 RockOn的居中音效

        public const string sound_st_power_show = "sound_st_power_show"; // UI配置表693的 摇滚哥大招 摇滚哥出现时的音效

        /// <summary>
        /// Two four-member voice families share the same padded suffixes 01 to 04: these under
        /// sound_st_power_voice_ and the ones below under sound_st_voice_. Only the "power_" infix
        /// separates them, so the stem, not the number, decides which set a name belongs to.
        /// </summary>
        public const string sound_st_power_voice_01 =
            "sound_st_power_voice_01"; // UI配置表693的 摇滚哥大招 sound_st_power_voice_01

        public const string sound_st_power_voice_02 =
            "sound_st_power_voice_02"; // UI配置表693的 摇滚哥大招 sound_st_power_voice_02

        public const string sound_st_power_voice_03 =
            "sound_st_power_voice_03"; // UI配置表693的 摇滚哥大招 sound_st_power_voice_03

        public const string sound_st_power_voice_04 =
            "sound_st_power_voice_04"; // UI配置表693的 摇滚哥大招 sound_st_power_voice_04

        /// <summary>
        /// sound_st_rock_skelet stands alone with no numbered siblings. The voice entries after it
        /// restart at 01 under a shorter stem.
        /// </summary>
        public const string sound_st_rock_skelet =
            "sound_st_rock_skelet"; // UI配置表（rockon - Audio Source(DieMsgSkelet)） rockon死亡时-与骨架死亡声音一致

        public const string sound_st_voice_01 = "sound_st_voice_01"; // UI配置表（rockon - Audio Source(DieMsgVoice1)）随机播放1
        public const string sound_st_voice_02 = "sound_st_voice_02"; // UI配置表（rockon - Audio Source(DieMsgVoice2)）随机播放2
        public const string sound_st_voice_03 = "sound_st_voice_03"; // UI配置表（rockon - Audio Source(DieMsgVoice3)）随机播放3
        public const string sound_st_voice_04 = "sound_st_voice_04"; // UI配置表（rockon - Audio Source(DieMsgVoice4)）随机播放4

        public const string sound_st_voice_keeprocking =
            "sound_st_voice_keeprocking"; // UI配置表693的 摇滚哥大招 录音 keeprocking

        public const string sound_st_you_rock = "sound_st_you_rock"; // 摇滚哥大招功能去掉此项了
        /// <summary>
        /// The vp entries mix padded numbering, power_stop_01 and _02 and voice_01 to _06, with
        /// unnumbered ones such as coffin, dead and lv_up. Only the padded families can be reached
        /// by formatting an index with "D2".
        /// </summary>
        public const string sound_vp_coffin = "sound_vp_coffin"; // UI配置表693的 财神大招 财神boss击杀后吸铁石哥冲出来开始吸分
        public const string sound_vp_dead = "sound_vp_dead"; // UI配置表693的 摇滚哥大招 财神死亡音效
        public const string sound_vp_lv_up = "sound_vp_lv_up"; // UI配置表693的 摇滚哥大招 财神升级音效
        public const string sound_vp_num_jump = "sound_vp_num_jump"; // UI配置表693的 财神（捕鱼王） 财神鱼大招 数字跳动声音
        public const string sound_vp_power_boost = "sound_vp_power_boost"; // UI配置表693的 摇滚哥大招 财神死亡后增益出现声音
        public const string sound_vp_power_num_stop = "sound_vp_power_num_stop"; // UI配置表693的 摇滚哥大招 财神大招数字停止音
        public const string sound_vp_power_start = "sound_vp_power_start"; // UI配置表693的 摇滚哥大招 财神大招开始音
        public const string sound_vp_power_stop_01 = "sound_vp_power_stop_01"; // UI配置表693的 摇滚哥大招 财神大招结束音
        public const string sound_vp_power_stop_02 = "sound_vp_power_stop_02"; // UI配置表693的 摇滚哥大招 财神大招结束音
        public const string sound_vp_revenge_box = "sound_vp_revenge_box"; // UI配置表693的 财神（捕鱼王） 财神鱼开宝箱声音
        public const string sound_vp_revenge_voice = "sound_vp_revenge_voice"; // UI配置表693的 财神（捕鱼王） 财神鱼大招 语音
        /// <summary>
        /// The vp voice family has six padded entries, 01 to 06. That is two more than the st voice
        /// families above, so an index range sized for one family does not fit the other.
        /// </summary>
        public const string sound_vp_voice_01 = "sound_vp_voice_01"; // UI配置表693的 摇滚哥大招 sound_vp_voice_01
        public const string sound_vp_voice_02 = "sound_vp_voice_02"; // UI配置表693的 摇滚哥大招 sound_vp_voice_02
        public const string sound_vp_voice_03 = "sound_vp_voice_03"; // UI配置表693的 摇滚哥大招 sound_vp_voice_03
        public const string sound_vp_voice_04 = "sound_vp_voice_04"; // UI配置表693的 摇滚哥大招 sound_vp_voice_04
        public const string sound_vp_voice_05 = "sound_vp_voice_05"; // UI配置表693的 摇滚哥大招 sound_vp_voice_05
        public const string sound_vp_voice_06 = "sound_vp_voice_06"; // UI配置表693的 摇滚哥大招 sound_vp_voice_06
        public const string sound_vp_winpoints_ratiobox = "sound_vp_winpoints_ratiobox"; // UI配置表693的 摇滚哥大招 ratiobox
        public const string sound_vp_winpoints_shut = "sound_vp_winpoints_shut"; // UI配置表693的 摇滚哥大招 财神大招 关闭

        // 捕鱼王--------------end


        // 捕鱼特殊场景--------------begin
        public const string bg_ghostShip_power = "bg_ghostShip_power"; // UI配置表（白骨船长减速带 背景音A） 背景音-白骨船长减速带
        public const string bg_ghostShip_power_end = "bg_ghostShip_power_end"; // UI配置表（白骨船长减速带-大招结束 背景音A） 背景音-白骨船长减速带大招结束
        /// <summary>
        /// bg_lionbrid and the sound_lionbrid_ entries share the stem "lionbrid", written as it
        /// stands. The bwl entries between them use a different stem, so a search for either stem
        /// alone finds only part of this block.
        /// </summary>
        public const string bg_lionbrid = "bg_lionbrid"; // UI配置表（bwlPower - Audio Source（bwlPower_music））背兽出现背景音乐
        public const string sound_bwl_bite = "sound_bwl_bite"; // UI配置表（saDouBi - Audio Source(bitePowerBwl)）背兽巨齿龙 幕牙啃食声
        public const string sound_bwl_boost = "sound_bwl_boost"; // UI配置表（bwlDie - Audio Source(boostBwl)）背兽巨齿龙增幅时的音效
        /// <summary>
        /// sound_bwl_diie holds its literal exactly as written, with the doubled i. Any comparison
        /// against a literal spelled differently will not match it.
        /// </summary>
        public const string sound_bwl_diie = "sound_bwl_diie"; // UI配置表（bwlPower0 - Audio Source(DieMsg)）背兽巨齿龙出现
        public const string sound_bwl_fly = "sound_bwl_fly"; // UI配置表（bwlPower - Audio Source(fisrtStep)）背兽巨齿龙飞天
        public const string sound_bwl_land = "sound_bwl_land"; // UI配置表（bwlPower - Audio Source(talkBwl)）背兽巨齿龙落地
        public const string sound_bwl_roar = "sound_bwl_roar"; // UI配置表（bwlPower - Audio Source(flapBwl)）背兽巨齿龙飞坐
        public const string sound_bwl_step = "sound_bwl_step"; // UI配置表（bwlPower - Audio Source(shapeBwl)）背兽巨齿龙出生
        public const string sound_ghostShip_bigShip = "sound_ghostShip_bigShip"; // UI配置表（白骨船长减速带 音效C）bl_in（白骨船长减速带 音效C）bl_in
        public const string sound_ghostShip_die = "sound_ghostShip_die"; // UI配置表（白骨船长减速带 音效A） ghostShip_finale - Audio Source(DieMsg)音效-白骨船长减速带大招油桶
        public const string sound_ghostShip_power_num = "sound_ghostShip_power_num"; // UI配置表（白骨船长减速带 音效A） ghostShip_powerup - Audio Source(powerup_num)音效-白骨船长减速带大招数字
        public const string sound_ghostShip_swim = "sound_ghostShip_swim"; // UI配置表（船长船桶减速带 音效B） ghostShip_powerup - Audio Source(ghostShip_swim)音效-白骨船长游动
        public const string sound_lionbrid_boom = "sound_lionbrid_boom"; // UI配置表（itemBwl - Audio Source（dieboomBwl）） 背兽出现时所有鱼死亡的爆炸效果
        public const string sound_lionbrid_die = "sound_lionbrid_die"; // UI配置表（bwlDie - Audio Source（DieMsg））大秀场背兽死亡音效
        public const string sound_lionbrid_wind =
            "sound_lionbrid_wind"; // UI配置表（bwlPowerSound009 - Audio Source（bwlPoser2_sound））背兽出现时的风声

        // 捕鱼特殊场景--------------end


        // 捕鱼乱炮--------------begin
        public const string bg_bossMusic = "bg_bossMusic";
        public const string bg_firelion_hit = "bg_firelion_hit"; // UI配置表693的 火狮子遭到击打时的警告音效 
        public const string bg_tortoise_hit = "bg_tortoise_hit"; // UI配置表693的 神龟遭到击打时的警报音效 
        /// <summary>
        /// The two xfl entries both start with "bg_xfl_" and differ only in the final word, awake
        /// or normal.
        /// </summary>
        public const string bg_xfl_awake = "bg_xfl_awake"; // 版本增加：觉醒徐福记小鱼游动和碰撞音效（增长音效）
        public const string bg_xfl_normal =
            "bg_xfl_normal"; // 版本增加：选取并捕获徐福记小鱼音效，存两个背景音乐文件（减 fish_selection - Audio Source(Audio Source5)、增长 lianai - Audio Source(Audio Source4)）

        public const string sound_addScore_contine = "sound_addScore_contine"; // UI配置表693的 升级界面点击加分时的声音
        /// <summary>
        /// The dragon entries in this block add to the dragon stem used in the earlier block.
        /// Because all constants share one class, none of these may reuse an identifier from there,
        /// such as sound_dragon_die.
        /// </summary>
        public const string sound_dragon_awake = "sound_dragon_awake"; // UI配置表693的 hadeBoss觉醒模式
        public const string sound_dragon_awake_boom = "sound_dragon_awake_boom"; // UI配置表693的 冥界boss觉醒死亡音效
        public const string sound_dragon_chain = "sound_dragon_chain"; // UI配置表693的 冥界souldBoss锁链音效
        public const string sound_dragon_comming = "sound_dragon_comming"; // UI配置表693的 冥界boss进场音效
        public const string sound_dragon_fly_1 = "sound_dragon_fly_1"; // UI配置表（shadesBoss - Audio Source(shadesBossflutter)）冥界boss飞行时的音效
        public const string sound_dragon_fly_2 = "sound_dragon_fly_2"; // UI配置表（shadesBoss - Audio Source(shadesBossflutter)）冥界boss飞行时的音效

        /// <summary>
        /// sound_fireLion_Die, sound_firelion_roar and bg_firelion_hit write the stem with
        /// different capitals, and sound_fireLionOrTortoise_drop uses camel case. A case-sensitive
        /// search for "firelion" finds two of these four, and "fireLion" finds the other two.
        /// </summary>
        public const string sound_fireLion_Die =
            "sound_fireLion_Die"; // UI配置表（collectNum_4s - Audio Source（FireLion））火狮子死亡音效

        public const string sound_firelion_roar =
            "sound_firelion_roar"; // UI配置表（collectNum_4s - Audio Source（firelion_roar））火狮子出场吼声

        public const string sound_fireLionOrTortoise_drop = "sound_fireLionOrTortoise_drop"; // UI配置表693的 火狮子或神龟死亡所有鱼掉落
        public const string sound_lw_addScore = "sound_lw_addScore"; // UI配置表（addScore - Audio Source）bonus玩法中的加分

        public const string sound_lw_addScore_pause =
            "sound_lw_addScore_pause"; // UI配置表（addScore_pause - Audio Source） bonus玩法中加分前的暂停的音效

        /// <summary>
        /// The tortoise hits run _1 to _5, unpadded. An index drawn from 1 to 5 inclusive covers
        /// them, and the unnumbered sound_tortoise_rotate is not part of that set.
        /// </summary>
        public const string sound_tortoise_hit_1 = "sound_tortoise_hit_1"; // UI配置表（tortoise - Audio Source（Tortoise_t））神龟受击音效1
        public const string sound_tortoise_hit_2 = "sound_tortoise_hit_2"; // UI配置表（tortoise - Audio Source（Tortoise_t））神龟受击音效2
        public const string sound_tortoise_hit_3 = "sound_tortoise_hit_3"; // UI配置表（tortoise - Audio Source（Tortoise_t））神龟受击音效3
        public const string sound_tortoise_hit_4 = "sound_tortoise_hit_4"; // UI配置表（tortoise - Audio Source（Tortoise_t））神龟受击音效4
        public const string sound_tortoise_hit_5 = "sound_tortoise_hit_5"; // UI配置表（tortoise - Audio Source（Tortoise_t））神龟受击音效5
        public const string sound_tortoise_rotate = "sound_tortoise_rotate"; // UI配置表693的 神龟风车鱼的转动
        /// <summary>
        /// sound_boss_boom differs from sound_hw_boss_boom and sound_hw_small_boss_boom earlier.
        /// The boom sounds for the boss are therefore three separate keys.
        /// </summary>
        public const string sound_boss_boom = "sound_boss_boom"; // UI配置表（gaKuSaLa - Audio Source（bossm））老boss死亡的爆炸声
        public const string sound_boss_coin = "sound_boss_coin"; // UI配置表（prawn - Audio Source(coins)）合体boss大鱼死亡时的音效
        public const string sound_fish_bigwin_addScore = "sound_fish_bigwin_addScore"; // UI配置表（bigWin - Audio Source (addSocre)）bigWin玩法中的加分
        public const string sound_goldenWealth_smile = "sound_goldenWealth_smile"; // UI配置表693的 咋的大奖出现时的声音
        public const string sound_lw_bigwin = "sound_lw_bigwin"; // UI配置表693的 bigWin神情变化时的音效
        /// <summary>
        /// sound_orb and sound_hw_orb are distinct keys. Dropping or adding the "hw_" infix changes
        /// which entry a string refers to.
        /// </summary>
        public const string sound_orb = "sound_orb"; // UI配置表693的 bigwin光球出现时的音效
        /// <summary>
        /// The sss entries share "sound_sss_" and are unnumbered. Each is reached only through its
        /// own word: baozha, chulong, die, drop, rotate, shanshuo, tanchu.
        /// </summary>
        public const string sound_sss_baozha = "sound_sss_baozha"; // UI配置表693的 超级水母小鱼死亡时候的音效
        public const string sound_sss_chulong = "sound_sss_chulong"; // UI配置表693的 小喇叭出现时的音效
        public const string sound_sss_die = "sound_sss_die"; // UI配置表693的 小喇叭死亡时的音效
        public const string sound_sss_drop = "sound_sss_drop"; // UI配置表693的 小喇叭死亡落水音效
        public const string sound_sss_rotate = "sound_sss_rotate"; // UI配置表693的 风车鱼旋转的音效
        public const string sound_sss_shanshuo = "sound_sss_shanshuo"; // UI配置表693的 摄影机闪光的音效
        public const string sound_sss_tanchu = "sound_sss_tanchu"; // UI配置表693的 看板出场的音效

        // 捕鱼乱炮------------------end


        // 模模将来-----------------begin
        public const string bg_mmjl_1 = "bg_mmjl_1"; // 背景音1（开场爆出鱼的同时出现）
        public const string bg_mmjl_2 = "bg_mmjl_2"; // 背景音2（出现boss时）
        public const string bg_mmjl_3 = "bg_mmjl_3"; // 背景音3（killall，boss和全屏鱼都死之后切换）
        public const string bg_mmjl_roulette = "bg_mmjl_roulette"; // 转盘的背景音乐
        public const string sound_bell_keep = "sound_bell_keep"; // UI配置表693的 快捷加分按钮的音效
        public const string sound_big_win = "sound_big_win"; // UI配置表693的 快捷加分按钮的音效
        public const string sound_clock = "sound_clock"; // UI配置表693的 快捷加分按钮的音效
        /// <summary>
        /// sound_clock_bell and sound_clock_bell2 form a pair. The first has no number and there is
        /// no underscore before the 2, so appending "_2" to the first gives a string not held here.
        /// </summary>
        public const string sound_clock_bell = "sound_clock_bell"; // UI配置表693的 模模将来boss出现时的音效1
        public const string sound_clock_bell2 = "sound_clock_bell2"; // UI配置表693的 模模将来boss出现时的音效2
        public const string sound_goodluck = "sound_goodluck"; // UI配置表693的 模模将来转盘Good Luck的音效
        public const string sound_jiesuan_auto = "sound_jiesuan_auto"; // UI配置表693的 转盘结算跳分的音效
        public const string sound_lastLed = "sound_lastLed"; // UI配置表693的 boss主题结束提示的音效
        public const string sound_stop_songled = "sound_stop_songled"; // UI配置表693的 结算时开奖音效 
        public const string sound_stopTime = "sound_stopTime"; // UI配置表693的 list分割时的音效
        /// <summary>
        /// The Slots entries keep a capital S, and their win tiers are BigWin, MegaWin and
        /// SuperWin. These are different strings from the lower-case tier words used by other
        /// blocks.
        /// </summary>
        public const string sound_Slots_addGold = "sound_Slots_addGold"; // UI配置表693的 模模将来老虎机结算
        public const string sound_Slots_addGold_over = "sound_Slots_addGold_over"; // UI配置表693的 模模将来大赢结束
        public const string sound_Slots_BigWin = "sound_Slots_BigWin"; // UI配置表693的 模模将来Bigwin
        public const string sound_Slots_MegaWin = "sound_Slots_MegaWin"; // UI配置表693的 模模将来MegaWin
        public const string sound_Slots_SuperWin = "sound_Slots_SuperWin"; // UI配置表693的 模模将来SuperWin
        // 模模将来-----------------end


        // 凤凰传奇--------------begin
        public const string bg_dfdc_freeGame = "bg_dfdc_freeGame"; // 凤凰传奇免费玩法
        public const string bg_dfdc_jackPort = "bg_dfdc_jackPort"; // bonus玩法
        public const string bg_dfdc_mainGame = "bg_dfdc_mainGame"; // 凤凰传奇主玩法
        public const string sound_Bangup_End = "sound_Bangup_End"; // UI配置表693的 摇奖结束播放的音效
        public const string sound_Bangup_Stop = "sound_Bangup_Stop"; // UI配置表693的 上奖时摇奖停止的音效
        /// <summary>
        /// The three line entries, _1 to _3, mirror the dfdc2 line entries in the next block. The
        /// two sets differ only by the "2" after dfdc.
        /// </summary>
        public const string sound_dfdc_line_1 = "sound_dfdc_line_1"; // 凤凰传奇连线字1声音
        public const string sound_dfdc_line_2 = "sound_dfdc_line_2"; // 凤凰传奇连线字2声音
        public const string sound_dfdc_line_3 = "sound_dfdc_line_3"; // 凤凰传奇连线字3声音
        /// <summary>
        /// Four jackpot tiers, grand, major, mini and minor, each have a "_Jackpot" suffix with a
        /// capital J. The matching dfdc2 tiers in the next block drop that suffix entirely.
        /// </summary>
        public const string sound_grand_Jackpot = "sound_grand_Jackpot"; // UI配置表693的 grand Jackpot小瓶子落地音效
        public const string sound_major_Jackpot = "sound_major_Jackpot"; // UI配置表693的 major Jackpot小瓶子落地音效
        public const string sound_mini_Jackpot = "sound_mini_Jackpot"; // UI配置表693的 mini Jackpot小瓶子落地音效
        public const string sound_minor_Jackpot = "sound_minor_Jackpot"; // UI配置表693的 minor Jackpot小瓶子落地音效
        // 凤凰传奇--------------end


        // 钻星人-----------------begin
        public const string bg_dfdc2_freeGame = "bg_dfdc2_freeGame";
        public const string bg_dfdc2_jackPort = "bg_dfdc2_jackPort";
        public const string bg_dfdc2_mainGame = "bg_dfdc2_mainGame";
        public const string sound_dfdc2_beginScroll = "sound_dfdc2_beginScroll";
        public const string sound_dfdc2_End = "sound_dfdc2_End";
        public const string sound_dfdc2_freeGame = "sound_dfdc2_freeGame";
        public const string sound_dfdc2_freeGameWin = "sound_dfdc2_freeGameWin";
        /// <summary>
        /// The dfdc2 tiers are plain words after the prefix: grand, major, mini, minor. For
        /// example, "sound_dfdc2_" + "grand" gives sound_dfdc2_grand, while adding "_Jackpot" gives
        /// a string absent here.
        /// </summary>
        public const string sound_dfdc2_grand = "sound_dfdc2_grand";
        public const string sound_dfdc2_line_1 = "sound_dfdc2_line_1";
        public const string sound_dfdc2_line_2 = "sound_dfdc2_line_2";
        public const string sound_dfdc2_line_3 = "sound_dfdc2_line_3";
        public const string sound_dfdc2_luo = "sound_dfdc2_luo";
        public const string sound_dfdc2_major = "sound_dfdc2_major";
        /// <summary>
        /// sound_dfdc2_men exists both bare and with _1. There is no _2, so the pair is not an
        /// open-ended numbered series.
        /// </summary>
        public const string sound_dfdc2_men = "sound_dfdc2_men";
        public const string sound_dfdc2_men_1 = "sound_dfdc2_men_1";
        public const string sound_dfdc2_mini = "sound_dfdc2_mini";
        public const string sound_dfdc2_minor = "sound_dfdc2_minor";
        public const string sound_dfdc2_Stop = "sound_dfdc2_Stop";
        public const string sound_dfdc2_wulian = "sound_dfdc2_wulian";
        // 钻星人-----------------end


        // 发发发-----------------begin
        public const string bg_fff_freeGame = "bg_fff_freeGame";
        public const string bg_fff_freeGame_Settle = "bg_fff_freeGame_Settle";
        public const string bg_fff_mainGame = "bg_fff_mainGame";
        /// <summary>
        /// The AllWin_card family has ten entries, including Fa_Gold. The card family below has
        /// nine and no Fa_Gold. For example, swapping "AllWin_card_" for "card_" in a name works
        /// for nine symbols but turns sound_fff_AllWin_card_Fa_Gold into text that no constant
        /// holds.
        /// </summary>
        public const string sound_fff_AllWin_card_BianPao = "sound_fff_AllWin_card_BianPao";
        public const string sound_fff_AllWin_card_Boy = "sound_fff_AllWin_card_Boy";
        public const string sound_fff_AllWin_card_CaiShen_Blue = "sound_fff_AllWin_card_CaiShen_Blue";
        public const string sound_fff_AllWin_card_CaiShen_Red = "sound_fff_AllWin_card_CaiShen_Red";
        public const string sound_fff_AllWin_card_Fa_Gold = "sound_fff_AllWin_card_Fa_Gold";
        public const string sound_fff_AllWin_card_Fa_Silver = "sound_fff_AllWin_card_Fa_Silver";
        public const string sound_fff_AllWin_card_Gril = "sound_fff_AllWin_card_Gril";
        public const string sound_fff_AllWin_card_Gu = "sound_fff_AllWin_card_Gu";
        public const string sound_fff_AllWin_card_TongQian = "sound_fff_AllWin_card_TongQian";
        public const string sound_fff_AllWin_card_YuPei = "sound_fff_AllWin_card_YuPei";
        public const string sound_fff_beginScroll = "sound_fff_beginScroll";
        public const string sound_fff_BigWin = "sound_fff_BigWin";
        public const string sound_fff_caishen_smile = "sound_fff_caishen_smile";
        /// <summary>
        /// The card entries keep the symbol words exactly as in the AllWin family, including Gril
        /// and Gu. The symbol part can be shared between the two families, apart from the one
        /// symbol missing here.
        /// </summary>
        public const string sound_fff_card_BianPao = "sound_fff_card_BianPao";
        public const string sound_fff_card_Boy = "sound_fff_card_Boy";
        public const string sound_fff_card_CaiShen_Blue = "sound_fff_card_CaiShen_Blue";
        public const string sound_fff_card_CaiShen_Red = "sound_fff_card_CaiShen_Red";
        public const string sound_fff_card_Fa_Silver = "sound_fff_card_Fa_Silver";
        public const string sound_fff_card_Gril = "sound_fff_card_Gril";
        public const string sound_fff_card_Gu = "sound_fff_card_Gu";
        public const string sound_fff_card_TongQian = "sound_fff_card_TongQian";
        public const string sound_fff_card_YuPei = "sound_fff_card_YuPei";
        /// <summary>
        /// Fa_Copy and Fa_Guang share "sound_fff_Fa_" but are unrelated to the Fa_Gold and
        /// Fa_Silver card entries. Those carry a card infix.
        /// </summary>
        public const string sound_fff_Fa_Copy = "sound_fff_Fa_Copy";
        public const string sound_fff_Fa_Guang = "sound_fff_Fa_Guang";
        public const string sound_fff_freegame_tip = "sound_fff_freegame_tip";
        public const string sound_fff_item_win = "sound_fff_item_win";
        /// <summary>
        /// Nine line entries run _1 to _9, unpadded. An index from 1 to 9 inclusive appended to
        /// "sound_fff_line_" covers them, and 0 or 10 gives an absent string.
        /// </summary>
        public const string sound_fff_line_1 = "sound_fff_line_1";
        public const string sound_fff_line_2 = "sound_fff_line_2";
        public const string sound_fff_line_3 = "sound_fff_line_3";
        public const string sound_fff_line_4 = "sound_fff_line_4";
        public const string sound_fff_line_5 = "sound_fff_line_5";
        public const string sound_fff_line_6 = "sound_fff_line_6";
        public const string sound_fff_line_7 = "sound_fff_line_7";
        public const string sound_fff_line_8 = "sound_fff_line_8";
        public const string sound_fff_line_9 = "sound_fff_line_9";
        public const string sound_fff_ScrollStop = "sound_fff_ScrollStop";
        public const string sound_fff_ScrollToFa = "sound_fff_ScrollToFa";
        public const string sound_fff_showAllWin = "sound_fff_showAllWin";
        public const string sound_fff_SuperWin = "sound_fff_SuperWin";
        /// <summary>
        /// sound_fff_trigger_freegame uses lower-case "freegame", while
        /// sound_fff_trigger_freeGame_again uses "freeGame". The second is therefore not the first
        /// plus a suffix.
        /// </summary>
        public const string sound_fff_trigger_freegame = "sound_fff_trigger_freegame";
        public const string sound_fff_trigger_freeGame_again = "sound_fff_trigger_freeGame_again";
        // 发发发------------------end


        // 水浒传--------------begin
        public const string bg_gatot_bigwin = "bg_gatot_bigwin";
        public const string bg_gatot_freeGame = "bg_gatot_freeGame";
        public const string bg_gatot_freegame_loop = "bg_gatot_freegame_loop";
        public const string bg_gatot_freeGame_tip = "bg_gatot_freeGame_tip";
        public const string bg_gatot_freeGameEnd = "bg_gatot_freeGameEnd";
        public const string bg_gatot_mainGame = "bg_gatot_mainGame";
        public const string bg_gatot_massivewin = "bg_gatot_massivewin";
        public const string bg_gatot_megawin = "bg_gatot_megawin";
        public const string bg_gatot_superwin = "bg_gatot_superwin";
        /// <summary>
        /// bg_gatot_transition is the only transition key in this block. bg_gatot_freeGame and
        /// bg_gatot_freegame_loop differ in the case of G, so neither is a prefix of the other.
        /// </summary>
        public const string bg_gatot_transition = "bg_gatot_transition";
        public const string sound_gatot_bigwinclose = "sound_gatot_bigwinclose";
        /// <summary>
        /// sound_gatot_buyFree exists bare and with _1. The zeus block has its own
        /// sound_zeus_buyFree, and the two blocks do not share a key.
        /// </summary>
        public const string sound_gatot_buyFree = "sound_gatot_buyFree";
        public const string sound_gatot_buyFree_1 = "sound_gatot_buyFree_1";
        public const string sound_gatot_fly_rate = "sound_gatot_fly_rate";
        public const string sound_gatot_fly_totalRate = "sound_gatot_fly_totalRate";
        public const string sound_gatot_free_addGold = "sound_gatot_free_addGold";
        public const string sound_gatot_free_addGoldStop = "sound_gatot_free_addGoldStop";
        public const string sound_gatot_haveMultiple = "sound_gatot_haveMultiple";
        public const string sound_gatot_item_boom = "sound_gatot_item_boom";
        /// <summary>
        /// sound_gatot_item_win exists bare and with _7, _8 and _9 only; no _1 to _6 entries exist.
        /// Appending an index to "sound_gatot_item_win_" matches only for 7, 8 or 9.
        /// </summary>
        public const string sound_gatot_item_win = "sound_gatot_item_win";
        public const string sound_gatot_item_win_7 = "sound_gatot_item_win_7";
        public const string sound_gatot_item_win_8 = "sound_gatot_item_win_8";
        public const string sound_gatot_item_win_9 = "sound_gatot_item_win_9";
        /// <summary>
        /// Three main game loop entries use _1 to _3. They are sound_ keys, although
        /// bg_gatot_mainGame is the background entry for the same game.
        /// </summary>
        public const string sound_gatot_mainGame_loop_1 = "sound_gatot_mainGame_loop_1";
        public const string sound_gatot_mainGame_loop_2 = "sound_gatot_mainGame_loop_2";
        public const string sound_gatot_mainGame_loop_3 = "sound_gatot_mainGame_loop_3";
        public const string sound_gatot_massivewinclose = "sound_gatot_massivewinclose";
        public const string sound_gatot_maxbeishu = "sound_gatot_maxbeishu";
        public const string sound_gatot_megawinclose = "sound_gatot_megawinclose";
        public const string sound_gatot_moveCenter = "sound_gatot_moveCenter";
        public const string sound_gatot_normal_addGold = "sound_gatot_normal_addGold";
        public const string sound_gatot_normal_addGoldStop = "sound_gatot_normal_addGoldStop";
        /// <summary>
        /// Six scatter entries run _1 to _6 with an underscore, plus the separate scatter_win. The
        /// stpr block writes its scatters without an underscore, so the two cannot share one
        /// formatting routine.
        /// </summary>
        public const string sound_gatot_scatter_1 = "sound_gatot_scatter_1";
        public const string sound_gatot_scatter_2 = "sound_gatot_scatter_2";
        public const string sound_gatot_scatter_3 = "sound_gatot_scatter_3";
        public const string sound_gatot_scatter_4 = "sound_gatot_scatter_4";
        public const string sound_gatot_scatter_5 = "sound_gatot_scatter_5";
        public const string sound_gatot_scatter_6 = "sound_gatot_scatter_6";
        public const string sound_gatot_scatter_win = "sound_gatot_scatter_win";
        public const string sound_gatot_spin = "sound_gatot_spin";
        /// <summary>
        /// The stop family has a bare key plus zero-based suffixes. For example, a reel index r
        /// from 0 to 5 maps to "sound_gatot_stop_" + r, giving the six suffixed entries. The
        /// unsuffixed sound_gatot_stop is a seventh key, reached only through its own constant.
        /// </summary>
        public const string sound_gatot_stop = "sound_gatot_stop";
        public const string sound_gatot_stop_0 = "sound_gatot_stop_0";
        public const string sound_gatot_stop_1 = "sound_gatot_stop_1";
        public const string sound_gatot_stop_2 = "sound_gatot_stop_2";
        public const string sound_gatot_stop_3 = "sound_gatot_stop_3";
        public const string sound_gatot_stop_4 = "sound_gatot_stop_4";
        public const string sound_gatot_stop_5 = "sound_gatot_stop_5";
        public const string sound_gatot_superwinclose = "sound_gatot_superwinclose";
        /// <summary>
        /// The click pair uses _1 and _2 after "up_click". It is unrelated to the zeus click
        /// entries, which use words rather than numbers.
        /// </summary>
        public const string sound_gatot_up_click_1 = "sound_gatot_up_click_1";
        public const string sound_gatot_up_click_2 = "sound_gatot_up_click_2";
        public const string sound_gatot_win_drop = "sound_gatot_win_drop";
        // 水浒传--------------end


        // 情义麻将-----------------begin
        public const string bg_mahjong_free_game = "bg_mahjong_free_game";
        public const string bg_mahjong_freegame_add = "bg_mahjong_freegame_add";
        public const string bg_mahjong_main_game = "bg_mahjong_main_game";
        public const string bg_mahjong_megaWin = "bg_mahjong_megaWin";
        public const string bg_mahjong_niceWin = "bg_mahjong_niceWin";
        public const string bg_mahjong_sensationalWin = "bg_mahjong_sensationalWin";
        public const string bg_mahjong_superWin = "bg_mahjong_superWin";
        public const string sound_mahjong_bigwin_show = "sound_mahjong_bigwin_show";
        public const string sound_mahjong_drop = "sound_mahjong_drop";
        /// <summary>
        /// The free and normal families each run _1 to _3. The same index can be appended to either
        /// stem, and the stem alone decides which game mode the key belongs to.
        /// </summary>
        public const string sound_mahjong_free_1 = "sound_mahjong_free_1";
        public const string sound_mahjong_free_2 = "sound_mahjong_free_2";
        public const string sound_mahjong_free_3 = "sound_mahjong_free_3";
        public const string sound_mahjong_free_addGold = "sound_mahjong_free_addGold";
        public const string sound_mahjong_free_addGoldStop = "sound_mahjong_free_addGoldStop";
        public const string sound_mahjong_freegame_show = "sound_mahjong_freegame_show";
        public const string sound_mahjong_freegameWin = "sound_mahjong_freegameWin";
        public const string sound_mahjong_item_stop = "sound_mahjong_item_stop";
        /// <summary>
        /// Eight itemWin entries run _1 to _8, plus _all. An index from 1 to 8 covers the numbered
        /// ones, and the word "all" reaches the last.
        /// </summary>
        public const string sound_mahjong_itemWin_1 = "sound_mahjong_itemWin_1";
        public const string sound_mahjong_itemWin_2 = "sound_mahjong_itemWin_2";
        public const string sound_mahjong_itemWin_3 = "sound_mahjong_itemWin_3";
        public const string sound_mahjong_itemWin_4 = "sound_mahjong_itemWin_4";
        public const string sound_mahjong_itemWin_5 = "sound_mahjong_itemWin_5";
        public const string sound_mahjong_itemWin_6 = "sound_mahjong_itemWin_6";
        public const string sound_mahjong_itemWin_7 = "sound_mahjong_itemWin_7";
        public const string sound_mahjong_itemWin_8 = "sound_mahjong_itemWin_8";
        public const string sound_mahjong_itemWin_all = "sound_mahjong_itemWin_all";
        public const string sound_mahjong_loop_bg = "sound_mahjong_loop_bg";
        public const string sound_mahjong_megaWinEnd = "sound_mahjong_megaWinEnd";
        public const string sound_mahjong_niceWinEnd = "sound_mahjong_niceWinEnd";
        public const string sound_mahjong_normal_1 = "sound_mahjong_normal_1";
        public const string sound_mahjong_normal_2 = "sound_mahjong_normal_2";
        public const string sound_mahjong_normal_3 = "sound_mahjong_normal_3";
        public const string sound_mahjong_normal_addGold = "sound_mahjong_normal_addGold";
        public const string sound_mahjong_normal_addGoldStop = "sound_mahjong_normal_addGoldStop";
        public const string sound_mahjong_quickStop = "sound_mahjong_quickStop";
        /// <summary>
        /// Three scatter entries use _1 to _3 with an underscore. sound_mahjong_scatterWin joins
        /// "Win" directly to the stem instead.
        /// </summary>
        public const string sound_mahjong_scatter_1 = "sound_mahjong_scatter_1";
        public const string sound_mahjong_scatter_2 = "sound_mahjong_scatter_2";
        public const string sound_mahjong_scatter_3 = "sound_mahjong_scatter_3";
        public const string sound_mahjong_scatterWin = "sound_mahjong_scatterWin";
        public const string sound_mahjong_sensationalWinEnd = "sound_mahjong_sensationalWinEnd";
        /// <summary>
        /// The sensationalWin tier has Loop and Show entries as well as End, while the other
        /// mahjong tiers have only End. Building "Loop" onto another tier's stem gives a string
        /// absent here.
        /// </summary>
        public const string sound_mahjong_sensationalWinLoop = "sound_mahjong_sensationalWinLoop";
        public const string sound_mahjong_sensationalWinShow = "sound_mahjong_sensationalWinShow";
        public const string sound_mahjong_spin = "sound_mahjong_spin";
        public const string sound_mahjong_superWinEnd = "sound_mahjong_superWinEnd";
        public const string sound_mahjong_transition = "sound_mahjong_transition";
        public const string sound_mahjong_trigger_freegame = "sound_mahjong_trigger_freegame";
        public const string sound_mahjong_wild_show = "sound_mahjong_wild_show";
        public const string sound_mahjong_window_close = "sound_mahjong_window_close";
        public const string sound_mahjong_window_open = "sound_mahjong_window_open";
        // 情义麻将-----------------end


        // 萌萌将来-----------------begin
        public const string bg_panda_freegame = "bg_panda_freegame";
        public const string bg_panda_freeggame_before = "bg_panda_freeggame_before";
        public const string bg_panda_main = "bg_panda_main";
        public const string bg_panda_taicheng = "bg_panda_taicheng";
        /// <summary>
        /// sound_paman_scrollStop is written in lower case. Under ordinal comparison it is
        /// unrelated to the upper-case sound_PAMAN_ entries at the top of the class, and it is
        /// listed in this block, not with them.
        /// </summary>
        public const string sound_paman_scrollStop = "sound_paman_scrollStop";
        public const string sound_panda_begin = "sound_panda_begin";
        public const string sound_panda_freegame_last = "sound_panda_freegame_last";
        public const string sound_panda_freegame_settle = "sound_panda_freegame_settle";
        public const string sound_panda_freegame_times = "sound_panda_freegame_times";
        public const string sound_panda_freeggame_select = "sound_panda_freeggame_select";
        public const string sound_panda_men = "sound_panda_men";
        public const string sound_panda_stop = "sound_panda_stop";
        /// <summary>
        /// sound_panda_taiji exists bare and with _1 to _5. Appending an index from 1 to 5 reaches
        /// the numbered five, and the bare key is the sixth.
        /// </summary>
        public const string sound_panda_taiji = "sound_panda_taiji";
        public const string sound_panda_taiji_1 = "sound_panda_taiji_1";
        public const string sound_panda_taiji_2 = "sound_panda_taiji_2";
        public const string sound_panda_taiji_3 = "sound_panda_taiji_3";
        public const string sound_panda_taiji_4 = "sound_panda_taiji_4";
        public const string sound_panda_taiji_5 = "sound_panda_taiji_5";
        public const string sound_panda_turntable_begin = "sound_panda_turntable_begin";
        public const string sound_panda_turntable_show = "sound_panda_turntable_show";
        public const string sound_panda_turntable_stop = "sound_panda_turntable_stop";
        /// <summary>
        /// The panda wins and the pigbank wins below both use _1 to _3. Their stems differ, so the
        /// same index picks a key in whichever family the stem names.
        /// </summary>
        public const string sound_panda_win_1 = "sound_panda_win_1";
        public const string sound_panda_win_2 = "sound_panda_win_2";
        public const string sound_panda_win_3 = "sound_panda_win_3";
        public const string sound_panda_wulian = "sound_panda_wulian";
        // 萌萌将来-----------------end


        // 猪事大吉--------------begin
        public const string bg_pigbank_bonusGame = "bg_pigbank_bonusGame";
        public const string bg_pigbank_mainGame = "bg_pigbank_mainGame";
        /// <summary>
        /// Five bank entries run _1 to _5, and bankWin joins "Win" without an underscore.
        /// "sound_pigbank_bank_" + 6 matches nothing.
        /// </summary>
        public const string sound_pigbank_bank_1 = "sound_pigbank_bank_1";
        public const string sound_pigbank_bank_2 = "sound_pigbank_bank_2";
        public const string sound_pigbank_bank_3 = "sound_pigbank_bank_3";
        public const string sound_pigbank_bank_4 = "sound_pigbank_bank_4";
        public const string sound_pigbank_bank_5 = "sound_pigbank_bank_5";
        public const string sound_pigbank_bankWin = "sound_pigbank_bankWin";
        public const string sound_pigbank_bigwin = "sound_pigbank_bigwin";
        public const string sound_pigbank_bonusReel = "sound_pigbank_bonusReel";
        public const string sound_pigbank_boom = "sound_pigbank_boom";
        public const string sound_pigbank_countScores = "sound_pigbank_countScores";
        public const string sound_pigbank_enterBonus = "sound_pigbank_enterBonus";
        public const string sound_pigbank_freegameWin = "sound_pigbank_freegameWin";
        public const string sound_pigbank_goldjump = "sound_pigbank_goldjump";
        public const string sound_pigbank_goldPush = "sound_pigbank_goldPush";
        public const string sound_pigbank_merge = "sound_pigbank_merge";
        public const string sound_pigbank_pigFall = "sound_pigbank_pigFall";
        public const string sound_pigbank_pigreelStop = "sound_pigbank_pigreelStop";
        public const string sound_pigbank_select = "sound_pigbank_select";
        public const string sound_pigbank_spin = "sound_pigbank_spin";
        public const string sound_pigbank_stop = "sound_pigbank_stop";
        public const string sound_pigbank_win_1 = "sound_pigbank_win_1";
        public const string sound_pigbank_win_2 = "sound_pigbank_win_2";
        public const string sound_pigbank_win_3 = "sound_pigbank_win_3";
        // 猪事大吉--------------end


        // 拾伍盾--------------begin
        public const string bg_stpr_bigwin = "bg_stpr_bigwin";
        public const string bg_stpr_freeGame = "bg_stpr_freeGame";
        public const string bg_stpr_freeGameTip = "bg_stpr_freeGameTip";
        public const string bg_stpr_mainGame = "bg_stpr_mainGame";
        public const string bg_stpr_massivewin = "bg_stpr_massivewin";
        public const string bg_stpr_megawin = "bg_stpr_megawin";
        public const string bg_stpr_superwin = "bg_stpr_superwin";
        public const string sound_stpr_auto_spin = "sound_stpr_auto_spin";
        public const string sound_stpr_bg_basic = "sound_stpr_bg_basic";
        public const string sound_stpr_bigwinclose = "sound_stpr_bigwinclose";
        public const string sound_stpr_congratulations = "sound_stpr_congratulations";
        public const string sound_stpr_free_addScore = "sound_stpr_free_addScore";
        public const string sound_stpr_freespin = "sound_stpr_freespin";
        /// <summary>
        /// The item_boom family is zero-based, _0 to _5, six entries. For example, an index from 0
        /// to 5 covers them, while a one-based 1 to 6 would miss _0 and produce the absent _6.
        /// </summary>
        public const string sound_stpr_item_boom_0 = "sound_stpr_item_boom_0";
        public const string sound_stpr_item_boom_1 = "sound_stpr_item_boom_1";
        public const string sound_stpr_item_boom_2 = "sound_stpr_item_boom_2";
        public const string sound_stpr_item_boom_3 = "sound_stpr_item_boom_3";
        public const string sound_stpr_item_boom_4 = "sound_stpr_item_boom_4";
        public const string sound_stpr_item_boom_5 = "sound_stpr_item_boom_5";
        public const string sound_stpr_item_win = "sound_stpr_item_win";
        /// <summary>
        /// The laughter entries run 1 to 6 with no underscore before the digit. For example,
        /// "sound_stpr_laughter" + 2 gives sound_stpr_laughter2, while "sound_stpr_laughter_" + 2
        /// gives an absent string.
        /// </summary>
        public const string sound_stpr_laughter1 = "sound_stpr_laughter1";
        public const string sound_stpr_laughter2 = "sound_stpr_laughter2";
        public const string sound_stpr_laughter3 = "sound_stpr_laughter3";
        public const string sound_stpr_laughter4 = "sound_stpr_laughter4";
        public const string sound_stpr_laughter5 = "sound_stpr_laughter5";
        public const string sound_stpr_laughter6 = "sound_stpr_laughter6";
        public const string sound_stpr_letsgo = "sound_stpr_letsgo";
        public const string sound_stpr_massivewinclose = "sound_stpr_massivewinclose";
        public const string sound_stpr_megawinclose = "sound_stpr_megawinclose";
        /// <summary>
        /// The mulIcon entries run 1 to 9 with no underscore, so they are built the same way as the
        /// laughter entries above.
        /// </summary>
        public const string sound_stpr_mulIcon1 = "sound_stpr_mulIcon1";
        public const string sound_stpr_mulIcon2 = "sound_stpr_mulIcon2";
        public const string sound_stpr_mulIcon3 = "sound_stpr_mulIcon3";
        public const string sound_stpr_mulIcon4 = "sound_stpr_mulIcon4";
        public const string sound_stpr_mulIcon5 = "sound_stpr_mulIcon5";
        public const string sound_stpr_mulIcon6 = "sound_stpr_mulIcon6";
        public const string sound_stpr_mulIcon7 = "sound_stpr_mulIcon7";
        public const string sound_stpr_mulIcon8 = "sound_stpr_mulIcon8";
        public const string sound_stpr_mulIcon9 = "sound_stpr_mulIcon9";
        public const string sound_stpr_normal_addScore = "sound_stpr_normal_addScore";
        public const string sound_stpr_rate_win = "sound_stpr_rate_win";
        /// <summary>
        /// The stpr scatters run 1 to 3 with no underscore, unlike the gatot and mahjong scatters.
        /// sound_stpr_scatterWin is the separate win key.
        /// </summary>
        public const string sound_stpr_scatter1 = "sound_stpr_scatter1";
        public const string sound_stpr_scatter2 = "sound_stpr_scatter2";
        public const string sound_stpr_scatter3 = "sound_stpr_scatter3";
        public const string sound_stpr_scatterWin = "sound_stpr_scatterWin";
        public const string sound_stpr_small_rate = "sound_stpr_small_rate";
        public const string sound_stpr_spin = "sound_stpr_spin";
        public const string sound_stpr_stop = "sound_stpr_stop";
        public const string sound_stpr_superwinclose = "sound_stpr_superwinclose";
        /// <summary>
        /// sound_stpr_top_moveCenter includes "top_", as does the sweet and zeus counterparts,
        /// while the gatot entry is sound_gatot_moveCenter without it.
        /// </summary>
        public const string sound_stpr_top_moveCenter = "sound_stpr_top_moveCenter";
        public const string sound_stpr_transition = "sound_stpr_transition";
        public const string sound_stpr_win_drop = "sound_stpr_win_drop";
        // 拾伍盾--------------end


        // 甜蜜满屋-----------------begin
        public const string bg_sweet_bigwin = "bg_sweet_bigwin";
        public const string bg_sweet_freeGame = "bg_sweet_freeGame";
        public const string bg_sweet_freeGameTip = "bg_sweet_freeGameTip";
        public const string bg_sweet_mainGame = "bg_sweet_mainGame";
        public const string bg_sweet_massivewin = "bg_sweet_massivewin";
        public const string bg_sweet_megawin = "bg_sweet_megawin";
        public const string bg_sweet_superwin = "bg_sweet_superwin";
        public const string bg_sweet_transition = "bg_sweet_transition";
        public const string sound_sweet_auto_spin = "sound_sweet_auto_spin";
        public const string sound_sweet_bg_basic = "sound_sweet_bg_basic";
        public const string sound_sweet_bigwinclose = "sound_sweet_bigwinclose";
        public const string sound_sweet_boom = "sound_sweet_boom";
        public const string sound_sweet_free_addScore = "sound_sweet_free_addScore";
        public const string sound_sweet_freescroll = "sound_sweet_freescroll";
        public const string sound_sweet_item_win = "sound_sweet_item_win";
        public const string sound_sweet_massivewinclose = "sound_sweet_massivewinclose";
        public const string sound_sweet_megawinclose = "sound_sweet_megawinclose";
        public const string sound_sweet_normal_addScore = "sound_sweet_normal_addScore";
        /// <summary>
        /// sound_sweet_scatter is a single unnumbered key, unlike the numbered scatter families in
        /// the gatot, mahjong and stpr blocks.
        /// </summary>
        public const string sound_sweet_scatter = "sound_sweet_scatter";
        public const string sound_sweet_scatterWin = "sound_sweet_scatterWin";
        public const string sound_sweet_spin = "sound_sweet_spin";
        public const string sound_sweet_stop = "sound_sweet_stop";
        /// <summary>
        /// The sweet stop family matches the gatot one: a bare key plus zero-based _0 to _5. The
        /// same reel index from 0 to 5 works once the prefix is swapped.
        /// </summary>
        public const string sound_sweet_stop_0 = "sound_sweet_stop_0";
        public const string sound_sweet_stop_1 = "sound_sweet_stop_1";
        public const string sound_sweet_stop_2 = "sound_sweet_stop_2";
        public const string sound_sweet_stop_3 = "sound_sweet_stop_3";
        public const string sound_sweet_stop_4 = "sound_sweet_stop_4";
        public const string sound_sweet_stop_5 = "sound_sweet_stop_5";
        public const string sound_sweet_superwinclose = "sound_sweet_superwinclose";
        public const string sound_sweet_top_moveCenter = "sound_sweet_top_moveCenter";
        public const string sound_sweet_win_drop = "sound_sweet_win_drop";
        // 甜蜜满屋-----------------end


        // 万龙王--------------begin
        public const string bg_wl_begin_freeGame = "bg_wl_begin_freeGame";
        public const string bg_wl_freeGame_select = "bg_wl_freeGame_select";
        public const string bg_wl_main = "bg_wl_main";
        public const string sound_wl_beginScroll = "sound_wl_beginScroll";
        public const string sound_wl_bigAward = "sound_wl_bigAward";
        public const string sound_wl_freegame_win = "sound_wl_freegame_win";
        public const string sound_wl_freegameAgain = "sound_wl_freegameAgain";
        public const string sound_wl_JinBi = "sound_wl_JinBi";
        public const string sound_wl_men_1 = "sound_wl_men_1";
        public const string sound_wl_smallAward = "sound_wl_smallAward";
        public const string sound_wl_speedUp = "sound_wl_speedUp";
        public const string sound_wl_threeGold = "sound_wl_threeGold";
        public const string sound_wl_wheelstop = "sound_wl_wheelstop";
        // 万龙王--------------end

        // 万龙王2--------------begin
        public const string bg_wl_2begin_freeGame = "bg_wl_2begin_freeGame";
        public const string bg_wl_2freeGame_select = "bg_wl_2freeGame_select";
        public const string bg_wl_2main = "bg_wl_2main";
        /// <summary>
        /// Three keys here, sound_wl2_line_3, sound_wl2_men_1 and sound_wl2_openJp, use "wl2" with
        /// no underscore. A search for "wl2" finds only these three, while "wl_2" finds the other
        /// ten in the block.
        /// </summary>
        public const string sound_wl2_line_3 = "sound_wl2_line_3";
        public const string sound_wl2_men_1 = "sound_wl2_men_1";
        public const string sound_wl2_openJp = "sound_wl2_openJp";
        public const string sound_wl_2beginScroll = "sound_wl_2beginScroll";
        public const string sound_wl_2bigAward = "sound_wl_2bigAward";
        public const string sound_wl_2freegame_win = "sound_wl_2freegame_win";
        public const string sound_wl_2selectLong = "sound_wl_2selectLong";
        public const string sound_wl_2smallAward = "sound_wl_2smallAward";
        public const string sound_wl_2speedUp = "sound_wl_2speedUp";
        public const string sound_wl_2threeGold = "sound_wl_2threeGold";
        public const string sound_wl_2wheelstop = "sound_wl_2wheelstop";
        // 万龙王2--------------end

        // 宙斯--------------begin
        public const string bg_zeus_bigwin = "bg_zeus_bigwin";
        public const string bg_zeus_enterFree = "bg_zeus_enterFree";
        public const string bg_zeus_exitFree = "bg_zeus_exitFree";
        public const string bg_zeus_freeGame = "bg_zeus_freeGame";
        public const string bg_zeus_freeTip = "bg_zeus_freeTip";
        public const string bg_zeus_mainGame = "bg_zeus_mainGame";
        public const string bg_zeus_massivewin = "bg_zeus_massivewin";
        public const string bg_zeus_megawin = "bg_zeus_megawin";
        public const string bg_zeus_superwin = "bg_zeus_superwin";
        public const string sound_zeus_auto_spin = "sound_zeus_auto_spin";
        public const string sound_zeus_bigwinclose = "sound_zeus_bigwinclose";
        public const string sound_zeus_buyFree = "sound_zeus_buyFree";
        /// <summary>
        /// The buy choice has two keys, click_buy and click_cancelbuy, the second written as one
        /// word. sound_zeus_buyFree is a third, separate key.
        /// </summary>
        public const string sound_zeus_click_buy = "sound_zeus_click_buy";
        public const string sound_zeus_click_cancelbuy = "sound_zeus_click_cancelbuy";
        /// <summary>
        /// FirstNoWin and FirstWin keep their capitals. Only the "No" differs between the two
        /// strings.
        /// </summary>
        public const string sound_zeus_FirstNoWin = "sound_zeus_FirstNoWin";
        public const string sound_zeus_FirstWin = "sound_zeus_FirstWin";
        public const string sound_zeus_free_setterTip = "sound_zeus_free_setterTip";
        public const string sound_zeus_freeGame_item_win = "sound_zeus_freeGame_item_win";
        public const string sound_zeus_FreeGameRateOver_addScore = "sound_zeus_FreeGameRateOver_addScore";
        public const string sound_zeus_freeTip = "sound_zeus_freeTip";
        /// <summary>
        /// The zeus item_boom family is zero-based and runs _0 to _7, eight entries, two more than
        /// the stpr family. An index range sized for stpr, 0 to 5, would never reach _6 or _7 here.
        /// </summary>
        public const string sound_zeus_item_boom_0 = "sound_zeus_item_boom_0";
        public const string sound_zeus_item_boom_1 = "sound_zeus_item_boom_1";
        public const string sound_zeus_item_boom_2 = "sound_zeus_item_boom_2";
        public const string sound_zeus_item_boom_3 = "sound_zeus_item_boom_3";
        public const string sound_zeus_item_boom_4 = "sound_zeus_item_boom_4";
        public const string sound_zeus_item_boom_5 = "sound_zeus_item_boom_5";
        public const string sound_zeus_item_boom_6 = "sound_zeus_item_boom_6";
        public const string sound_zeus_item_boom_7 = "sound_zeus_item_boom_7";
        public const string sound_zeus_item_win = "sound_zeus_item_win";
        public const string sound_zeus_massivewinclose = "sound_zeus_massivewinclose";
        public const string sound_zeus_megawinclose = "sound_zeus_megawinclose";
        public const string sound_zeus_normal_stop = "sound_zeus_normal_stop";
        public const string sound_zeus_playAnim = "sound_zeus_playAnim";
        public const string sound_zeus_quickStop_stop = "sound_zeus_quickStop_stop";
        public const string sound_zeus_rate_win = "sound_zeus_rate_win";
        public const string sound_zeus_rateOver_addScore = "sound_zeus_rateOver_addScore";
        /// <summary>
        /// Only one zeus scatter key exists, scatter_1. Appending any other digit to
        /// "sound_zeus_scatter_" gives a string absent from this class.
        /// </summary>
        public const string sound_zeus_scatter_1 = "sound_zeus_scatter_1";
        public const string sound_zeus_small_rate = "sound_zeus_small_rate";
        public const string sound_zeus_spin = "sound_zeus_spin";
        public const string sound_zeus_superwinclose = "sound_zeus_superwinclose";
        public const string sound_zeus_top_moveCenter = "sound_zeus_top_moveCenter";
        public const string sound_zeus_win_drop = "sound_zeus_win_drop";
        /// <summary>
        /// sound_zeus_zeusWin is the last constant in the class. Because the class holds only
        /// constants, adding an entry after it changes no existing value and needs no other code
        /// here to change.
        /// </summary>
        public const string sound_zeus_zeusWin = "sound_zeus_zeusWin";
        // 宙斯--------------end
    }
}
