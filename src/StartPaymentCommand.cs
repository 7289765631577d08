using System;
using com.elroria.cyleNor;
using Core;
using Core.Payment;
using strange.extensions.command.impl;
using UnityEngine;

/// <summary>
/// Startup: joins the game to the Core payment module. Once the game server is connected (the store's pending payments
/// are verified there) it starts the store and reads the product infos of the game's packages (Config/PaymentPackages:
/// one product id a line). Product infos and purchases end in the log.
/// </summary>
public class StartPaymentCommand : Command
{
	private const string PackagesPath = "Config/PaymentPackages";

	[Inject]
	public ConnectedSignal ConnectedSignal { get; set; }

	public override void Execute()
	{
		IPaymentService paymentService = Modularity.GetService<IPaymentService>();

		paymentService.OnProductInfosReceived += packages =>
		{
			foreach (IGamePaymentPackage package in packages)
			{
				string info = package.ShopData != null ? package.ShopData.Title + " " + package.ShopData.PriceAsString : "not in the store";
				CyleNor.Log("Product info: " + package.ProductIdentifier + " " + info, LogMessageType.STARTUP);
			}
		};
		paymentService.OnPurchaseSuccess += productId => CyleNor.Log("Purchase done: " + productId, LogMessageType.STARTUP);
		paymentService.OnPurchaseFailed += error => CyleNor.Log("Purchase failed: " + error.ErrorCode + " " + error.ErrorMessage, LogMessageType.STARTUP);

		ConnectedSignal.AddOnce(() => paymentService.Init(started =>
		{
			CyleNor.Log("Payment store started: " + started, LogMessageType.STARTUP);
			string[] ids = (Resources.Load(PackagesPath) as TextAsset).text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
			paymentService.GetProductInfos(Array.ConvertAll(ids, id => (IGamePaymentPackage)new PaymentPackageVO { ProductIdentifier = id.Trim() }));
		}));
	}
}
