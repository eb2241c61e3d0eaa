/*
 * Pools GameObjects by name through a lazily created singleton on its own GameObject. Each name
 * maps to two hash sets: index 0 holds objects handed out, index 1 holds returned ones.
 * GetObjectFromPool reuses a returned object when one exists, otherwise loads a prefab from
 * Resources and instantiates it. Returns reparent the object under a hidden, inactive sleep object
 * and deactivate it, either at once or after a coroutine delay, and find its pool by the object's
 * name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class ObjectPool : MonoBehaviour {
	private static ObjectPool sharedObjectPool;
	private static GameObject sleepObject;
	//二级字典，第一层的keyobject的名字，该key下的value是一个链表！第一个数据是active的Object池，第二个数据是unactive的object池！
	private IDictionary<string,IList<ICollection<GameObject>>> pools;//存放有效数据池和无效数据池HashSet<>

	public static ObjectPool DefaultObjectPool
	{
		get 
		{
			// Unity's bool check is false for a null reference or a destroyed component, so the
			// pool and sleep object are rebuilt after OnDestroy or a level load clears the
			// reference.
			if(!sharedObjectPool){
				GameObject gameObject = new GameObject("Default Object Pool");
				sharedObjectPool = gameObject.AddComponent<ObjectPool>();
				sleepObject = new GameObject("sleep object");
				sleepObject.SetActive(false);

				sharedObjectPool.pools = new Dictionary<string, IList<ICollection<GameObject>>>();
			}	
			return sharedObjectPool;
		}
	}

	protected virtual void OnDestroy(){
		sharedObjectPool = null;
		sleepObject = null;
	}

	public GameObject GetSleepObject(){
		return sleepObject;
	}

	//重新设置对象为激活状态
	protected virtual void enableOldGameObject(GameObject obj){
		obj.transform.parent = null;
		obj.SetActive(true);
	}

	//从池子中获取对象！当objectname不存在的时候自动创建，若池子中没有则进行加载GameObject对象！
	public GameObject GetObjectFromPool(string objectName,Transform bornTransform=null,Transform localTransform=null){
		IList<ICollection<GameObject>> gameObjectList;
		if(pools.TryGetValue(objectName,out gameObjectList)==false){//不存在gameObject的名字，自动在池子中创建该Key！
			gameObjectList = new List<ICollection<GameObject>>(2);
			gameObjectList.Add(new HashSet<GameObject>());
			gameObjectList.Add(new HashSet<GameObject>());
			pools[objectName] = gameObjectList;
		}
		HashSet<GameObject> activeObjectSet = (HashSet<GameObject>)gameObjectList[0];//取出池子中活着的活动对象
		HashSet<GameObject> unactiveObjectSet = (HashSet<GameObject>)gameObjectList[1];//取出池子中休眠的死对象
		// Takes whichever object the set enumerates first; HashSet order is unspecified, so any
		// sleeping object may be reused.
		if(unactiveObjectSet.Count>0){//若休眠的对象池有可用资源，则直接返回休眠对象池第一个资源
			using (var enumerator=unactiveObjectSet.GetEnumerator()) {
				enumerator.MoveNext();
				GameObject oldObject = enumerator.Current;
				enableOldGameObject(oldObject);
				unactiveObjectSet.Remove(oldObject);
				activeObjectSet.Add(oldObject);
				if(oldObject.activeSelf==false){
					Debug.Log("old is not active!!!");
				}
				// Both reused and new objects start far off-screen at -9999 on each axis; callers
				// place them afterwards, for example by reparenting and setting localPosition.
				oldObject.transform.position = new Vector3(-9999,-9999,-9999);
				// A handed-out object's pool scripts are reset with the caller's transforms.
				foreach (PoolObjectBehavior behavior in oldObject.GetComponentsInChildren<PoolObjectBehavior>(true)) {
					behavior.Reset(bornTransform, localTransform);
				}
				return oldObject;
			}
		}
		//若池子中没资源，将在目录里取与objectName对应的物品生成新的对象


		GameObject newObject;
		
		// The name prefix picks the Resources folder: f_ names load from PrimitiveObjects/fudao,
		// seer_ names from PrimitiveObjects/seer, and others from PrimitiveObjects, so
		// "particles/gongji" loads PrimitiveObjects/particles/gongji.
		if(objectName.StartsWith("f_"))
		{
			Object loadObject = Resources.Load("PrimitiveObjects/fudao/"+objectName);
			// A missing resource is only logged here; Instantiate then receives null and throws.
			if(loadObject==null)
				Debug.LogError("objectName "+objectName + " cannot be instantiated!!!!");
			newObject = (GameObject)Object.Instantiate(loadObject);
		}
		else if(objectName.StartsWith("seer_"))
		{
			Object loadObject = Resources.Load("PrimitiveObjects/seer/"+objectName);
			if(loadObject==null)
				Debug.LogError("objectName "+objectName + " cannot be instantiated!!!!");
			newObject = (GameObject)Object.Instantiate(loadObject);
		}
		else
		{
			Object loadObject = Resources.Load("PrimitiveObjects/"+objectName);
			if(loadObject==null)
				Debug.LogError("objectName "+objectName + " cannot be instantiated!!!!");
			newObject = (GameObject)Object.Instantiate(loadObject);
		}
		
		
		// Resetting the name to the key drops Unity's "(Clone)" suffix, so returnObjectToPool can
		// find this pool by name.
		newObject.name = objectName;
		activeObjectSet.Add(newObject);//将新生成的对象添加到池子中的活跃对象池！
		newObject.transform.position = new Vector3(-9999,-9999,-9999);
		foreach (PoolObjectBehavior behavior in newObject.GetComponentsInChildren<PoolObjectBehavior>(true)) {
			behavior.Reset(bornTransform, localTransform);
		}
		return newObject;
	}
	
	//重新设置对象为关闭激活状态
	protected virtual void disableOldGameObject(GameObject obj){
		obj.transform.parent = sleepObject.transform;
		obj.SetActive(false);
	}

	public void returnObjectToPoolWithDelay(GameObject obj,float delay){
		StartCoroutine(returnObjectToPoolWithDelayPrivate(obj,delay));
	}

	IEnumerator returnObjectToPoolWithDelayPrivate(GameObject obj,float delay){
		yield return new WaitForSeconds(delay);
		returnObjectToPool(obj);
	}

	public void returnObjectToPool(GameObject gameObject){
		disableOldGameObject(gameObject);

		IList<ICollection<GameObject>> gameObjectList;
		// An object whose name has no pool entry is still deactivated and parked under the sleep
		// object, but no set tracks it.
		pools.TryGetValue(gameObject.name,out gameObjectList);
		if(gameObjectList!=null){
			HashSet<GameObject> activeObjectSet = (HashSet<GameObject>)gameObjectList[0];//取出池子中活着的活动对象
			HashSet<GameObject> unactiveObjectSet = (HashSet<GameObject>)gameObjectList[1];//取出池子中休眠的死对象
			activeObjectSet.Remove(gameObject);
			unactiveObjectSet.Add(gameObject);
		}
	}

	void OnLevelWasLoaded(int level){
		// Destroys every pooled object, handed out or sleeping, then drops the pools and the
		// singleton reference, so the next DefaultObjectPool access builds a fresh pool.
		foreach(string key in pools.Keys){
			foreach(var set in pools[key]){
				foreach(var ga in set){
					DestroyImmediate(ga);
				}
			}
		}
		pools = null;
		sharedObjectPool = null;
	}
}
