/*
 * Picks a random item from a fixed list of 17 food names and shows it in the third child's label.
 * A left click starts cycling, which redraws the label with a new random entry every frame. A
 * right click stops the cycling and leaves the last pick visible. It also spawns a particle effect
 * under this object, which is destroyed after three seconds.
 */
using System.Collections.Generic;
using System;

using UnityEngine;
using System.Collections;

public class TextTest : MonoBehaviour {
	int index;
	int id;
	IList<string> foodList;	
	bool isStart;

	// Use this for initialization
	void Start () {
		foodList=new List<string>();
		foodList.Add("真味面馆");
		foodList.Add("牛王庙");
		foodList.Add("豌豆面");
		foodList.Add("勾魂面");
		foodList.Add("给机会");
		foodList.Add("串串");
		foodList.Add("鸡汤铺子");
		foodList.Add("蘸水肥肠");
		foodList.Add("万达皇城庙");
		foodList.Add("万达闷锅锅");
		foodList.Add("万达负一楼");
		foodList.Add("万达豆腐");
		foodList.Add("糊涂面");
		foodList.Add("老成都杂酱面");
		foodList.Add("烤肉");
		foodList.Add("冒菜");
		foodList.Add("新开火锅店");
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)) {
			isStart=true;
		}
		if(Input.GetMouseButtonDown(1)) {
			isStart=false;

			GameObject particleContainer=Instantiate(Resources.Load("particles/suijidaoju")) as GameObject;
			particleContainer.transform.parent=transform;
			particleContainer.transform.localPosition=Vector3.zero;
			particleContainer.transform.localScale=Vector3.one;

			Destroy(particleContainer,3);
		}
		if(isStart) {
			// The upper bound is exclusive, so ids span 0 to 16, matching the 17 entries.
			id=UnityEngine.Random.Range(0,17);
			transform.GetChild(2).GetComponent<UILabel>().text=foodList[id];
		}
	}

	void StartFood() {
		isStart=true;
	}

	void StopFood() {
		isStart=false;
		index=id;	
	}
}
