/*
 * Keeps a registry of payment SDKs found by reflection. Awake scans the types given by the
 * EventSystem for PaySdkAttribute, creates each as IPay, initializes it and stores it under the
 * attribute's Type key. Pay and ConfirmPendingPurchase route to the SDK for a key and do nothing
 * for an unknown key.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class PaySdkComponentAwakeSystem: AwakeSystem<PaySdkComponent>
	{
		public override void Awake(PaySdkComponent self)
		{
			self.Awake();
		}
	}
	
	public class PaySdkComponent :Component
	{
		private readonly Dictionary<string, IPay> paySdkDic = new Dictionary<string, IPay>();

		public void Awake()
		{
			this.paySdkDic.Clear();
			foreach (Type type in Game.EventSystem.GetTypes())
			{
				object[] attrs = type.GetCustomAttributes(typeof(PaySdkAttribute), false);
				if (attrs.Length == 0)
				{
					continue;
				}
				// Only the first attribute on a type is used.
				PaySdkAttribute attr = attrs[0] as PaySdkAttribute;
				var iPay = Activator.CreateInstance(type) as IPay;
				iPay.InitSDK();
				// Dictionary.Add throws on a duplicate key, so two SDK types with the same Type
				// value would stop Awake.
				this.paySdkDic.Add(attr.Type,iPay);
			}
		}

		public  void Pay(string paySdk, string productId)
		{
			if (this.paySdkDic.ContainsKey(paySdk))
			{
				this.paySdkDic[paySdk].Pay(productId);
			}
		}

		public  void ConfirmPendingPurchase(string paySdk ,string transactionID)
		{
			if (this.paySdkDic.ContainsKey(paySdk))
			{
				this.paySdkDic[paySdk].ConfirmPendingPurchase(transactionID);
			}
		}
	}
}
