/*
 * Holds the started, running and finished private offer lists, plus an emptiness check.
 */
using System.Collections.Generic;

public interface IRunningOffersModel
{
    List<OfferDescriptionVO> StartedPrivateOffers { get; set; }
    List<OfferDescriptionVO> RunningPrivateOffers { get; set; }
    List<OfferDescriptionVO> FinishedPrivateOffers { get; set; }
    bool IsEmpty { get; }
}
