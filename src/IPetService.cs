using System.Collections.Generic;

/// <summary>
/// Pet ids passed to every member here are the same key space; owned, locked, level and effect
/// flags are all looked up per id.
/// </summary>
public interface IPetService
{
    Pet GetPet(int petId);
    IList<Pet> GetAllPets();
    /// <summary>
    /// Returns the pet obtained, so callers can show the result of the purchase; the flag picks the
    /// high-quality pool.
    /// </summary>
    Pet BuyPetSet(bool ishighQuality);//购买宠物
    void BuyTargetPet(int targetId);//购买宠物
    void UpgradePet(int petId);//升级宠物
    void SetDefaultPet(int petId);//设置宠物和装饰的默认值（为了让第一个buy按钮可用）
    Pet GetDefaultPet();//获取默认宠物
    Pet GetUsedPet();//获取使用的宠物
    void UsePet(int petId);//使用宠物
    void SetPetOwnedStatus(int petId, bool owned);
    bool GetPetOwnedStatus(int petId);
    void SetPetLevel(int petId, int level);
    int GetPetLevel(int petId);
    bool CanGoToNextLevel(int petId);

    /// <summary>
    /// Returns the skills of whichever pet GetUsedPet reports, so the result changes after UsePet.
    /// </summary>
    string[] GetNowUsedPetSkills();

    string[] GetPetSkillsWithID(int id);
    void OwnPet(int petId);

    void SetPetLockStatus(int petId, bool isLock);//设定宠物解锁状态



    bool GetPetLockStatus(int petId);//获取宠物解锁状态    可以显示lock图片

    /// <summary>
    /// 单独解锁宠物
    /// </summary>
    /// <param name="petId"></param>
    void OnlockPet(int petId);

    /// <summary>
    /// 宠物出现特效
    /// </summary>
    /// <param name="petId"></param>
    void SetPetTX(int petId);

    /// <summary>
    /// 获得宠物出现特效
    /// </summary>
    /// <param name="petId"></param>
    bool GetPetTx(int petId);

    /// <summary>
    /// 解锁宠物按等级
    /// </summary>
    /// <param name="level"></param>
    void UnlockPetByLevel(int level);

    /// <summary>
    /// 是否有pet装备过
    /// </summary>
    void SetIsHaveanyOnePetEquipMent();

    /// <summary>
    /// 获取是否pet装备过
    /// </summary>
    bool GetIsHvaeOnyOnePetEquipMent();
}
