using UnityEngine;

/// <summary>
/// The home UI's sounds: the sources the scene gives it, and the music and sound switches of the
/// settings applied to them as volumes (1 on, 0 off), the saved ones from the start.
/// </summary>
public class UIAudioController : MonoBehaviour
{
	private static UIAudioController sharedInstance;

	public AudioSource backgroundMusic;
	public AudioSource PushMapGetRewardAudio;
	public AudioSource SignInSuccessAudio;
	public AudioSource buySuccessAudio;
	public AudioSource petAndTailUpgradeAudio;
	public AudioSource toolUpgradeAudio;
	public AudioSource prizePanelAudio;
	public AudioSource buyCardOrPetOnceAudio;
	public AudioSource buyCardFiveTimesAudio;

	public static UIAudioController sharedUIAudio ()
	{
		return sharedInstance;
	}

	void Awake ()
	{
		sharedInstance = this;
	}

	void Start ()
	{
		SetMusicVolumes (ServiceFactory.SharedFactory.GetUserInfoService ().GetMusicStutas ());
		SetAudioVolmes (ServiceFactory.SharedFactory.GetUserInfoService ().GetAudioStutas ());
	}

	public void SetMusicVolumes (int volume)
	{
		backgroundMusic.volume = volume;
	}

	public void SetAudioVolmes (int volume)
	{
		foreach (AudioSource sound in new AudioSource[] { PushMapGetRewardAudio, SignInSuccessAudio, buySuccessAudio, petAndTailUpgradeAudio,
			toolUpgradeAudio, prizePanelAudio, buyCardOrPetOnceAudio, buyCardFiveTimesAudio }) {
			sound.volume = volume;
		}
	}
}
