// The game scene "JinX_0920": the runner's rig "Momo" (camera target, player, road followers), the first road "road-vvv"
// with the start sections, the camera rig, the HUD with the start button and the result page, the newbie guide's UI, and the scene objects the run's scripts look
// up by name. Inspector values are set here before the objects wake, as a loaded scene has them.
using System.IO;
using System.Reflection;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void Game()
		{
			// The sound service the scene's scripts play through (UIStartGameCountDown starts the music in its Start).
			JinxAudioService.getAudioService();
			// The path data the editor baked: Path's edit-mode code run once on every road piece.
			Make("CreatPathData", null, typeof(PathData));
			MethodInfo createData = typeof(global::Path).GetMethod("CreateData", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (string file in Directory.GetFiles(System.IO.Path.Combine(Resources.Root, "PrimitiveObjects"), "road-*.view"))
			{
				GameObject piece = (GameObject)Resources.Load("PrimitiveObjects/" + System.IO.Path.GetFileNameWithoutExtension(file));
				createData.Invoke(piece.GetComponentInChildren<global::Path>(true), null);
			}
			Road("road-vvv", Vector3.zero).AddComponent<FirstRoadBootstrap>();
			Road("road-sea-start", new Vector3(0f, -100f, 0f));
			Road("road-Fever-Start", new Vector3(4000f, 4000f, 0f));

			GameObject rig = Make("CameraRig", null, typeof(Animation));
			Make("Main Camera", rig.transform, typeof(Camera)).tag = "MainCamera";
			MakeInactive("Effect", Make("jieliEffect", null).transform);
			Make("SuperjumpMagnetTrigger", null, typeof(BoxCollider)).GetComponent<BoxCollider>().isTrigger = true;
			GameObject selector = Make("roadblockSelector", null);
			// The right branch's obstacle manager (RoadManager shows it at a split): one path only, the last level's pattern on the branch.
			MakeInactive("RightBranchObstacles", selector.transform, typeof(RoadBlockSelector), typeof(ObstacleManager)).GetComponent<ObstacleManager>().onePathOnly = true;

			// Momo starts away from the road; FirstRoadBootstrap puts it at the origin, on the first road's trigger.
			GameObject momo = MakeInactive("Momo", null);
			momo.transform.position = new Vector3(0f, 0f, -50f);
			GameObject target = Make("CameraTarget", momo.transform);
			GameObject playerObject = Make("Player", momo.transform, typeof(BasicMovement), typeof(CameraManager), typeof(FollowCamera),
				typeof(FeverModeManager), typeof(DoubleCoinManager), typeof(MagnetManager), typeof(ToolParticleActiveManager), typeof(InGameStats),
				typeof(SpeedManager), typeof(InputManager), typeof(Player), typeof(PetPositionFix), typeof(ElfPositionFix), typeof(Enlarge), typeof(ObstacleFlyaway),
				typeof(TailPositionFix), typeof(SelectCharacter));
			GameObject follower = Make("RoadFollowerTrigger", momo.transform, typeof(BoxCollider), typeof(RoadFollower), typeof(RoadManager),
				typeof(RoadSelector), typeof(PatternManager), typeof(RoadCreateManager), typeof(TurningCamera));
			GameObject fever = Make("FeverFollowerTrigger", momo.transform, typeof(BoxCollider), typeof(RoadFollower));
			Make("Child4", momo.transform);
			// The road's obstacle manager, which lays the level's objects (coins, the guide's triggers) along the roads,
			// each level's from the start of a road on; it wakes when Player.Init shows it: after the scene's load,
			// which drops the object pool made before it.
			ObstacleManager obstacles = MakeInactive("Child5", momo.transform, typeof(RoadBlockSelector), typeof(ObstacleManager)).GetComponent<ObstacleManager>();
			obstacles.patternInterval = 20f;
			obstacles.switchAtRoadStartOnly = true;
			follower.GetComponent<BoxCollider>().isTrigger = true;
			fever.GetComponent<BoxCollider>().isTrigger = true;

			Player player = playerObject.GetComponent<Player>();
			playerObject.transform.localPosition = new Vector3(0f, 1f, 0f);
			Make("PlayerNoumenon", playerObject.transform, typeof(BoxCollider), typeof(RoadFollowerCreateRoadTrigger)).GetComponent<BoxCollider>().isTrigger = true;
			Make("Child1", playerObject.transform);
			Make("Child2", playerObject.transform);
			Make("Character", Make("Model", playerObject.transform, typeof(Animation)).transform);
			Make("Effects", playerObject.transform);
			Make("Child5", playerObject.transform);
			GameObject blood = Make("Blood", playerObject.transform);
			for (int i = 0; i < 3; i++) Make("Blood" + i, blood.transform, typeof(MeshRenderer));
			// The magnet's reach, across the three lanes and ahead: switched on while the magnet lasts, it pulls in the coins it meets.
			BoxCollider reach = Make("MagnetTrigger", playerObject.transform, typeof(BoxCollider), typeof(MagnetTrigger)).GetComponent<BoxCollider>();
			reach.isTrigger = true;
			reach.center = new Vector3(0f, 0f, 10f);
			reach.size = new Vector3(10f, 6f, 24f);
			reach.enabled = false;

			follower.GetComponent<RoadFollower>().speed = 25f;
			fever.GetComponent<RoadFollower>().speed = player.ferverModeSpeed;
			BasicMovement movement = playerObject.GetComponent<BasicMovement>();
			movement.roadFollower = follower.GetComponent<RoadFollower>();
			movement.groundLevel = 1f;
			// The dive and the jump as the player's own numbers make them (down to -1 in 0.2 s, up 5.9 in 0.56 s).
			movement.downLevel = -1f;
			movement.downTransitionTime = 0.2f;
			movement.normalVelocityY = 21.0714f;
			movement.normalGravity = -37.6276f;
			FollowCamera followCamera = playerObject.GetComponent<FollowCamera>();
			followCamera.targetObject = target;
			followCamera.height = followCamera.heightBackUp = 5f;
			followCamera.backward = 10f;
			followCamera.cameraBaseHeight = 2f;
			followCamera.cameraBaseFront = 5f;
			followCamera.jumpCameraTargetHeightRatio = followCamera.jumpCameraHeightRatio = 0.3f;
			followCamera.cameraFarClip = 300f;

			GameObject ui = Make("UI Root", null, typeof(MyButtonStrategyService));
			Make("Camera", ui.transform, typeof(Camera), typeof(UICamera));
			GameObject cover = Make("LoadingCover", ui.transform, typeof(LoadingCoverManager));
			Make("Cover", cover.transform);
			Make("Score", ui.transform, typeof(UILabel), typeof(UIScore));
			PlayingHud(ui.transform, playerObject.transform);
			GameObject countDown = Make("StartGameCountDown", ui.transform, typeof(UIStartGameCountDown));
			MyButton start = MakeInactive("StartButton", countDown.transform, typeof(MyButton)).GetComponent<MyButton>();
			start.target = countDown;
			start.onClickName = "StartGame";
			start.isHavePictureChange = true;

			// The result page after death, dug into by child index: the page (0) holds the kill labels (0, 1), the normal and
			// best kill views (2, 3), then the score, distance and coin labels and the restart and return buttons. The
			// settlement (ResultControl) is enabled when it shows.
			GameObject result = Make("ResultPage", ui.transform, typeof(ResultPage));
			GameObject page = MakeInactive("Page", result.transform);
			Make("KillCount", page.transform, typeof(UILabel));
			Make("BestKillCount", page.transform, typeof(UILabel));
			Make("NormalKill", page.transform);
			MakeInactive("BestKill", page.transform);
			Make("Score", page.transform, typeof(UILabel), typeof(ResultScore));
			Make("Distance", page.transform, typeof(UILabel), typeof(ResultDistance));
			UILabel coins = Make("Coins", page.transform, typeof(UILabel)).GetComponent<UILabel>();
			MyButton restart = Make("RestartButton", page.transform, typeof(MyButton)).GetComponent<MyButton>();
			restart.target = result;
			restart.onClickName = "ReStartGame";
			restart.isHavePictureChange = true;
			Make("ReturnButton", page.transform, typeof(UIReturnToMenu));
			ResultControl settlement = Make("ResultControl", null, typeof(ResultControl)).GetComponent<ResultControl>();
			settlement.coinLabel = coins;
			settlement.bestScoreLabel = Make("BestScore", page.transform, typeof(UILabel)).GetComponent<UILabel>();
			settlement.enabled = false;

			// The newbie guide's UI, dug into by child index: 0 the hints by icon number (1 to 4 the swipes left, right,
			// up, down, 5 the plain text, 0 the blank of the steps that wait for a trigger), each with its arrow, text
			// and backing; 1 the coaches' lines (the guide has none); 4 the effects.
			GameObject guide = Make("NewbieGuide", ui.transform, typeof(NewbieGuideUIManager));
			GameObject hints = Make("Hints", guide.transform);
			foreach (string hint in new[] { "Blank", "Left", "Right", "Up", "Down", "Text" })
			{
				GameObject icon = MakeInactive(hint, hints.transform);
				if (hint == "Blank") continue;
				Make("Arrow", icon.transform, typeof(UISprite));
				Make("Label", icon.transform, typeof(UILabel));
				GameObject back = Make("Back", icon.transform);
				Make("Back0", back.transform, typeof(UISprite));
				Make("Back1", back.transform, typeof(UISprite));
			}
			Make("Coaches", guide.transform);
			Make("Child2", guide.transform);
			Make("Child3", guide.transform);
			Make("Effects", guide.transform);
			GameSpecial(momo, player);
			momo.SetActive(true);
		}

		// A road piece of the scene (a straight one), named and placed as the first road is.
		static GameObject Road(string name, Vector3 position)
		{
			GameObject road = (GameObject)Object.Instantiate(Resources.Load("PrimitiveObjects/road-straight"));
			road.name = name;
			road.transform.position = position;
			return road;
		}
	}
}
