/*
 * Declares access to game events: fetch all events or one by id from a chosen data source, with
 * results and a ResponseStatus passed to a callback, and increment an event.
 */
using System.Collections.Generic;
using System;

namespace GooglePlayGames.BasicApi.Events
{
    public enum EventVisibility
    {
        Hidden = 1,
        Revealed = 2
    }

    public interface IEventsClient
    {
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        void FetchEvent(DataSource source, string eventId,
            Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// The step count is unsigned, so an increment can never be negative.
        /// </summary>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
