// Stand-in for the billing service of the store behind the "OpenIAB" object, which is not rebuilt: no
// store can be reached here, so every purchase is answered unpaid. Only a test's own call to
// AnswerNextPaid makes the next answer paid; no start, setting or key passes it.
using System;

namespace Billing
{
	public static class Store
	{
		static bool nextPaid;

		public static void AnswerNextPaid() { nextPaid = true; }

		public static void Purchase(string productId, Action<bool> answer)
		{
			bool paid = nextPaid;
			nextPaid = false;
			Console.WriteLine("Store: " + productId + (paid ? " paid" : " unpaid"));
			answer(paid);
		}
	}
}
