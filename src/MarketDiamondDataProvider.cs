/*
 * Loads the MarketDiamondDataTest text resource on the first call, parses lines into
 * MarketDiamondData records, and caches them in a static list that later calls return unchanged.
 */
using UnityEngine;
using System.Collections;

public class MarketDiamondDataProvider : MonoBehaviour {
	
	private static ArrayList arrayList = null;
	
	public static ArrayList GetMarketDiamondlistDatas(){

		if (arrayList == null) {

						arrayList = new ArrayList ();
			
						TextAsset textAsset = Resources.Load ("MarketDiamondDataTest") as TextAsset;
						string[] data = textAsset.text.Split ('\n');
						// Only the first six lines are read, whatever the file holds.
						for (int x=0; x<6; x++) {

								// Spaces also split fields, so a name containing a space would
								// shift later columns.
								string[] fields = data [x].Split (new char[]{'\t', ' '});
			
								fields = DeleteStringBlank.DeleteBlank (fields);
			
								MarketDiamondData record = new MarketDiamondData (fields [0], fields [1], int.Parse (fields [2]), int.Parse (fields [3]));
								arrayList.Add (record);
						}
				}
		return arrayList;
	}
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
