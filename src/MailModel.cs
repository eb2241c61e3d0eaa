/*
 * Plain data holders with no behaviour: friend and system mails carry id, name, description, gift
 * type and count; system mails add notification flag, text and target open id.
 */
using UnityEngine;

public class FriendMail
{
    public int id;
    public string name;
    public string description;
    public string giftType;
    public int giftCount;
}

public class SignInPrize
{
    public string prizeTypeNumber;
    public int count;
}

public class SystemMail
{
    public int id;
    public string name;
    public string description;
    public bool isNotification;
    public string text;
    public string giftType;
    public int giftCount;
    public string targetOpenId;
}
