/// <summary>
/// Explicit values fix each integer, so reordering members does not change them.
/// </summary>
public enum BagStatus
{
   NORMAL = 0,		//卡牌,宝石,蜥蜴普通状态
   UPGRADE = 1,		//卡牌,宝石,蜥蜴强化状态
   EVOLUTION = 2,	//卡牌进化状态
}
