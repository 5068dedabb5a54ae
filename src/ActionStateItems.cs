/*
 * Pairs boolean states with fixed log messages and overwrites those states, by position, from a
 * list of bools.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActionStateChecks
{
	public string LogMessage { get; private set; }

	public bool State { get; set; }

	public ActionStateChecks(bool inState, string inLogMessage)
	{
		State = inState;
		LogMessage = inLogMessage;
	}
}

public class ActionStateItems
{
	public List<ActionStateChecks> items = new List<ActionStateChecks>();

	public void UpdateItems(List<bool> inItems)
	{
		if (items.Count != inItems.Count)
		{
			Debug.Log("Invalid inItem count!");
		}
		// A count mismatch is only logged; the shorter list bounds the copy.
		for (int i = 0; i < items.Count && i < inItems.Count; i++)
		{
			items[i].State = inItems[i];
		}
	}
}
