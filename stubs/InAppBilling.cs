// Stand-in for the in-app billing backend behind InAppShop: no store is reached. It knows no
// price, answers every purchase unpaid and restores nothing; only a test's own call to
// PayForTest makes a purchase of that product answer paid.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class InAppBilling
{
	private static readonly List<string> paidInTest = new List<string>();

	public static void Init() { Debug.Log("billing: init"); }
	public static bool IsAvailable() { return Application.internetReachability != NetworkReachability.NotReachable; }
	public static string Price(string _product) { return ""; }

	public static void Purchase(string _product, Action<bool> _callback)
	{
		bool paid = IsAvailable() && paidInTest.Contains(_product);
		Debug.Log("billing: " + _product + (paid ? " paid" : " not paid"));
		_callback(paid);
	}

	public static void Restore(Action<string[]> _callback) { _callback(new string[0]); }

	/// <summary>
	/// For tests only.
	/// </summary>
	public static void PayForTest(string _product) { paidInTest.Add(_product); }
}
