using UnityEngine;

/// <summary>
/// Engine scene, kept across scenes: fills GooglePrice from the billing (gem packs 1-6 at 0-5, coin
/// packs 1-6 at 6-11) and credits a paid purchase with the amount the shop's confirmation prompt
/// shows, then raises isOnceUpdateValue so that inAppScript shows its congratulations.
/// </summary>
public class StoreManagerScript : MonoBehaviour
{
	public static string[] GooglePrice = new string[12];
	public static bool isOnceUpdateValue;
	public static bool isGemsBought;

	// The order of inAppScript.ConsumeMultipleProducts.
	static string[] skus = {"crazygames.games.crm.pack1", "crazygames.games.crm.pack2", "crazygames.games.crm.pack3", "crazygames.games.crm.pack4", "crazygames.games.crm.pack5","crazygames.games.crm.pack6"
		,"crazygames.games.crm.1500coins", "crazygames.games.crm.4000coins", "crazygames.games.crm.12000coins", "crazygames.games.crm.28000coins", "crazygames.games.crm.50000coins", "crazygames.games.crm.120000coins"};

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	void Start()
	{
		GooglePrice = Prime31.GoogleIAB.prices(skus);
		Prime31.GoogleIAB.purchaseSucceededEvent += purchase_succeeded;
	}

	void OnDestroy()
	{
		Prime31.GoogleIAB.purchaseSucceededEvent -= purchase_succeeded;
	}

	// Static, so that no message sent to this object can reach it: only the billing's paid answer
	// credits a purchase.
	static void purchase_succeeded(string sku)
	{
		GameObject prompt = GameObject.Find("INAppHandler").GetComponent<inAppScript>().In_appConfirmationPrompt;
		int amount = int.Parse(prompt.transform.FindChild("Panel/Coin/coin_amount").GetComponent<UILabel>().text);

		if(System.Array.IndexOf(skus, sku) < 6)
		{
			PlayerPrefs.SetInt("Total_gem", PlayerPrefs.GetInt("Total_gem") + amount);
			isGemsBought = true;
		}
		else
		{
			PlayerPrefs.SetInt("Total_money", PlayerPrefs.GetInt("Total_money") + amount);
		}
		isOnceUpdateValue = true;
	}
}
