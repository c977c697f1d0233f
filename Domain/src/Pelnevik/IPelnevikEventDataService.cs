/*
 * Declares storage for events, event entries and event bets, with loads keyed by event, owner or
 * animal id. It also covers events waiting to be scored, full events, and search driven by a
 * Command. Each Save method returns a Boolean.
 */
using System;
using System.Collections.Generic;

namespace Domain.Pelnevik
{
	public interface IPelnevikEventDataService : IService
	{
		IList<EventBet> LoadEventBets(GameState gs, long eventId);

		Boolean SaveEventBet(GameState gs, EventBet bet);

		IList<EventEntry> LoadEventEntries(GameState gs, long eventId);

		IList<Event> LoadEventsToScore(GameState gs);

		Boolean SaveEventEntry(GameState gs, EventEntry entry);

		EventFull LoadFullEvent(GameState gs, long eventId);

		Boolean SaveFullEvent(GameState gs, EventFull full);

		IList<Event> SearchEvents(GameState gs, Command comm);

		IList<Event> LoadUserEvents(GameState gs, long ownerId);

		IList<Event> LoadUserHostedEvents(GameState gs, long ownerId);

		IList<EventEntry> LoadAnimalEvents(GameState gs, long animalId);

		Event LoadEvent(GameState gs, long eventId);

		Boolean SaveEvent(GameState gs, Event ev);


	}
}
