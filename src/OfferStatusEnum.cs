using System;

/// <summary>
/// Enum to identify a offers status 
/// </summary>
public enum OfferStatusEnum
{
    /// <summary>
    /// The lowercase names presumably match data keys, so renaming them may break lookups.
    /// </summary>
    startedPrivateOffers,
    runningPrivateOffers,
    finishedPrivateOffers
}
