// Stand-in for the phone's sign-in and pay SDK (MSDK with its pay service; not in the repository). A payment is
// answered unpaid: only a test's own call to AnswerNextPayPaid makes the next one paid. Each call writes a line.
using System;
using UnityEngine;

public static class Msdk
{
	static bool nextPaid;

	// For tests only (internal, visible to tests/Game.Tests): the next payment is answered paid.
	internal static void AnswerNextPayPaid()
	{
		nextPaid = true;
	}

	public static void Pay(int diamondCount, Action<int, bool> answer)
	{
		bool paid = nextPaid;
		nextPaid = false;
		Debug.Log("[Msdk] pay " + diamondCount + " diamonds: " + (paid ? "paid" : "unpaid"));
		answer(diamondCount, paid);
	}

	// After a sign-in with another account than the saved one: go on with the signed-in one, or the saved one.
	public static void SwitchUser(bool useSignedIn)
	{
		Debug.Log("[Msdk] switch user: " + (useSignedIn ? "signed-in account" : "saved account"));
	}
}
