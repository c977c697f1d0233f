/*
 * A ScreenService over plain objects whose overrides do nothing. Void members have empty bodies,
 * lookups return null or an empty string, and getters return false or zero. Anything not
 * overridden here is inherited from ScreenService<object>.
 */
using System;
using System.Collections.Generic;
using Domain;


namespace Services
{
	public class StubScreenService : ScreenService<object>
	{
		/// <summary>
		/// SetShowing, FadeOut and FadeIn leave obj untouched, so showing or hiding has no effect.
		/// </summary>
		protected override void SetShowing (GameState gs, object obj, bool val)
		{
		}
		protected override object FindObjectByName(GameState gs, string name)
		{
			return null;
		}
		protected override string GetObjectName(GameState gs, object obj)
		{
			return "";
		}
		protected override void FadeOut(GameState gs, object obj)
		{
		}
		protected override void FadeIn(GameState gs, object obj)
		{
		}
		protected override void InnerShowScreenData(GameState gs, object screen, object data)
		{
		}
        public override void OnRemoveAllScreens(GameState gs)
        {
        }
		public override void SetText (GameState gs, string screenName, string fieldName, string text, params string[] args)
		{
			// no op
		}
		public override void LocalizeUI(GameState gs)
		{
		}
		public override string GetText (GameState gs, string screenName, string fieldName)
		{
			return "";
		}
		public override bool GetBool (GameState gs, string screenName, string fieldName)
		{
			return false;
		}
		public override int GetInt (GameState gs, string screenName, string fieldName)
		{
			return 0;
		}
		public override Int64 GetLong (GameState gs, string screenName, string fieldName)
		{
			return 0;
		}
		public override float GetFloat (GameState gs, string screenName, string fieldName)
		{
			return 0;
		}
		public override double GetDouble (GameState gs, string screenName, string fieldName)
		{
			return 0;
		}
		public override void SetChildActive (GameState gs, string screenName, string childName, bool active)
		{
			// no op			
		}

        public override IList<string> GetNonScreenUIList(GameState gs)
        {
            // A new list on each call, so callers may add to it without affecting later calls.
            return new List<string>();
        }

	}
}
