/*
 * A plain holder pairing a screen of type T with untyped data and a name; it has no behavior.
 */
using System;
using Domain;
using Common;

namespace Services
{
	public class ScreenStackItem<T>
	{
		public T Screen;
		public object Data;
		public String Name;
	}
}
