/*
 * Runs the payment service against the Google Play store code and the local game server. The tests
 * cover a refused purchase, a paid purchase verified and finished, a transaction left open before
 * the start, and a receipt the store never issued. Each test checks the store's static OwnedCount
 * and the server's open transactions.
 */
using Core;
using Core.Payment;
using UnityEngine;
using Xunit;
using GooglePlayStore = com.elroria.core.payments.googleplay.GoogleIAB;

public class PaymentTests : HostRun
{
    private static PaymentPackageVO Package(string id)
    {
        return new PaymentPackageVO { ProductIdentifier = id };
    }

    private void StartWithStore()
    {
        // Reuses a server a test has already set up, so transactions opened before the start are
        // seen at start; the wait for the large product's info means the products are loaded.
        Server = Server ?? new GameServer();
        StartHost(Server.Port);
        RunUntil("Product info: hard_currency_large");
    }

    [Fact]
    public void TheStoreStartsWithItsProductInfosAndAPurchaseItRefusesFails()
    {
        StartWithStore();
        Assert.Contains("[STARTUP] Payment store started: True", Log);

        // Without PayNextPurchase the store refuses, and the purchase must fail before any server
        // verification.
        Modularity.GetService<IPaymentService>().BuyPackage(Package("hard_currency_small"));

        RunUntil("Purchase failed: -1005 User cancelled.");
        Assert.DoesNotContain("Verifying transaction", Log);
        Assert.Equal(0, GooglePlayStore.OwnedCount);
    }

    [Fact]
    public void APaidPurchaseIsVerifiedByTheServerAndFinished()
    {
        StartWithStore();
        // Makes only the next purchase a paid one.
        GooglePlayStore.PayNextPurchase();

        Modularity.GetService<IPaymentService>().BuyPackage(Package("hard_currency_medium"));

        RunUntil("Purchase done: hard_currency_medium");
        Assert.Contains("Finishing transaction: GooglePlay", Log);
        Assert.Equal(0, GooglePlayStore.OwnedCount);
        // Open transactions are checked only after this later log line, by which point the server
        // has handled the request.
        RunUntil("Game server: command 20 has no answer");
        Assert.Empty(Server.OpenTransactions);
    }

    [Fact]
    public void AnOpenTransactionIsFinishedAtStart()
    {
        // A paid purchase already in the store, held open by the server before the program starts.
        string purchase = GooglePlayStore.AddPaidPurchase("hard_currency_large");
        Server = new GameServer();
        Server.OpenTransactions.Add(purchase);

        StartWithStore();

        RunUntil("Purchase done: hard_currency_large");
        Assert.Contains("PHPResponse: -1", Log);
        Assert.Equal(0, GooglePlayStore.OwnedCount);
        RunUntil("Game server: command 20 has no answer");
        Assert.Empty(Server.OpenTransactions);
    }

    [Fact]
    public void AReceiptTheStoreDidNotIssueIsRefusedAndTheNextPurchaseStillGoesThrough()
    {
        StartWithStore();
        // A receipt the store never signed, sent through the same native message the store uses to
        // report a finished purchase.
        string forged = "{\"orderId\":\"GPA.1\",\"productId\":\"hard_currency_large\",\"purchaseToken\":\"t\"}";
        AndroidJava.UnitySendMessage("CorePaymentsGooglePlay", "onPurchaseFinished", forged);

        RunUntil("Purchase failed: -7 BadChecksum");
        Assert.Empty(Server.OpenTransactions);

        GooglePlayStore.PayNextPurchase();
        Modularity.GetService<IPaymentService>().BuyPackage(Package("hard_currency_small"));
        RunUntil("Purchase done: hard_currency_small");
    }
}
