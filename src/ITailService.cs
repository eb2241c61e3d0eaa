/*
 * Declares the tail operations: listing tails, lookup by id, buying, giving, using and upgrading a
 * tail, and reading the skills of the tail in use.
 */
using System.Collections.Generic;

public interface ITailService
{
    IList<Tail> GetAllTails();
    bool HasSkill(int tailId,int skillId);
    Tail GetUsedTail();
    void BuyTail(int tailId);
    void GiveTail(int tailId);
    void UseTail(int tailId);
    void UpgradeTail(int tailId);
    Tail GetTail(int tailId);

    string[] GetNowUsedTailSkills();

    string[] GetNowClicleTailSkillsWithID(int id);

}
