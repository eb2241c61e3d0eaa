/*
 * Loads stamina market items from a text resource once and caches them. GetMarketStaminalistDatas
 * parses the first six lines into MarketStaminaData records, splitting columns on tabs and spaces.
 * Later calls return the same cached ArrayList without reading the resource again.
 */
using UnityEngine;
using System.Collections;

//This class is get market item's data for item bag
public class MarketStaminaData
{

    public string name;
    public string icon;
    public int price;
    public int value;

    public MarketStaminaData(string _name, string _icon, int _price, int _value)
	{
		name = _name;
		icon = _icon;
        price = _price;
        value = _value;
	}

}

public class MarketStaminaDataProvider : MonoBehaviour
{
    /// <summary>
    /// Null until the first call, then shared by all callers, so a change made through the returned
    /// list is seen by every later caller.
    /// </summary>
    static ArrayList arrayList;

    public static ArrayList GetMarketStaminalistDatas()
    {
        if (arrayList == null)
        {
            arrayList = new ArrayList();
            //引入txt文件
            TextAsset txt = (TextAsset)Resources.Load("MarketWaterDataTest");
            //以\n为标志符，把txt文本读取到按行strLine字符串数组中
            string[] strLine = txt.text.Split('\n');
            // The resource must have at least six lines, and any lines after the sixth are
            // ignored.
            for (int i = 0; i < 6; i++)
            {
                //从各行strLine里按照“\t”的规则读取数据到strIndex数组中
                string[] strIndex = strLine[i].Split('\t', ' ');
                //此方法读取列数中间若有空白，空白会占用strIndex数组的[2],[3]等，需要清除空白
                strIndex = DeleteStringBlank.DeleteBlank(strIndex);

                //按照strIndex[]数组的顺序，依次建立实例化对象（注入参数），存储到arraylist中(取决于自定义类的注入参数个数和顺序)
                MarketStaminaData record = new MarketStaminaData(strIndex[0],
                                                strIndex[1],
                                                int.Parse(strIndex[2]),
                                                int.Parse(strIndex[3])
                                                );
                // Each record takes its columns in the order name, icon, price, value, and a price
                // or value that is not an integer throws before this add.
                arrayList.Add(record);
            }
        }
        //返回所获取的数据
        return arrayList;
    }

	void Start () {
     
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
