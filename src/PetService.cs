/*
 * Builds the pet catalogue at construction from the PetDataTest text resource. Each line is split
 * into eleven fields, staged as LitJson records, and turned into Pet objects whose level,
 * ownership and lock state are read from PreviewLabs.PlayerPrefs under a prefix plus the pet id.
 * Lookups scan this single list by id, and mutators change those same Pet instances and persist
 * the change. Buying draws an index from cumulative percentage thresholds until the drawn pet can
 * still level up, then upgrades the pet or grants it, and granting also unlocks it. The used pet
 * id persists in prefs; the default pet id lives only in memory.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class PetService : IPetService {

	/// <summary>
	/// Per-pet keys are a prefix followed by the id, so PET_LEVEL_KEY with id 3 gives
	/// "PET_LEVEL_KEY3".
	/// </summary>
	public static string PET_LOCK_KEY="PET_LOCK_KEY";
	public static string PET_TX_KEY="PET_TX_KEY";
	public static string PET_OWN_KEY="PET_OWN_KEY";
	public static string PET_LEVEL_KEY="PET_LEVEL_KEY";
	public static string USED_PET_ID_KEY="USED_PET_ID_KEY";
	public static string IS_ANYONE_PET_EQUIPMENT="IS_ANYONE_PET_EQUIPMENT";

	/// <summary>
	/// Filled once by the constructor; every lookup and mutation works on these same Pet instances.
	/// </summary>
	private IList<Pet> pets;
	/// <summary>
	/// -1 means no default has been set, which makes GetDefaultPet return the first loaded pet.
	/// </summary>
	private int defaultPetId=-1;
	//大量的宠物数据
	public  IGameDataService gameDataService=new GameDataService();

	public PetService()
	{
		var ta=(TextAsset)Resources.Load("PetDataTest");
		string strData=ta.text;
		// The resource is split on '\n' only, with one pet per line. Fields are split on both tabs
		// and spaces, so no field can contain a space. After DeleteStringBlank.DeleteBlank each
		// line needs at least eleven entries.
		string[] lines=strData.Split('\n');
		IList<PetData> rows=new List<PetData>();
		for(int i=0;i<lines.Length;i++)
		{
			string[] fields=lines[i].Split(new char[]{'\t',' '});
			fields=DeleteStringBlank.DeleteBlank(fields);
			PetData pd=new PetData();
			pd.name=fields[0];
			pd.id=fields[1];
			pd.star=fields[2];
			pd.model=fields[3];
			pd.desc=fields[4];
			pd.image=fields[5];
			pd.skills=fields[6];
			pd.lockPrice=fields[7];
			pd.onLockPriceType=fields[8];
			pd.onLockPrice=fields[9];
			pd.onLockLevel=fields[10];
			rows.Add(pd);
		}
		// Rows are first rebuilt as a LitJson array and then read back into Pet objects. Id, star
		// and prices go through int.Parse, so non-numeric text throws FormatException.
		JsonData jd=new JsonData();
		jd.SetJsonType(JsonType.Array);
		for(int i=0;i<rows.Count;i++)
		{
			JsonData record=new JsonData();
			record["name"]=rows[i].name;
			record["id"]=rows[i].id;
			record["star"]=rows[i].star;
			record["3dmodel"]=rows[i].model;
			record["desc"]=rows[i].desc;
			record["image"]=rows[i].image;
			// The skills field must be JSON text; it is parsed here and kept as JsonData on the
			// pet.
			record["skills"]=JsonMapper.ToObject(rows[i].skills);
			record["lockPrice"]=rows[i].lockPrice;
			record["onLockPriceType"]=rows[i].onLockPriceType;
			record["onLockPrice"]=rows[i].onLockPrice;
			record["onLockLevel"]=rows[i].onLockLevel;
			jd.Add(record);
		}
		IList<Pet> petList = new List<Pet> ();
		//初始化宠物数据
		for (int i = 0; i < jd.Count; i++) {
			string petName = (string)jd[i]["name"];
			int petId = int.Parse(jd[i]["id"].ToString());
			int petStar = int.Parse(jd[i]["star"].ToString());

			string desc= jd[i]["desc"].ToString();
			string model= jd[i]["3dmodel"].ToString();
			string image= jd[i]["image"].ToString();
			JsonData skills= jd[i]["skills"];

			string lockPrice=(string)jd[i]["lockPrice"];
			string onLockPriceType= jd[i]["onLockPriceType"].ToString();
			string onLockPrice=jd[i]["onLockPrice"].ToString();
			string onLockLevel= jd[i]["onLockLevel"].ToString();

			var pet = new Pet ();
			pet.name = petName;
			pet.id = petId;
			// Level, ownership and lock state come from prefs, not the resource. A first read
			// writes the defaults: level 1, not owned, locked.
			pet.level = GetPetLevel(pet.id);
			pet.quality = petStar;
			pet.owned = GetPetOwnedStatus(pet.id);
			pet.isLock = GetPetLockStatus(pet.id);

			pet.desc=desc;
			pet.model=model;
			pet.image=image;
			pet.skills=skills;

			pet.lockPrice=int.Parse(lockPrice);
			pet.onLockPriceType=onLockPriceType;
			pet.onLockPrice=int.Parse(onLockPrice);
			pet.onLockLevel=int.Parse(onLockLevel);

			petList.Add (pet);
		}
		pets = petList;
		//测试
		//OnlockPet (16);
	}

	#region IPetService
	/// <summary>
	/// Linear scan that returns null when no pet has the id. OwnPet, OnlockPet, UpgradePet and
	/// CanGoToNextLevel use the result without a null check, so they need an existing id.
	/// </summary>
	public Pet GetPet(int petId)
	{
		for (int i = 0; i < pets.Count; i++) {
			if(pets[i].id==petId)
			{
				return pets[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the ToString text of each skill entry of the pet stored under USED_PET_ID_KEY.
	/// Returns null when no id is stored or the stored id matches no pet.
	/// </summary>
	public string[] GetNowUsedPetSkills()
	{
		Pet pet=GetUsedPet();
		if(pet!=null)
		{
			string[] strs=new string[pet.skills.Count];
			for (int i = 0; i < pet.skills.Count; i++) {
				strs[i]=pet.skills[i].ToString();
			}
			return strs;
		}
		return null;
	}

	public IList<Pet> GetAllPets()
	{
		// Returns the internal list itself, so callers see and share later changes.
		return pets;
	}

	public string[] GetPetSkillsWithID(int id)
	{
		Pet pet=GetPet(id);
		if(pet!=null)
		{
			string[] strs=new string[pet.skills.Count];
			for (int i = 0; i < pet.skills.Count; i++) {
				strs[i]=pet.skills[i].ToString();
			}
			return strs;
		}
		return null;
	}

	/// <summary>
	/// The table is picked by the flag and passed to RandomPet. An owned pet is upgraded; any other
	/// is granted and, through SetPetOwnedStatus, unlocked. Returns that same Pet instance, or null
	/// when every draw was rejected.
	/// </summary>
	public Pet BuyPetSet(bool ishighQuality)
	{
		float[] probability;
		if (ishighQuality)
		{
			//钻石购买
			probability=gameDataService.GetBuyPetDiamondProbability();
		}
		else
		{
			//金币购买
			probability=gameDataService.GetBuyPetCoinProbability();
		}
		int rIndex=RandomPet(probability);
		if(rIndex!=-1)
		{
			// The drawn table index is used directly as a pet id, so table positions must line up
			// with pet ids.
			Pet pet=GetPet(rIndex);
			if(pet.owned)
			{
				UpgradePet(pet.id);
			}
			else
			{
				OwnPet(pet.id);
			}
			return pet;
		}
		else
		{
			return null;
		}
	}

	/// <summary>
	/// Sets the persisted flag to true; no method here sets it back.
	/// </summary>
	public void SetIsHaveanyOnePetEquipMent()
	{
		PreviewLabs.PlayerPrefs.SetBool(IS_ANYONE_PET_EQUIPMENT,true,true);
	}

	public bool GetIsHvaeOnyOnePetEquipMent()
	{
		return PreviewLabs.PlayerPrefs.GetBool(IS_ANYONE_PET_EQUIPMENT);
	}

	/// <summary>
	///随机抽取到的宠物id 
	/// </summary>
	/// <returns>The pet.</returns>
	/// <param name="buyPetProbability">Probability.</param>
	int RandomPet(float[] buyPetProbability)
	{
		// The thresholds are cumulative percentages against Random.value*100. Index 0 wins at or
		// below entry 0; otherwise index i wins when entry i-1 < draw <= entry i. With {50, 80,
		// 100}, a draw of 65 picks 1. A draw above the last entry leaves id as it was, since id is
		// not reset between attempts.
		int id=-1;
		int rslt=-1;
		// Makes up to 1000 draws and accepts one only if that pet is below its quality's top
		// level, so capped pets are skipped. If every draw is rejected, -1 is returned.
		for (int j = 0; j < 1000; j++) {
			float ran = Random.value * 100;
			if (ran <= buyPetProbability [0]) {
				id = 0;
			} else {
				for (int i = 1; i < buyPetProbability.Length; i++) {
					if (ran > buyPetProbability [i - 1] && ran <= buyPetProbability [i]) {
						id = i;
					}
				}
			}

			if(id==-1)
			{
				Debug.LogError("imposible probability");
			}
			
			Debug.LogError("petid "+id+" "+CanGoToNextLevel(id));
			if(CanGoToNextLevel(id))
			{
				Debug.LogError(id+"抽到它了");
				rslt=id;
				break;
			}
		}
		return rslt;
	}

	/// <summary>
	/// 购买目标宠物，如果已有该宠物则提升等级，否则获得该宠物
	/// </summary>
	/// <param name="targetId">目标宠物id</param>
	public void BuyTargetPet(int targetId)
	{
		// Unlike BuyPetSet there is no draw, and upgrading a pet already at its top level only
		// logs.
		Pet pet=GetPet(targetId);
		if(pet.owned)
		{
			UpgradePet(targetId);
		}
		else
		{
			OwnPet(targetId);
		}
	}

	/// <summary>
	/// Below the cap, adds one level, persists it and reports the new level to the task service as
	/// a pet-upgrade KPI; at the cap it only logs.
	/// </summary>
	public void UpgradePet(int petId)
	{
		if (CanGoToNextLevel(petId)) {
			var pet = GetPet (petId);
			pet.level ++;
			SetPetLevel (petId, pet.level);
			ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(TaskService.TARGET_TYPE_PET_UPGRADE,
			                                                           pet.level);
		} else {
			Debug.Log ("level max");
		}
	}

	/// <summary>
	/// Because SetPetOwnedStatus calls OnlockPet when owned is true, granting a pet also unlocks
	/// it.
	/// </summary>
	public void OwnPet(int petId)
	{
		var pet = GetPet (petId);
		pet.owned = true;
		SetPetOwnedStatus (petId, pet.owned);
	}
	
	/// <summary>
	/// Clears the lock both on the in-memory Pet and in prefs.
	/// </summary>
	public void OnlockPet(int petId)
	{
		var pet = GetPet (petId);
		pet.isLock = false;
		SetPetLockStatus (petId, pet.isLock);
	}
	
	/// <summary>
	/// True while the level is below the top level gameDataService gives for the pet's quality.
	/// With a top level of 5, level 4 returns true and level 5 returns false.
	/// </summary>
	public bool CanGoToNextLevel(int petId)
	{
		if (GetPet (petId).level >= gameDataService.GetPetTopLevelForQuality(GetPet(petId).quality)) {
			return false;
		} else {
			return true;
		}
	}

	/// <summary>
	/// Null when no id has been stored yet or the stored id matches no loaded pet.
	/// </summary>
	public Pet GetUsedPet()
	{
		if(!PreviewLabs.PlayerPrefs.HasKey(USED_PET_ID_KEY))
		{
			return null;
		}
		return GetPet( PreviewLabs.PlayerPrefs.GetInt(USED_PET_ID_KEY));

	}

	public void UsePet(int petId)
	{
		// Only the id is stored; GetUsedPet resolves it against the list on each call.
		PreviewLabs.PlayerPrefs.SetInt (USED_PET_ID_KEY, petId, true);
	}

	public void SetDefaultPet(int petId)
	{
		defaultPetId=petId;
	}

	public Pet GetDefaultPet()
	{
		// Falls back to index 0 of the loaded list, which throws if the list is empty.
		if(defaultPetId==-1)
		{
			return GetAllPets()[0];
		}
		else
		{
			return GetPet(defaultPetId);
		}
	}

	public void SetPetOwnedStatus(int petId, bool owned)
	{
		string petKey = PET_OWN_KEY + petId.ToString ();
		PreviewLabs.PlayerPrefs.SetBool (petKey, owned, true);
		if(owned)
		{
			OnlockPet(petId);
		}
	}

	/// <summary>
	/// A missing key is first written as false, so pets start unowned.
	/// </summary>
	public bool GetPetOwnedStatus(int petId)
	{
		string petKey = PET_OWN_KEY + petId.ToString ();
		if(!PreviewLabs.PlayerPrefs.HasKey(petKey))
		{
			//第一次使用默认宠物
			PreviewLabs.PlayerPrefs.SetBool(petKey,false,false);
		}
		return PreviewLabs.PlayerPrefs.GetBool (petKey);
	}
	
	public void SetPetLockStatus(int petId, bool isLock)
	{
		string petKey = PET_LOCK_KEY + petId.ToString ();
		PreviewLabs.PlayerPrefs.SetBool (petKey, isLock, true);
	}

	/// <summary>
	/// A missing key is first written as true, so every pet starts locked until OnlockPet runs.
	/// </summary>
	public bool GetPetLockStatus(int petId)
	{
		string petKey = PET_LOCK_KEY + petId.ToString ();
		if(!PreviewLabs.PlayerPrefs.HasKey(petKey))
		{
			//默认上锁
			PreviewLabs.PlayerPrefs.SetBool(petKey,true,false);
		}
		return PreviewLabs.PlayerPrefs.GetBool (petKey);
	}
	
	/// <summary>
	/// Always stores false, so GetPetTx returns true for an id only until this has been called for
	/// it.
	/// </summary>
	public void SetPetTX(int petId)
	{
		string petKey = PET_TX_KEY + petId.ToString ();
		PreviewLabs.PlayerPrefs.SetBool (petKey, false, true);
	}

	public bool GetPetTx(int petId)
	{
		string petKey = PET_TX_KEY + petId.ToString ();
		if(!PreviewLabs.PlayerPrefs.HasKey(petKey))
		{
			//第一次使用默认宠物
			PreviewLabs.PlayerPrefs.SetBool(petKey,true,false);
		}
		return PreviewLabs.PlayerPrefs.GetBool (petKey);
	}
	
	public void SetPetLevel(int petId, int level)
	{
		string petKey = PET_LEVEL_KEY + petId.ToString ();
		PreviewLabs.PlayerPrefs.SetInt (petKey, level, true);
	}
	
	/// <summary>
	/// A missing key is first written as 1, so new pets start at level 1.
	/// </summary>
	public int GetPetLevel(int petId)
	{
		string petKey = PET_LEVEL_KEY + petId.ToString ();
		if(!PreviewLabs.PlayerPrefs.HasKey(petKey))
		{
			//第一次使用默认宠物
			PreviewLabs.PlayerPrefs.SetInt(petKey,1,false);
		}
		return PreviewLabs.PlayerPrefs.GetInt (petKey);
	}

	/// <summary>
	/// Unlocks every pet whose onLockLevel equals level exactly; level 5 unlocks each pet loaded
	/// with onLockLevel 5. Ids are collected first, then unlocked one by one. A level matching no
	/// pet only logs an error message.
	/// </summary>
	public void UnlockPetByLevel(int level)
	{
		IList<int> petIds=new List<int>();
		for (int i = 0; i < pets.Count; i++) {
			if(pets[i].onLockLevel==level)
			{
				petIds.Add(pets[i].id);
			}
		}
		if(petIds.Count>0)
		{
			for (int j = 0; j < petIds.Count; j++) {
				Debug.LogError("解锁宠物id======"+petIds[j]);
				OnlockPet(petIds[j]);
			}
		}
		else
		{
			Debug.LogError("没有可以解锁的宠物");
		}
	}

	#endregion
}
