/*
 * Closes the player list: ClickThis hides the parent panel and every child under its first
 * grandchild, then posts the start-effect refresh notification.
 */
using UnityEngine;


public class PlayerListClose : MonoBehaviour {

		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		
		}

		void OnClick(){
				Debug.Log("喵星人5号");
		}

		public void ClickThis(){
				this.transform.parent.gameObject.SetActive(false);
				for(int i = 0 ; i < this.transform.parent.GetChild(0).GetChild(0).childCount; i++){
						this.transform.parent.GetChild(0).GetChild(0).GetChild(i).gameObject.SetActive(false);
				}
                NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_REFRESH_START_EFFECT);
		}
}
