/*
 * Recycles a fixed pool of road blocks in turn: each call moves the next block to the given
 * position and wraps back to the first after the last.
 */
using UnityEngine;
using System.Collections.Generic;

public class Change_Road : MonoBehaviour {

	// Lits for storing the road segments
	
	public List<Transform> Road_Blocks;
	public int Current_Block;
	public int Length;
	void Awake()
	{
		Length=Road_Blocks.Count;
	}
	public void Change_Road_Block(Vector3 New_Pos)
	{
		Road_Blocks[Current_Block].position=New_Pos;
		Current_Block++;
		if(Current_Block==Length)
		{
			Current_Block=0;
		}
	}
	
	
	
}
