using Thrift.Protocol;
using System;

/// <summary>
/// Use this service to transmit tracking events. Stubd for singleplayer.
/// </summary>
public interface ITrackingService
{
    /// <summary>
    /// Get an event from the recycler
    /// </summary>
    /// <typeparam name="T">Type of event to get from recylcer</typeparam>
    /// <returns>Returns a recycled event of the type specified</returns>
    T GetEvent<T>() where T : TBase, new();

    /// <summary>
    /// Enqueue a tracking event. If the queue is full, its going to drop old entries.
    /// </summary>
    /// <param name="trackingEvent">The tracking event to enque</param>
    void Track<T>(T trackingEvent) where T : TBase;

    /// <summary>
    /// Disposes all resources. This method should be called from main thread on game exit.
    /// </summary>
    void Terminate();

    /// <summary>
    /// Re-creates all the resources disposed by the Terminate method.
    /// These methods are generally called whenever the game goes to background or comes back.
    /// </summary>
    void ReInitialize();

    /// <summary>
    /// Number of events that currently are waiting in the queue
    /// </summary>
    int QueuedEventsCount { get; }
}
