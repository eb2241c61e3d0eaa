/*
 * Plain data holders: an event task with typed fields and a list of EventReward entries, each a
 * string and a count.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EventTask
{
    public int id;
    public TaskType tsT;
    public int tgM;
    public string tgT;
    public int tgC;
    public IList<EventReward> re;
}
 
public class EventReward
{
    public string reT;
    public int reC;
}
