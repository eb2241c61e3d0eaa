/*
 * Declares the audio contract: loading sources, playing a named sound at a given volume and
 * stopping it, and playing, pausing, resuming or stopping named background music; ChannelIdBox
 * lists sixteen channel identifiers.
 */
using UnityEngine;

public enum ChannelIdBox {
	t0,    
	t1,    
	t2,    
	t3,    
	t4,    
	t5,    
	t6,    
	t7,    
	t8,    
	t9,    
	t10,    
	q0,    
	q1,    
	q2,    
	q3,    
	q4,    
}

public interface AudioService {

    #region 播放器操作
	void LoadAudioSources();

	void PlaytAudio(string sourceName, float Volume);

	void GetCanUsedAudioSource();

	void PlayBGM(string sourceBGMName);

	void pauseBGM(string sourceBGMName);

	void continuedBGM(string sourceBGMName);

	void StopBGM(string sourceBGMName);

	void StopAudio(string sourceName);

    #endregion

}
