/*
 * Keeps the list of character models the team runs through and swaps the one under the player when
 * the baton passes. Start fills characterChange from the line-up and spawns member 0.
 * SwitchToNextMember and GetNextMemberModel step the same index forward modulo characterCount, so
 * MemberSwitcher's preview names the model SelectRole loads next. Each swap replays a scale pulse
 * on the player's child 3, using a larger pulse while the player is enlarged.
 */
using UnityEngine;
using Holoville.HOTween;

public class SelectCharacter : MonoBehaviour {
    private string[] characterChange;
    private int characterCount;
    private int characterNumber;
    private GameObject tempPlayer;
    private GameObject playingRole;
	
    private Player playerScript;
    private Sequence seq;
    private Sequence seqInEnlarge;

    void Awake()
    {
    }
    //初始化角色（切换为动态加载）
    void Start()
    {
		playerScript = Player.sharedPlayer();
        seq = new Sequence();
        // autoKillOnComplete is off so the sequences survive completion and SelectRole can Restart
        // them on every swap.
        seq.autoKillOnComplete = false;       
        seq.Append(HOTween.To(Player.sharedPlayer().transform.GetChild(3), 0.15f, new TweenParms().Prop("localScale", new Vector3(2, 1.2f, 1.2f))));
        seq.Append(HOTween.To(Player.sharedPlayer().transform.GetChild(3), 0.15f, new TweenParms().Prop("localScale", new Vector3(1, 1f, 1f))));

        seqInEnlarge = new Sequence();
        seqInEnlarge.autoKillOnComplete = false;
        seqInEnlarge.Append(HOTween.To(Player.sharedPlayer().transform.GetChild(3), 0.15f, new TweenParms().Prop("localScale", new Vector3(3, 3, 3))));
        seqInEnlarge.Append(HOTween.To(Player.sharedPlayer().transform.GetChild(3), 0.15f, new TweenParms().Prop("localScale", new Vector3(2.5f, 2.5f, 2.5f))));

        characterNumber = 0;
        // The team runs in line-up order: each member's character model (PlayerData "model"); member 0 runs first, as
        // character18, and a line-up without cards is that one member.
        int[] team = ServiceFactory.SharedFactory.GetLineUpService().GetContinuousLineUp();
        // There is at least one slot even for an empty line-up; with three members the models are
        // at indices 0 to 2.
        characterCount = Mathf.Max(team.Length, 1);
        characterChange = new string[characterCount];
        characterChange[0] = "InGameCharacters/character18";
        // Index 0 is never looked up by card, so team[0] only counts toward the length.
        for (int i = 1; i < team.Length; i++) {
            int characterId = ServiceFactory.SharedFactory.GetCardService().GetCard(team[i]).characterId;
            characterChange[i] = (string)PlayerDataProvider.getPlayers()[characterId]["model"];
        }

        playingRole = ObjectPool.DefaultObjectPool.GetObjectFromPool("InGameCharacters/character18");

        playingRole.transform.parent = playerScript.transform.GetChild(3).GetChild(0);
        playingRole.transform.localPosition = new Vector3(0, 0, 0);
		// Member 0 starts with child 2 hidden, while SelectRole shows it for every later member.
		playingRole.transform.GetChild(2).gameObject.SetActive(false);
    }

	void Update () {
	}
	private void SetCharactorLayer(int playingRoleIndex) {
		Debug.Log("??????????????????????????????????????????????+ playingRoleIndex="+playingRoleIndex);
		// Only index 25 gets two nested parts moved to layer 0; every other index is left as it
		// came from the pool.
		if(playingRoleIndex == 25) {
			Debug.Log(playingRole.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(3).GetChild(0).GetChild(1).GetChild(0).gameObject.name);
			playingRole.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(3).GetChild(0).GetChild(1).GetChild(0).gameObject.layer = 0;
			playingRole.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(2).GetChild(0).GetChild(1).GetChild(0).gameObject.layer = 0;
		}
	}
	
    void SelectRole(int playingRoleIndex)
    {
        // The outgoing model goes back to the pool before the new one is taken and parented to the
        // same slot.
        if (playingRole != null) {
			ObjectPool.DefaultObjectPool.returnObjectToPool(playingRole);
		}
		
        Debug.Log("in there?????????????????????????????????????????????????????");
		playingRole = ObjectPool.DefaultObjectPool.GetObjectFromPool(characterChange[playingRoleIndex]);

        playingRole.transform.parent = playerScript.transform.GetChild(3).GetChild(0);
        playingRole.transform.localPosition = Vector3.zero;
		playingRole.transform.localRotation = Quaternion.identity;
		playingRole.transform.localScale = Vector3.one;
		playingRole.transform.GetChild(0).GetComponent<ShadowController>().enabled = true;

		SetCharactorLayer(playingRoleIndex);

		SwitchLaneParticleTurner switchTurner = playingRole.transform.GetChild(1).GetChild(0).GetComponent<SwitchLaneParticleTurner>();
		switchTurner.enabled = true;
		playingRole.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<SwitchLaneAnimation>().enabled = true;
		playingRole.transform.GetChild(2).gameObject.SetActive(true);

        Player.sharedPlayer().GetComponent<TailPositionFix>().SetupTailPosition();

		characterNumber = playingRoleIndex;
		// The enlarged variant scales to 3 and then 2.5, matching the enlarged size instead of
		// returning to 1.
		if(!Player.sharedPlayer().GetComponent<Enlarge>().isEnlarging()) {
			seq.Restart();
		}else{
			seqInEnlarge.Restart();
		}
		// This carries the invincibility blink over to the newly loaded model.
		if(Player.sharedPlayer().isInvincible()){
			switchTurner.StartBlink();
		}
    }

	public void SwitchToNextMember() {
		int[] lineUp = ServiceFactory.SharedFactory.GetLineUpService().GetLineUp();
		// The index wraps to 0 after the last member: with 3 members, index 2 goes to 0, and with
		// one member the same model is reloaded.
		int nextCharacter = (characterNumber+1) % characterCount;
        SelectRole(nextCharacter);
	}
	public string GetNextMemberModel() {
		int nextCharacter = (characterNumber+1) % characterCount;
		return characterChange[nextCharacter];
	}
}
