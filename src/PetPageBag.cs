/*
 * Builds the pet grid on this object's transform by cloning the PetCard prefab once per pet from
 * the pet data service, placing cards two per row, and padding with blank cards up to ten slots.
 * RefreshPetBag first destroys and detaches the old cards, then marks the pet in use, shows lock
 * overlays, and fills the static IdToGameObject map. ClickActiveFirstCard reads that map and the
 * first child, so it relies on a prior refresh. RefreshScrollViewPosition scrolls the parent panel
 * using the usedPetIndex recorded during refresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PetPageBag : MonoBehaviour
{
	//  宠物按钮的初始位置
	private Vector3 initialPosition = new Vector3 (-50, 169, 0);

	//  宠物按钮间距
	private float intervalX = 94.5f;
	/// <summary>
	/// Rows stack downward from initialPosition by this amount, and columns step right by
	/// intervalX.
	/// </summary>
	private float intervalY = 97.5f;

	//  宠物Id到物体对象的映射
	public static Dictionary<int, GameObject> IdToGameObject;

	//  宠物按钮行数
	private int lineNumber = 2;

	//  当前宠物在池塘的index
	private int usedPetIndex;

	//  池塘
	private UIPanel scrollPanel;

	/// <summary>
	/// The parent of this object, which carries the clipping UIPanel; it is assigned together with
	/// scrollPanel in RefreshScrollViewPosition.
	/// </summary>
	private GameObject srollGameobj;

	void Awake ()
	{
		// Because the map is static, the instance that ran Awake most recently owns the map that
		// every reader sees.
		IdToGameObject = new Dictionary<int, GameObject> ();

		//  监视刷新自己背包通知
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_PET_REFRESH_BAG);

		//  监视刷新点击到第一个通知
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_CLICK_ACTIVE_FIRST_CARD);
	}

	void Start ()
	{
		// Passes a fixed count of 20, not the real pet count; with usedPetIndex still at its
		// default of 0, nothing moves.
		RefreshScrollViewPosition (20);
	}

	public void RefreshPetBag ()
	{
		//  获取宠物信息
		IList<Pet> petInfoInBag = ServiceFactory.SharedFactory.GetPetDataService ().GetAllPets ();

		/* 清空 */
		//  清空池塘宠物信息的映射
		IdToGameObject.Clear ();
		//  清空池塘
		if (this.transform.childCount > 0)
		{
			for (int i = 0; i < this.transform.childCount; i++)
			{
				// Destroy is deferred to the end of the frame, so childCount stays stable while
				// this loop runs.
				Destroy (this.transform.GetChild (i).gameObject);
			}

			// Detaching removes the old cards at once, so the new cards start at child index 0 and
			// ClickActiveFirstCard finds them.
			this.transform.DetachChildren ();
		}

		//  获取被使用宠物的Id
		int usedPetId = -1;
		// usedPetId stays -1 when no pet is in use, so no card is marked unless a pet has that id.
		Pet usedPet = ServiceFactory.SharedFactory.GetPetDataService ().GetUsedPet ();
		if (usedPet != null)
		{
			usedPetId = usedPet.id;
		}

		//  拷贝宠物信息
		IList<Pet> actualPetsInBag = new List<Pet> ();
		for (int j = 0; j < petInfoInBag.Count; j++)
		{
			actualPetsInBag.Add (petInfoInBag [j]);
		}

		//  填充已有宠物信息
		for (int i = 0; i < actualPetsInBag.Count; i++)
		{
			//  克隆按钮
			GameObject petButton = ( GameObject )UnityEngine.Object.Instantiate (Resources.Load ("UI/Pet/PetCard"));
			petButton.transform.parent = this.transform;
			// Reparenting keeps world scale, so the local scale is reset.
			petButton.transform.localScale = Vector3.one;

			//  设置按钮的物理位置
			int quotOfIndex = i / lineNumber;
			int remainderOfIndex = i % lineNumber;
			// Slot 3, for example, gives row 1 and column 1, so x = -50 + 94.5 = 44.5 and y = 169
			// - 97.5 = 71.5.
			petButton.transform.localPosition = new Vector3 (initialPosition.x + intervalX * remainderOfIndex, initialPosition.y - intervalY * quotOfIndex, initialPosition.z);

			//  命名
			petButton.name = actualPetsInBag [i].id.ToString ();

			if (usedPetId == actualPetsInBag [i].id)
			{
				petButton.transform.GetChild (0).GetChild (0).gameObject.SetActive (true);
				petButton.transform.GetChild (0).GetChild (1).gameObject.SetActive (false);
				petButton.transform.GetChild (0).GetChild (2).gameObject.SetActive (false);
				petButton.transform.GetChild (3).gameObject.SetActive (true);
				// This index is kept for scrolling; it is not reset when no card matches.
				usedPetIndex = i;
			}

			//  锁
			if (!actualPetsInBag [i].owned)
			{
				// Every unowned card shows child 6, while child 7 appears only when the pet is
				// locked.
				if (actualPetsInBag [i].isLock)
				{
					petButton.transform.GetChild (6).gameObject.SetActive (true);
					petButton.transform.GetChild (7).gameObject.SetActive (true);
				}
				else
				{
					petButton.transform.GetChild (6).gameObject.SetActive (true);
					petButton.transform.GetChild (7).gameObject.SetActive (false);

					//  解锁宠物粒子
					if (ServiceFactory.SharedFactory.GetPetDataService ().GetPetTx (actualPetsInBag [i].id))
					{
						// The unlock particle is added only when GetPetTx returns true for this
						// pet id.
						GameObject TxPet = UnityEngine.Object.Instantiate (Resources.Load ("particles/chongwujiesuo")) as GameObject;
						TxPet.transform.parent = petButton.transform.GetChild (6);
						TxPet.transform.localPosition = Vector3.zero;
						TxPet.transform.localScale=Vector3.one;

						//  池塘内才播放动画，池塘外不播放
						HideTexiaoOutOfUIScoreView tx = petButton.AddComponent<HideTexiaoOutOfUIScoreView> ();
						// The parent's UIPanel is used as the visible area that decides when the
						// particle shows.
						tx.mUiPanel = this.transform.parent.GetComponent<UIPanel> ();
						tx.gameObjNeedActive = TxPet;
					} 
				}
			}
			else
			{
				petButton.transform.GetChild (6).gameObject.SetActive (false);
				petButton.transform.GetChild (7).gameObject.SetActive (false);
				// Owned cards lift child 2's sprite to depth 9.
				petButton.transform.GetChild (2).GetComponent<UISprite> ().depth=9;
			}

			//  刷新克隆出来的物体的控制脚本
			petButton.GetComponent<PetSelfControl> ().PetSelfRenewal (actualPetsInBag [i].id);

			//  添加映射
			IdToGameObject.Add (actualPetsInBag [i].id, petButton);
		}

		//  填充多余的空余按钮
		for (int i = actualPetsInBag.Count; i < 10; i++)
		{
			//  克隆按钮
			GameObject petButton = ( GameObject )UnityEngine.Object.Instantiate (Resources.Load ("UI/Pet/PetCard"));
			// This pads the grid to ten slots; with 7 pets, slots 7 to 9 are blank, and with ten
			// or more, none are added.
			petButton.transform.parent = this.transform;
			petButton.transform.localScale = Vector3.one;

			//  设置按钮的物理位置
			int quotOfIndex = i / lineNumber;
			int remainderOfIndex = i % lineNumber;
			petButton.transform.localPosition = new Vector3 (initialPosition.x + intervalX * remainderOfIndex, initialPosition.y - intervalY * quotOfIndex, initialPosition.z);

			//  将克隆物体上脚本去除
			UnityEngine.Object.Destroy (petButton.transform.GetComponent<PetSelfControl> ());

			// Blank cards lose PetSelfControl and never enter IdToGameObject.
			petButton.transform.GetChild (0).GetChild (0).gameObject.SetActive (false);
			petButton.transform.GetChild (0).GetChild (1).gameObject.SetActive (false);
			petButton.transform.GetChild (0).GetChild (2).gameObject.SetActive (true);
			petButton.transform.GetChild (1).gameObject.SetActive (false);
			petButton.transform.GetChild (2).gameObject.SetActive (false);
			petButton.transform.GetChild (3).gameObject.SetActive (false);
			petButton.transform.GetChild (4).gameObject.SetActive (false);

		}

	}


	/// <summary>
	/// Clicks the card of the pet in use, looked up by id; otherwise it clicks the first child.
	/// </summary>
	public void ClickActiveFirstCard ()
	{
		if (ServiceFactory.SharedFactory.GetPetDataService ().GetUsedPet () != null)
		{
			IdToGameObject [ServiceFactory.SharedFactory.GetPetDataService ().GetUsedPet ().id].GetComponent<PetSelfControl> ().ClickThis ();
		}
		else
		{
			transform.GetChild (0).GetComponent<PetSelfControl> ().ClickThis ();
		}
	}

	private void RefreshScrollViewPosition (int actualPetsCount)
	{
		srollGameobj = transform.parent.gameObject;
		scrollPanel = srollGameobj.GetComponent<UIPanel> ();

		// Scrolling happens only when the pet in use lies past the first ten slots, which are five
		// rows.
		if (usedPetIndex > 9)
		{
			// With a count of 20 and index 10, 20 - 19 = 1 ≥ 0, so the index becomes 0, three rows
			// are moved, and the distance is 97.5 × 3 - 40 = 252.5.
			if (actualPetsCount - (usedPetIndex + 9) >= 0)
			{
				// This overwrites the field itself, so a later call sees the reduced index.
				usedPetIndex = usedPetIndex - 10;

				int theLineToMove = usedPetIndex / 2 + 3;
				float distance = intervalY * theLineToMove - 40;

				srollGameobj.transform.localPosition += new Vector3 (0, distance, 0);
				// Moving the panel up and offsetting its clip by the opposite amount shifts the
				// visible content.
				scrollPanel.clipOffset += new Vector2 (0, -distance);
			}
			else
			{
				// With a count of 20 and index 12, (19 / 2) - 5 = 4 rows, and the distance is 97.5
				// × 4 - 40 = 350.
				int theLineToMove = (actualPetsCount - 1) / 2 - 5;
				float distance = intervalY * theLineToMove - 40;

				srollGameobj.transform.localPosition += new Vector3 (0, distance, 0);
				scrollPanel.clipOffset += new Vector2 (0, -distance);
			}
		}
	}
}
