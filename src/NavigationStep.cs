/// <summary>
/// Identifies UI pages and markets for navigation; TOOL_BUY_PAGE_NEW comes last at value 18, apart
/// from TOOL_BUY_PAGE at 7.
/// </summary>
public enum NavigationStep
{
    HOME_PAGE,
    COIN_MARKET,
    DIAMOND_MARKET,
    STAMINA_MARKET,
    CARD_MARKET,
    TAIL_PAGE,
    TOOL_UPGRADE_PAGE,
    TOOL_BUY_PAGE,
    PLAYER_PAGE,
    PLAYER_BOOK_PAGE,
    PET_PAGE,
    PET_BOOK_PAGE,
    PET_MARKET,
    EVENT_PAGE,
    EVENT_DETAIL_PAGE,
    EVENT_RANK_PAGE,
    EVENT_MARKET,
    PUSH_MAP_PAGE,
    TOOL_BUY_PAGE_NEW
}
