/*
 * Data classes for skills and their buffs. A Skill names its buffs only through SkillBuff id and
 * duration entries. Buff is a wide table of effect values, split by existing comments into UI,
 * in-game and settlement stages for score, coin and experience, with extra fields for item pickups
 * and flight. The smaller classes carry results for display: a skill with its UI score additions,
 * fired skill counts, permanent tool upgrades, settlement bonuses, and left-panel entries that
 * come from either a skill or a tool.
 */
using System.Collections.Generic;

public class Skill
{
    public string skillNumber;
    public int targetMode;
    public SkillType skillType;
    public int refreshskillTime;
    public string carryPet;
    public int task;
    public string skillDescription;
    public string rewardDescription;
    public bool isClicleEffect;

    /// <summary>
    /// Each entry holds only a buff id and a duration, with no effect values.
    /// </summary>
    public List<SkillBuff> buffs;
}
public class UIScroreAddData
{
    public Skill skill;
    public float uiScroreAddCount;
    public float uiScroreAddPercent;
}
public class FireDSkillsData
{
    public SkillFiredType skillFiredType;
    public float skillFiredCount;
}
/// <summary>
/// Pairs a permanent tool upgrade type with a float amount to add.
/// </summary>
public class GetToolPermanetSkill
{
    public ToolPerManetSkillType permanetSkillUp;
    public float addCount;
}


/// <summary>
/// Settlement bonuses as a flat count plus a percentage for each of score, coin and experience, the
/// same pairs that Buff carries.
/// </summary>
public class PostGameBonusData
{
    public int gameOverScoreCount;
    public float gameOverScorepercent;
    public int gameOverCoinCount;
    public float gameOverCoinpercent;
    public int gameOverExpCount;
    public float gameOverExppercent;
}
public class UIScoreDetailJieSuanExtra
{
    //加成周期
    public float scoreExtra;
    /// <summary>
    /// Each extra value comes with its own top star and form id, repeated for score, coin and
    /// experience.
    /// </summary>
    public int scoreTopStart;
    public int scoreformId;

    public float coinExtra;
    public int coinTopStart;
    public int coinformId;

    public float expExtra;
    public int expTopStart;
    public int expformId;
}
public class UIScoreDetailLeftSkill
{
    public string description;
    public int typeFrom;  //1 ：skill  2 :tool
    public int ID;
}
public class SkillBuff
{
    public int buffId;
    public int buffDuration;
}

/// <summary>
/// Flat-count fields and percentage fields come in pairs for each stage, so a change to one of them
/// usually needs its partner checked too.
/// </summary>
public class Buff
{
    public int buffid;
    public int reviveCount;//复活几次
    public int playSound;
    public int playEffet;
    public float uiAddcout;//ui增加分数数量
    public float uiaddprecent;//ui增加分数百分比
    public float immediatelyAddcount;//局内增加分数数量
    public float immediatelyAddprecent;//局内增加分数百分比
    public int immediatelyScoreCount;//局内增加临时分数
    public float immediatelyScorepercent;//局内增加临时分数百分比
    public int gameOverScoreCount;//结算增加分数数量
    public float gameOverScorepercent;//结算增加分数百分比
    //局内使用道具时 增加金币数量
    public int immediatelyCoinCount;
    //飞行状态下 金币百分比
    public float fligthCionUpPercent;
    //护盾状态下 金币百分比
    public float shieldCionUpPercent;
    //变大状态下 金币百分比
    public float enlargeCoinUpPercent;
    //吸铁石状态下 金币百分比
    public float magnetCoinUpPercent;
    //双倍状态下 金币百分比
    public float doubleCoinUpPercent;
    //结算增加金币数量
    public int gameOverCoinCount;
    /// <summary>
    /// Settlement coin percentage, paired with gameOverCoinCount above.
    /// </summary>
    public float gameOverCoinpercent;
    //局内使用道具时 增加经验数量
    public int immediatelyExpCount;
    //结算增加经验数量
    public int gameOverExpCount;
    /// <summary>
    /// Settlement experience percentage, paired with gameOverExpCount above.
    /// </summary>
    public float gameOverExppercent;
    //飞行道具多上升引擎百分比
    public float flyaddEnginepercent;
    //飞行状态下 引擎百分比
    public float flyEnginepercent;
    //飞行状态下 引擎消耗减少
    public float flyEngineConsumedown;
    //吸铁石
    public int MagnetGet;
    /// <summary>
    /// The Get, Timeadd and Iconget triple repeats for magnet, shield, enlarge and double coin.
    /// </summary>
    public float magnetTimeadd;
    public int magnetIconget;
    //护盾
    public int shieldGet;
    public float shieldTimeadd;
    public int shieldIconget;
    //变大
    public int enlargeGet;
    public float enlargeTimeadd;
    public int enlargeIconget;
    //双倍
    public int doubleCionGet;
    public float doubleCionTimeadd;
    public int doubleCionIconget;
    //双倍经验金币
    public int Expdoubleget;
    public float Expdoublepercent;
    //冲刺
    public int getchongci;
    public float chongcitime;
    //获得宝箱
    public int booldjieliget;
    //局内使用道具 钻石
    public int diamodget;
    //局内使用道具 金币
    public int cionget;    
}
