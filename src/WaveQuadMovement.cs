/*
 * Moves a pooled group of child objects in a repeating wave. Each cycle they ease forward and
 * right, then back and left, by the configured distances plus a per-child random extra. Reset
 * randomizes each child's scale, X offset and Z start, and arms the cycle. Update advances a cycle
 * timer by Player.dt and calls goForward whenever the timer passes moveTimeForward +
 * moveTimeBackward. Positions use a quadratic ease-in-out between startPositions and endPositions.
 */
using UnityEngine;
using System;

/// <summary>
/// 用于跳跃的小球的运动控制编制
/// </summary>
public class WaveQuadMovement : PoolObjectBehavior {

	// 缩放比例的随机值
	public float scaleRandomness;

	// 缩放时间
	public float scaleTime = 0.5f;

	/// <summary>
	/// Time into the current phase; -1 means idle after the backward phase until goForward sets it
	/// to 0.
	/// </summary>
	private float tweenDuration = -1;


	// 移动前进的时间
	public float moveTimeForward = 2;
	// 移动后退的时间
	public float moveTimeBackward = 2;

	// 波浪组的长度
	public float waveGroupLength = 16;

	// 向前走的距离
	public float forward = 10;

	//向后退的距离
	public float backward = 5;

	// 左右偏移量
	public float left;
	public float right;

	// 左右偏移量的随机值
	public float leftRightRandomness;

	// z轴上的随机值
	public float zRandomness;

	public float WaveXPositionRandomness;

	/// <summary>
	/// Per-child arrays are created with four entries in Reset, so the group must have at most four
	/// children.
	/// </summary>
	float[] leftRightRandomArray;

	float[] zRandomArray;

	float[] scaleRandomArray;

	Vector3[] startPositions;

	Vector3[] endPositions;

	bool isForwarding;

	/// <summary>
	/// Time since the current cycle began; -1 after Reset makes the next Update start the first
	/// cycle.
	/// </summary>
	float duration;

	bool alive;

	bool scaleReverse;

	float scaleDuration;

	public float scale = 2;

	int randomParticle = 5;

	Vector3 easeInOutQuad (float t, Vector3 b, Vector3 c)
	{
		// The total duration passed is 1, so t is a 0 to 1 fraction, and c is the change, not the
		// end point.
		return new Vector3(Quad.EaseInOut(t, b.x, c.x, 1), Quad.EaseInOut(t, b.y, c.y, 1), Quad.EaseInOut(t, b.z, c.z, 1));
	}

	void  Awake ()
	{

	}

	// Update is called once per frame
	void  Update ()
	{
		if (alive)
		{
			// Overshoot carries into the next cycle: with 2 + 2 s phases, a duration of 4.03
			// becomes 0.03.
			if (duration == -1 || duration > moveTimeForward + moveTimeBackward)
			{
				if (duration == -1) 
				{
					duration = 0;
				} 
				else 
				{
					duration -= moveTimeForward + moveTimeBackward;
				}

				goForward();
			}

			duration +=  Player.dt;
			tweenDuration += Player.dt;

			if (tweenDuration >= 0)
			{
				if (isForwarding)
				{
					float fraction = tweenDuration / moveTimeForward;
					for (int i = 0; i < transform.childCount; i++)
					{
						transform.GetChild(i).localPosition = easeInOutQuad(fraction, startPositions[i], endPositions[i] - startPositions[i]) ;
					}
					
					if (fraction >= 1)
					{
						// The backward target subtracts the same random extras. Each cycle
						// therefore nets right − left in X and forward − backward in Z, which is
						// +5 with the defaults.
						isForwarding = false;
						tweenDuration = 0;
						
						for (int i = 0; i < transform.childCount; i++)
						{
							startPositions[i] = endPositions[i];
							endPositions[i] = new Vector3( startPositions[i].x - (left + leftRightRandomArray[i]), startPositions[i].y, startPositions[i].z - (backward + zRandomArray[i]));
						}
					}
				}
				else
				{
					float fraction = tweenDuration / moveTimeBackward;
					for (int i = 0; i < transform.childCount; i++)
					{
						transform.GetChild(i).localPosition = easeInOutQuad(fraction, startPositions[i], endPositions[i] - startPositions[i]) ;
					}
					
					if (fraction >= 1)
					{
						// Idle until the cycle timer triggers goForward; with the default 2 + 2 s
						// phases, this lasts about a frame.
						tweenDuration = -1;
					}
				}
			}
		}
	}

	public override void Reset(Transform bornTransform, Transform localTransform)
	{
		alive = true;
		
		duration = -1;
		tweenDuration = -1;
		
		isForwarding = false;
		
		if (leftRightRandomArray == null)
		{
			int n = 4;
			leftRightRandomArray = new float[n];
			zRandomArray = new float[n];
			scaleRandomArray = new float[n];
			startPositions = new Vector3[n];
			endPositions = new Vector3[n];
		}
		
		for (int i = 0; i < transform.childCount; i++) 
		{
			// Uniform scale between 1 and 1 + scaleRandomness.
			scaleRandomArray[i] = UnityEngine.Random.Range(0, scaleRandomness);
			transform.GetChild(i).gameObject.transform.localScale = new Vector3(1 + scaleRandomArray[i],1+scaleRandomArray[i],1+scaleRandomArray[i]);
			
			leftRightRandomArray[i] = UnityEngine.Random.Range(0, leftRightRandomness);
			zRandomArray[i] = UnityEngine.Random.Range(0, zRandomness);

			// Z is replaced by a random start between 0 and waveGroupLength; X is jittered by up
			// to ±WaveXPositionRandomness/2.
			float randZ = UnityEngine.Random.Range(0, waveGroupLength);
			float randX = UnityEngine.Random.Range(0, WaveXPositionRandomness) - WaveXPositionRandomness/2f;
			transform.GetChild (i).localPosition = 
				new Vector3(
					transform.GetChild (i).localPosition.x + randX, 
					transform.GetChild (i).localPosition.y,
					randZ
				);
		}

		// Integer Random.Range excludes the maximum, so roll is 1 to 4. The fourth child is shown
		// one time in four, and it must exist.
		int roll = UnityEngine.Random.Range(1, randomParticle);
		if (roll == 1) {
			transform.GetChild(3).gameObject.SetActive(true);
		} else {
			transform.GetChild(3).gameObject.SetActive(false);
		}

	}

	/// <summary>
	/// 向前走的函数
	/// </summary>
	public void goForward()
	{
		// Snapshots current positions as start; each target is right plus the random extra in X,
		// and forward plus the random extra in Z.
		tweenDuration = 0;
		
		isForwarding = true;
		
		for (int i = 0; i < transform.childCount; i++)
		{
			Vector3 myPosition = transform.GetChild(i).transform.localPosition;
			startPositions[i] = myPosition;
			endPositions[i] = new Vector3( myPosition.x + right + leftRightRandomArray[i], myPosition.y, myPosition.z + forward + zRandomArray[i]);
		}
	}
}
