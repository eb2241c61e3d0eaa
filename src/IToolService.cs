/*
 * Declares tool operations keyed by TOOL_TYPE, covering level, duration, icon and count, alongside
 * mystery box calls for buying, looking up by id, and using a box.
 */
using System.Collections.Generic;

public interface IToolService
{
    IList<ToolInGame> GetAllToolsData();//获取所有的道具信息
    int GetToolLevel(TOOL_TYPE toolType);//获取道具等级
    void UpgradeLevel(TOOL_TYPE toolType);//升级道具

    MyseriousBox GetMyseriousBox(int myseriousBoxId);//获取神秘盒子
    MyseriousBox BuyMyseriousBox();//购买一个神秘盒子
    /// <summary>
    /// Returns a single box, so the interface exposes one active box rather than a list.
    /// </summary>
    MyseriousBox GetActiveMyseriousBox();//获取使用中的神秘盒子
    void UseMyseriousBox();//使用神秘盒子
    string[] GetNowActiveMyseriousBoxSkill();//当前使用中的神秘盒子的技能
    void BuyMyseriousBoxIndex(int myseriousIndex);

    float GetToolDuration(TOOL_TYPE toolType);//获取当前等级道具时间
    string GetToolIcon(TOOL_TYPE toolType);//获取相应道具的图标
    float GetToolTimeWithoutSkill(TOOL_TYPE type);

    int GetToolCount(TOOL_TYPE toolType);

    /// <summary>
    /// delta is a signed int, so the signature allows removing tools as well as adding them.
    /// </summary>
    void AddToolCount(TOOL_TYPE toolType, int delta);
}
