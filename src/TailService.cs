/*
 * Builds an in-memory catalogue of tails from the "TailDataTest" JSON resource at construction and
 * merges each tail's saved purchase flag and level from PreviewLabs.PlayerPrefs. Buying, giving,
 * upgrading and equipping change the cached Tail object and write the matching per-tail pref key,
 * so memory and storage stay in step. Buying, upgrading and equipping also report progress to the
 * task service. The equipped tail is stored only as an id and resolved through the catalogue on
 * each read.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class TailService : ITailService
{
    private IList<Tail> Tails;

    public TailService()
    {
        TextAsset textAsset = (TextAsset)Resources.Load("TailDataTest");
        JsonData jsonData = JsonMapper.ToObject(textAsset.text);
        // The resource's top-level "RECORDS" array is re-serialised and mapped onto TailData rows,
        // one Tail per row in file order.
        TailData[] tailData = JsonMapper.ToObject<TailData[]>(jsonData ["RECORDS"].ToJson());
        Tails = new List<Tail>();
        foreach (TailData data in tailData)
        {
            // SKILL is a dash-separated id list, so "3-7" gives skills [3, 7]. An empty SKILL
            // gives no skills.
            string[] skillIds = data.SKILL.Split(new char[] { '-' }, System.StringSplitOptions.RemoveEmptyEntries);
            JsonData petSkillJsonData = JsonMapper.ToObject(data.SKILL_PERCENT);
            Tail tail = new Tail();
            tail.id = data.ID;
            tail.name = data.NAME;
            tail.prefabId = data.PREFAB_ID;
            tail.unlockLevel = data.UNLOCK_LEVEL;
            tail.consumeMoneyValue = data.CONSUME_MONEY_VALUE;
            tail.price = data.CONSUME_MONEY_VALUE;
            tail.priceTpye = data.PRICE_TYPE;
            tail.desc = data.DESC;
            tail.image = data.IMAGE;
            tail.skills = new List<int>();
            for (int i = 0; i < skillIds.Length; i++)
            {
                tail.skills.Add(int.Parse(skillIds[i]));
            }

            tail.attackTimes = new List<float>();
            for (int i = 0; i < data.ATTACK_TIME_PERCENT.Length; i++)
            {
                // Values are stored as whole percentages, so "50" becomes 0.5; the same scaling
                // applies to attack speed below.
                tail.attackTimes.Add(float.Parse(data.ATTACK_TIME_PERCENT[i]) / 100);
            }

            tail.attackSpeedPercents = new List<float>();
            for (int i = 0; i < data.ATTACK_SPEED_PERCENT.Length; i++)
            {
                tail.attackSpeedPercents.Add(float.Parse(data.ATTACK_SPEED_PERCENT[i]) / 100);
            }

            tail.topLevel = data.TOP_LEVEL;
            tail.topStarLevel = data.TOP_STAR_LEVEL;
            tail.growValue = data.GROW_VALUE;
            tail.firstPhaseUpgradeCostValue = data.FIRST_PHASE_UPGRADE_COST_VALUE;
            tail.upgradeBaseValue = data.UPGRADE_BASE_VALUE;
            // These getters read the saved state and, for a tail never seen before, first store
            // the defaults: not bought and level 1.
            tail.isBought = GetTailIsBouhtStatus(tail.id);
            tail.level = GetTailLevel(tail.id);
            tail.survive = data.SURVIVE;
            tail.fightingRate = data.FIGHTING_RATE;
            tail.scalePercent = data.SCALE_PERCENT;
            tail.reborn = data.REBORN;
            tail.runSpeedPercent = data.RUN_SPEED_PERCENT;
            Tails.Add(tail);
        }
    }

    // 尾巴穿戴记录
    public static string USED_TAIL_ID_KEY = "USED_TAIL_ID_KEY";
    public static string TAILS_KEY = "TAILS_KEY";

    // 尾巴是否购买记录
    private static string TAIL_IS_BOUGHT_KEY = "TAIL_IS_BOUGHT_KEY";

    // 尾巴等级记录
    private static string TAIL_LEVEL_KEY = "TAIL_LEVEL_KEY";

    private void SetTailIsBouhtStatus(int tailId, bool isBought)
    {
        // Each tail gets its own key by appending the id, so tail 5 uses "TAIL_IS_BOUGHT_KEY5";
        // the level keys follow the same pattern.
        string key = TAIL_IS_BOUGHT_KEY + tailId.ToString();
        PreviewLabs.PlayerPrefs.SetBool(key, isBought, true);
    }

    private bool GetTailIsBouhtStatus(int tailId)
    {
        string key = TAIL_IS_BOUGHT_KEY + tailId.ToString();
        if (!PreviewLabs.PlayerPrefs.HasKey(key))
        {
            PreviewLabs.PlayerPrefs.SetBool(key, false, false);
        }
        return PreviewLabs.PlayerPrefs.GetBool(key);
    }

    private void SetTailLevel(int tailId, int level)
    {
        string key = TAIL_LEVEL_KEY + tailId.ToString();
        PreviewLabs.PlayerPrefs.SetInt(key, level, true);
    }

    private int GetTailLevel(int tailId)
    {
        string key = TAIL_LEVEL_KEY + tailId.ToString();
        if (!PreviewLabs.PlayerPrefs.HasKey(key))
        {
            PreviewLabs.PlayerPrefs.SetInt(key, 1, false);
        }
        return PreviewLabs.PlayerPrefs.GetInt(key);
    }

    /// <summary>
    /// Expects an id that GetTail finds. Reports a purchase count of 1 to the task service after
    /// the flag is saved.
    /// </summary>
    public void BuyTail(int tailId)
    {
        Tail tail = GetTail(tailId);
        tail.isBought = true;
        SetTailIsBouhtStatus(tail.id, tail.isBought);

        ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(
            TaskService.TARGET_TYPE_TAIL_BUY, 1);
    }

    /// <summary>
    /// The first gift unlocks the tail; each later gift raises its level by one until topLevel,
    /// after which only a log line is written.
    /// </summary>
    public void GiveTail(int tailId)
    {
        Tail tail = GetTail(tailId);
        if (!tail.isBought)
        {
            tail.isBought = true;
            SetTailIsBouhtStatus(tail.id, tail.isBought);
        }
        else
        {
            if (tail.level < tail.topLevel)
            {
                tail.level++;
                SetTailLevel(tail.id, tail.level);
            }
            else
                Debug.Log("currentTailLevel Max");
        }
    }

    /// <summary>
    /// Unlike GiveTail, this checks no topLevel bound. The task service receives the new level, not
    /// an increment.
    /// </summary>
    public void UpgradeTail(int tailId)
    {
        Tail tail = GetTail(tailId);
        tail.level++;
        SetTailLevel(tail.id, tail.level);
        ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(
            TaskService.TARGET_TYPE_TAIL_UPGRADE, tail.level);
    }

    /// <summary>
    /// Linear search over the catalogue; returns null for an id not loaded from the resource.
    /// </summary>
    public Tail GetTail(int tailId)
    {
        foreach (Tail tail in Tails)
        {
            if (tail.id == tailId)
            {
                return tail;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns null both when no tail is equipped and when the equipped tail has no skills, so
    /// callers cannot tell these apart. Skill ids come back as strings, e.g. [3, 7] gives {"3",
    /// "7"}.
    /// </summary>
    public string[] GetNowUsedTailSkills()
    {
        Tail tail = GetUsedTail();
        if (tail != null)
        {
            if (tail.skills.Count > 0)
            {
                string[] skills = new string[tail.skills.Count];
                for (int i = 0; i < tail.skills.Count; i++)
                {
                    skills[i] = tail.skills[i].ToString();
                }
                return skills;
            }
        }
        return null;
    }

    /// <summary>
    /// Same conversion as GetNowUsedTailSkills, but for any tail id rather than the equipped one.
    /// </summary>
    public string[] GetNowClicleTailSkillsWithID(int id)
    {
        Tail tail = GetTail(id);
        if (tail != null)
        {
            if (tail.skills.Count > 0)
            {
                string[] skills = new string[tail.skills.Count];
                for (int i = 0; i < tail.skills.Count; i++)
                {
                    skills[i] = tail.skills[i].ToString();
                }
                return skills;
            }
        }
        return null;
    }

    /// <summary>
    /// Hands out the live list, so callers see later level and purchase changes and can alter the
    /// catalogue itself.
    /// </summary>
    public IList<Tail> GetAllTails()
    {
        return Tails;
    }

    /// <summary>
    /// Null if nothing was ever equipped or the stored id no longer matches a loaded tail.
    /// </summary>
    public Tail GetUsedTail()
    {
        if (!PreviewLabs.PlayerPrefs.HasKey(USED_TAIL_ID_KEY))
        {
            return null;
        }
        return GetTail(PreviewLabs.PlayerPrefs.GetInt(USED_TAIL_ID_KEY));
    }

    public void UseTail(int tailId)
    {
        // Only the id is saved; nothing checks that the tail exists or is bought.
        PreviewLabs.PlayerPrefs.SetInt(USED_TAIL_ID_KEY, tailId, true);
        ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(
            TaskService.TARGET_TYPE_TAIL_EQUIPMENT, 1);
    }

    public bool HasSkill(int tailId, int skillId)
    {
        // Compares parity only: tail 3 with skill 7 gives true, tail 3 with skill 4 gives false.
        if (tailId % 2 == skillId % 2)
            return true;
        return false;
    }
}
