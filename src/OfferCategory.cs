/// <summary>
/// Groups private offers as finished, running or started.
/// </summary>
public enum OfferCategory
{
    FinishedPrivateOffers,
    RunningPrivateOffers,
    StartedPrivateOffers
}
