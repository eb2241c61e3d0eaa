/*
 * Holds a single float percentage, and nothing here reads or bounds it.
 */
using UnityEngine;
public class ChallangeBall{
	public float percentage;
}
