/*
 * Plain data holder for a task: type, target mode, character id set, target type and count, reward
 * list and further numeric settings.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Task
{
    public int id;
    public TaskType taskType;
    public int targetMode;
    public HashSet<int> characters;
    public bool isDisposable;
    public string targetType;
    public int targetCount;
    public string disc;
    public int levelType;
    public int isRewardType;
    public int pushMapRewardExp;
    public IList<Reward> rewards;
    public int taskTypeForDaliy;
}
