/*
 * Event hub that maps event names to ordered handler lists. Names are lowercased whenever handlers
 * are added, removed or dispatched, so "HUD" and "hud" reach the same handlers. Dispatch runs
 * every handler and returns the first non-null result. GameEvents holds the event names that are
 * used.
 */
using System;
using System.Collections.Generic;

namespace Domain
{
	public class Dispatcher
	{
		/// <summary>
		/// Created on the first Add. Until then, Dispatch and Remove find no handlers and do
		/// nothing.
		/// </summary>
		Dictionary<string, List<EventHandler>> _handlers = null;

		public IEventData Dispatch(GameState gs, string eventName, IEventData data = null)
		{
			string key = eventName == null ? null : eventName.ToLower();
			if (_handlers == null || key == null || !_handlers.ContainsKey(key)) {
				return null;
			}
						
			List<EventHandler> l = _handlers[key];
			if (l == null) {
				return null;
			}
			
			IEventData retval = null;
			
			// Handlers run in the order they were added. A failing handler is logged and skipped,
			// and the rest still run.
			for (int i = 0; i < l.Count; i++) {
				try {
					var newData = l[i](gs, data);
					// Only the first non-null result is kept. Later handlers still run, but their
					// results are dropped.
					if (newData != null && retval == null) {
						retval = newData;
					}
				} catch (Exception exc) {
					// The comparison uses the name as passed, not lowercased. Failures in handlers
					// for exactly "Log" are swallowed without tracing, while other casings of that
					// name are still traced.
					if (eventName != "Log") {
						LocalTrace.TraceException(exc, "Dispatcher");
					}
				}
			}
			
			return retval;
		}
		
		public void Add(string key, EventHandler handler)
		{
			if (string.IsNullOrEmpty(key) || handler == null) {
				return;
			}
			
			key = key.ToLower();

            if (_handlers == null) _handlers = new Dictionary<string, List<EventHandler>>();
			if (!_handlers.ContainsKey(key)) {
				_handlers[key] = new List<EventHandler>();
			}
			
			List<EventHandler> l = _handlers[key];
			// Adding the same handler twice under one key is ignored, so each handler runs at most
			// once per dispatch.
			if (l.Contains(handler)) {
				return;
			}

			l.Add(handler);
		}
		
		public void Remove(string key, EventHandler handler)
		{
			if (string.IsNullOrEmpty(key)) {
				return;
			}
			
			key = key.ToLower();
			
			if (handler == null || _handlers == null) return;
			
			if (!_handlers.ContainsKey(key)) {
				return;
			}
			
			List<EventHandler> l = _handlers[key];
			if (l == null || !l.Contains(handler)) {
				return;
			}

			// Removes every copy of the handler. An empty list stays registered under its key.
			while(l.Contains(handler)) {
				l.Remove(handler);
			}
		}
		
		public void Clear()
		{
			// Drops every registration at once by replacing the dictionary.
			_handlers = new Dictionary<string, List<EventHandler>>();
		}
	}
	
	public class GameEvents
	{
		public const string HUD = "HUD";
		public const string Log = "Log";
		public const string Message = "Message";
		public const string ShowError = "ShowError";
		public const string ReloadScreen = "ReloadScreen";
		public const string ExitZone = "ExitZone";
		public const string NewVersion = "NewVersion";
		public const string AchievementPopup = "AchievementPopup";
	}
}
