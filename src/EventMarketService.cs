using UnityEngine;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// The goods of the event market, in slot order, from EventMarketData.
/// </summary>
public class EventMarketService : IEventMarketService
{
	private List<EventMarketGood> goods;

	public List<EventMarketGood> GetExchangeItems ()
	{
		return goods ?? (goods = JsonMapper.ToObject<List<EventMarketGood>> (((TextAsset)Resources.Load ("EventMarketData")).text));
	}
}
