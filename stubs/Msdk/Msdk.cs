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

	// A sign-in's answer: the account's id, and the tokens of this sign-in.
	public class LoginRet
	{
		public string openId, accessToken, payToken;
	}

	// A sign-in is answered with the phone's account: the one the MSDK_ACCOUNT setting names, or the one local account
	// ("local") when it is not set, with fresh tokens.
	public static void Login(Action<LoginRet> answer)
	{
		string account = Environment.GetEnvironmentVariable("MSDK_ACCOUNT") ?? "local";
		Debug.Log("[Msdk] sign in: " + account);
		answer(new LoginRet { openId = account,
			accessToken = Guid.NewGuid().ToString("N"), payToken = Guid.NewGuid().ToString("N") });
	}

	public static void Logout()
	{
		Debug.Log("[Msdk] sign out");
	}

	// After a sign-in with another account than the saved one: go on with the signed-in one, or the saved one.
	public static void SwitchUser(bool useSignedIn)
	{
		Debug.Log("[Msdk] switch user: " + (useSignedIn ? "signed-in account" : "saved account"));
	}
}
