/// <summary>
/// Button names and click times are stored as one saved string; SplitString breaks it into the two
/// arrays.
/// </summary>
public interface IoperrateService
{
    /// <summary>
    /// 添加新的operrate操作
    /// </summary>
    /// <param name="buttonName">操作按钮的名字</param>
    /// <param name="operrateTime">操作所用时间</param>
    void AddOperrate(string buttonName, string operrateTime);
    /// <summary>
    /// 重置operrate操作
    /// </summary>
    void ResetOperrate();
    /// <summary>
    /// 分割存储好的string
    /// </summary>
    void SplitString();
    /// <summary>
    /// 获取英文按钮名称列表字符串数组
    /// </summary>
    string[] GetButtonNameInColums();
    /// <summary>
    /// 获取所有按钮点击时间列表字符串数组
    /// </summary>
    string[] GetOperratTimeInColums();

    /// <summary>
    /// Auto states are keyed by string; ResetKey clears the stored keys.
    /// </summary>
    void SetAutoState(string key,bool state);

    bool GetAutoState(string key);

    void ResetKey();

    string GetOperrateSave();
    void SetOperrateSave(string key ,string save);

}
