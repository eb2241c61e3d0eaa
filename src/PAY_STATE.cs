/// <summary>
/// Payment context: diamond market purchase, rebirth, or NONE.
/// </summary>
public enum PAY_STATE
{
    MARKET_DIAMOND_BUY,
    REBIRTH,
    NONE
}
