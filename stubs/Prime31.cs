// Stand-in for the Prime31 Google billing plug-in. A plain stand-in that answers unpaid: a purchase
// fails unless a test's own call has set paidByTest; a paid product not yet consumed answers
// already-owned. Consumption is answered on the next frame, as the store's reply would come later,
// and takes only what was owned when it was asked for.
// The catalogue it serves (product and price) is given by the host.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public static class GoogleIAB
	{
		public static Dictionary<string, string> catalogue = new Dictionary<string, string>();
		public static bool paidByTest;
		static readonly HashSet<string> owned = new HashSet<string>();

		/// <summary>Raised with the product's id when a purchase is paid.</summary>
		public static event Action<string> purchaseSucceededEvent;

		public static string[] prices(string[] skus)
		{
			return skus.Select(s => catalogue.TryGetValue(s, out string price) ? price : "").ToArray();
		}

		public static void purchaseProduct(string sku, string developerPayload)
		{
			if (owned.Contains(sku))
			{
				Console.WriteLine("[billing] " + sku + " already owned");
				GoogleIABEventListener.isTransactionAlreadyDone = true;
			}
			else if (!paidByTest || !catalogue.ContainsKey(sku))
				Console.WriteLine("[billing] purchase of " + sku + " failed: not paid");
			else
			{
				owned.Add(sku);
				Console.WriteLine("[billing] " + sku + " paid");
				purchaseSucceededEvent?.Invoke(sku);
			}
		}

		public static void consumeProducts(string[] skus)
		{
			string[] consumed = skus.Where(owned.Contains).ToArray();
			EngineHost.Schedule(0, () => owned.ExceptWith(consumed));
		}
	}

	public static class GoogleIABEventListener
	{
		public static bool isTransactionAlreadyDone;
	}
}
