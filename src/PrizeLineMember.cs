/// <summary>
/// One prize line with up to three type-and-count pairs, a single-prize flag, a recall flag and an
/// OnRetryMileStonePrize value.
/// </summary>
public class PrizeLineMember
	
	{
		public bool isSinglePrize;
		public string prizeDesc;
		public string prizeType0;
		public int prizeType0Count;
		public string prizeType1;
		public int prizeType1Count;
		public string prizeType2;
		public int prizeType2Count;
		public bool needRecall;
		public OnRetryMileStonePrize onRetryMileStonePrize;
		public int eventId;

	}
