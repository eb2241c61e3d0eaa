/*
 * Shows a character's face by swapping the texture on one material slot of this object's renderer,
 * in response to the notifications registered in Awake. None of the handlers is called from inside
 * this class. The blink paths run two chained coroutines: the first sets the smiling texture and
 * the second restores the neutral one after a delay. The in-game blink skips both steps while the
 * player is in its die animation. Each texture path is a fixed prefix followed by characterId.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class FacialExpression : MonoBehaviour
{
	
	/// <summary>
	/// Appended to every texture path, so a texture must exist under expression/ for each id that
	/// is used.
	/// </summary>
	public int characterId;
	/// <summary>
	/// Index into the renderer's materials array for the slot that gets the face texture; it must
	/// be within that array.
	/// </summary>
	public int expressionIdx;
	
	// Use this for initialization
	void Awake ()
	{
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.INGAME_ON_EXPRESSION_BLINK);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.INGAME_ON_EXPRESSION_DIE);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.INGAME_ON_EXPRESSION_HAPPY);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.INGAME_ON_EXPRESSION_NORMAL);
        NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_ON_EXPRESSION_BLINK);
	}
	
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	private void OnExpressionBlink ()
	{
		StartCoroutine (Blink ());
	}

    private void UIOnExpressionBlink()
    {
        StartCoroutine(UIBlink());
    }

    private IEnumerator UIBlink()
    {
        // Random.Range with ints excludes the upper bound, so the wait is 1.1 or 2.1 seconds.
        yield return new WaitForSeconds(UnityEngine.Random.Range(1, 3) + 0.1f);
        GetComponent<Renderer>().materials [expressionIdx].mainTexture = (Texture)Resources.Load ("expression/biaoqing_xiao_" + characterId);
        StartCoroutine(UIRecoverExpression());
    }

    private IEnumerator UIRecoverExpression()
    {
        // Integer Range(1, 2) can only return 1, so the neutral face comes back after one second.
        yield return new WaitForSeconds(UnityEngine.Random.Range(1, 2));
        GetComponent<Renderer>().materials[expressionIdx].mainTexture = (Texture)Resources.Load("expression/biaoqing_pingchang_" + characterId);
    }

	//重写眨眼动作
	private IEnumerator Blink ()
	{
		yield return new WaitForSeconds(0.1f);
		
		// Checked after the delay, so a death that starts during the wait is not replaced by a
		// smile.
		if (!Player.sharedPlayer().inDieAnimation) {
			GetComponent<Renderer>().materials [expressionIdx].mainTexture = (Texture)Resources.Load ("expression/biaoqing_xiao_" + characterId);
			
			StartCoroutine (RecoverExpression ());
		}
	}
	
	private IEnumerator RecoverExpression ()
	{
		yield return new WaitForSeconds(1.0f);
		// Checked again so that a crying face set by OnExpressionDie during the second is kept.
		if (!Player.sharedPlayer().inDieAnimation) {
			GetComponent<Renderer>().materials [expressionIdx].mainTexture = (Texture)Resources.Load ("expression/biaoqing_pingchang_" + characterId);
		}
	}
	
	private void OnExpressionDie ()
	{
		GetComponent<Renderer>().materials [expressionIdx].mainTexture = (Texture)Resources.Load ("expression/biaoqing_ku_" + characterId);
	}
	
	private void OnExpressionHappy ()
	{
		GetComponent<Renderer>().materials [expressionIdx].mainTexture = (Texture)Resources.Load ("expression/biaoqing_xiao_" + characterId);
	}
	
	private void OnExpressionNormal ()
	{
		GetComponent<Renderer>().materials [expressionIdx].mainTexture = (Texture)Resources.Load ("expression/biaoqing_pingchang_" + characterId);
	}
}
