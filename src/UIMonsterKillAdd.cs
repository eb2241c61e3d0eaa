/*
 * On each enable, the sprite is reset to full opacity and two 1.5-second HOTween tweens start
 * together: alpha fades to 0 while the object rises linearly 80 units from its current local
 * position.
 */
using Holoville.HOTween;
using UnityEngine;

public class UIMonsterKillAdd : MonoBehaviour
{
	UISprite UiMonsterAdd;
	void OnEnable()
    {
        UiMonsterAdd = GetComponent<UISprite>();
		UiMonsterAdd.alpha =1;
        HOTween.To(UiMonsterAdd, 1.5f, new TweenParms().Prop("alpha", 0f));
		HOTween.To(transform, 1.5f, new TweenParms()
			.Prop("localPosition",new Vector3(0, 80, 0), true)
			.Ease(EaseType.Linear));      
    }
	void reset()
	{
       
    }
		void destroyed()
	{	
				destroyed();
	}
	void Update()
	{

	}
}
