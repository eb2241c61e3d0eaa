/*
 * Declares the session statistics contract: paired start and end timing marks for the UI,
 * battleground and result screens, counters for monsters created, killed or hitting the player and
 * for energy created or picked, round and download-day queries, and time and operation data
 * collected as string lists for upload.
 */
using System.Collections.Generic;
using UnityEngine;

public interface GameStatisticsService
{
    #region 游戏轮次及游戏下载天数

		int GetDownLoadGameDays();

		int GetCurrentGameRound();
		
		void SetCurrentGameRound();

    #endregion

    #region UI画面的开始及结束时间统计

		void SetStartUITiming();

		void SetEndUITiming();

    #endregion

    #region 游戏主画面的开始及结束时间统计

		void SetStartBattlegroundTiming();

		void SetEndBattlegroundTiming();

	#endregion

	#region 结束画面的开始及结束时间统计    

        void SetStartResultPageTiming();

		void SetEndResultPageTiming();

    #endregion

    #region 游戏人物的状态及操作统计    

		void SetLastOperate(int _LastOperate);

    #endregion

    #region 怪物，能量块数量统计

		void KillMonster();

		void CreateMonster();

		void HitByMonster();
	
		void PickEnergy();

		void CreateEnergy();

	#endregion

	#region 统计上传
		void SetStartGameWay(int _StartGameWay);

		void SetEndGameWay(int _EndGameWay);

		IList<string> CollectTheGameStatisticsDataTime();

		IList<string> CollectTheGameStatisticsDataOperate();
	
	#endregion



}
