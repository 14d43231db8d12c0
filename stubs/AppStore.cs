// Stand-in for the app store's billing service behind the game's EG_OpenIAB. There is no store
// here: it knows no price (empty text) and answers every purchase unpaid. Only a test's own call
// to TestSetPrice or TestPayNextPurchase makes it report a price or a paid purchase.
using System.Collections.Generic;

public static class AppStore
{
	static readonly Dictionary<string, string> prices = new Dictionary<string, string>();
	static bool payNext;

	public static string GetPrice(string sku)
	{
		string price;
		return prices.TryGetValue(sku, out price) ? price : "";
	}

	/// <summary>
	/// Asks the store to sell one SKU; true when it was paid for.
	/// </summary>
	public static bool Purchase(string sku)
	{
		bool paid = payNext;
		payNext = false;
		return paid;
	}

	public static void TestSetPrice(string sku, string price)
	{
		prices[sku] = price;
	}

	public static void TestPayNextPurchase()
	{
		payNext = true;
	}

	public static void TestReset()
	{
		prices.Clear();
		payNext = false;
	}
}
