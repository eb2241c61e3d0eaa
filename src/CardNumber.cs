using UnityEngine;

public class CardNumber : MonoBehaviour {
		// Use this for initialization
		void Start () {
				
		}
		
		// Update is called once per frame
		void Update () {
				
		}

		/// <summary>
		/// Maps a card index to its numeral sprite; any index outside 0 to 2 leaves the sprite name
		/// empty.
		/// </summary>
		public void ChangeCardNumber(int index){
				string numberText = string.Empty ;
				if(index == 0){
						numberText = "I";
				}else if(index == 1){
						numberText = "II";
				}else if(index == 2){
						numberText = "III";
				}

				UISprite numberSprite = this.GetComponent<UISprite>();
				numberSprite.spriteName = numberText ;
		}
}
