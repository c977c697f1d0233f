using System;
using System.Collections.Generic;
using System.Linq;
using Domain;
using System.Reflection;
using Services.ClientServer;

namespace Services
{
    // two type argument: <T> - is what type your UI objects are
    public abstract class ScreenService<T> : IScreenService, IService
    {
        // Abstract support funcitons
        protected abstract void SetShowing( GameState gs, T obj, bool val );
        protected abstract T FindObjectByName( GameState gs, string name );
        protected abstract string GetObjectName( GameState gs, T obj );
        protected abstract void FadeOut( GameState gs, T obj );
        protected abstract void FadeIn( GameState gs, T obj );
        public abstract IList<string> GetNonScreenUIList(GameState gs);
        protected abstract void InnerShowScreenData(GameState gs, T obj, object data);
        public abstract void OnRemoveAllScreens(GameState gs);

        /// <summary>
        /// Finds the component on the screen object and sets its text to the specified text (with the text wrapping rules from the component)
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="screenName"></param>
        /// <param name="fieldName"></param>
        /// <param name="text"></param>
        public abstract void SetText(GameState gs, string screenName, string fieldName, string text, params string[] args);

        /// <summary>
        /// Find the text on the renderable text component attached to the screen object.
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="screenName"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public abstract string GetText(GameState gs, string screenName, string fieldName);

        /// <summary>
        /// would only be useful if a check box was attached to the object
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="screenName"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public abstract bool GetBool(GameState gs, string screenName, string fieldName);

        /// <summary>
        /// Find an int attached to the screen (would only be attached to a slider)
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="screenName"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public abstract int GetInt(GameState gs, string screenName, string fieldName);

        /// <summary>
        /// Find a long attached to the screen (would only be attached to a slider)
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="screenName"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public abstract long GetLong(GameState gs, string screenName, string fieldName);

        /// <summary>
        /// Find a float attached to the screen (would only be attached to a slider)
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="screenName"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public abstract float GetFloat(GameState gs, string screenName, string fieldName);

        /// <summary>
        /// Find a double attached to the screen (would only be attached to a slider)
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="screenName"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public abstract double GetDouble(GameState gs, string screenName, string fieldName);

        /// <summary>
        /// Localize strings triggered by events (not automatic unfortunatly)
        /// </summary>
        /// <param name="gs"></param>
        /// <returns></returns>
        public abstract void LocalizeUI(GameState gs);
        public abstract void SetChildActive(GameState gs, string screenName, string childName, bool active);

        /// <summary>
        /// Gets screen obj by name
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual object GetScreen(GameState gs, string name)
        {
            return FindObjectByName(gs, name);
        }

        /// <summary>
        /// Is the check box checked?
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="screenName"></param>
        /// <param name="checkBoxName"></param>
        /// <returns></returns>
        public virtual bool IsChecked(GameState gs, string screenName, string checkBoxName)
        {
            return false;
        }

        /// <summary>
        ///  Sets a check box to be checked or not
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="screenName"></param>
        /// <param name="checkBoxName"></param>
        /// <param name="value"></param>
        public virtual void SetChecked(GameState gs, string screenName, string checkBoxName, bool value)
        {
        }

        protected IList<ScreenStackItem<T>> currentScreens { get; set; }

        protected IDictionary<string, T> screenlist { get; set; }

        public static float FadeTime = 0.2f;

        /// <summary>
        /// List of string screen names that will never be removed
        /// when a screen goes away.
        /// </summary>
        /// <param name="gs"></param>
        /// <returns></returns>
        public virtual IList<string> GetNeverRemoveList( GameState gs )
        {
            return new List<string>();
        }

        /// <summary>
        /// Ad screens are special.
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual bool IsAdScreen(GameState gs, string name)
        {
            return false;
        }

        /// <summary>
        /// Screens that dont have any user interaction are special
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual bool IsNoUserScreen(GameState gs, string name)
        {
            if (gs == null || string.IsNullOrEmpty(name))
                return false;

            name = name.Replace("UIRoot", "");

            if(name == "Login" || name == "SignUp" || name == "PrivacyPolicy")
                return true;

            return false;
        }

        /// <summary>
        /// show data on a screen
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="name"></param>
        /// <param name="data"></param>
        public void ShowScreenData( GameState gs, string name, object data )
        {
            // Data is shown only on the client and only for names the screen table knows; unknown
            // names are ignored silently rather than reported.
            if ( string.IsNullOrEmpty( name ) || gs == null || gs.IsServer )
                return;

            SetupScreens( gs );
            if ( !screenlist.ContainsKey( name ) )
                return;

            T t = screenlist[ name ];

            InnerShowScreenData( gs, t, data );

        }

        /// <summary>
        /// Find a screen and if its open
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual bool IsOpen(GameState gs, string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;

            if (currentScreens == null)
                return false;

            foreach (var item in currentScreens)
            {
                if (item.Name == name)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Empty the list of screens!
        /// </summary>
        /// <param name="gs"></param>
        public virtual void ClearScreenStack(GameState gs)
        {
            // Only forgets the stack; screens that are currently visible are not hidden here.
            currentScreens = new List<ScreenStackItem<T>>();
        }

        /// <summary>
        /// Determines the list of screens and their names from the ScreenList class
        /// and create a list of all screens and empties the current screen list as well
        /// 
        /// this gets called every time there is a ShowScreen or RemoveScreen
        /// </summary>
        /// <param name="gs"></param>
        protected virtual void SetupScreens( GameState gs )
        {
            if ( gs == null || gs.IsServer )
                return;

			// The stack is created before the early return below, so it exists even when the
			// screen table is already built.
			if( currentScreens == null )
				currentScreens = new List<ScreenStackItem<T>>();

			// if we already have a list of screens the dont reset it.
			if( screenlist != null )
				return;

            // The table is built only once per service instance; later calls stop at the check
            // above, so screens added after the first call are never picked up.
            screenlist = new Dictionary<string, T>();

            // get all possible UI name literal fields
            IList<FieldInfo> myinfo = new List<FieldInfo>();
            Type catType = typeof( ScreenList );
            if ( catType == null )
                return;

            FieldInfo[] fields = catType.GetFields( BindingFlags.Public | BindingFlags.FlattenHierarchy | BindingFlags.Static );

            foreach ( FieldInfo MyFieldInfo in fields )
            {
                // Literal and not init-only picks out const fields, so static readonly fields on
                // ScreenList are not treated as screen names.
                if ( MyFieldInfo.IsLiteral && !( MyFieldInfo.IsInitOnly ) )
                {
                    myinfo.Add( MyFieldInfo );
                }
            }

            IList<string> nonScreens = GetNonScreenUIList( gs );
            if ( nonScreens == null )
                nonScreens = new List<string>();


            // sets up the current screen list
            foreach ( FieldInfo f in myinfo )
            {
                object objname = f.GetValue( null );

                try
                {

                    if ( objname == null )
                    {
                        continue;
                    }
                    string sname = objname.ToString();

                    bool bSkip = false;
                    // Names from GetNonScreenUIList are UI objects that must not be managed as
                    // stacked screens.
                    foreach ( string nonscreen in nonScreens )
                    {
                        if ( nonscreen == sname )
                        {
                            bSkip = true;
                            break;
                        }
                    }
                    if ( bSkip )
                        continue;

                    // Constants with no matching object in the scene are skipped, so the table
                    // holds only screens that really exist.
                    T onscreen = FindObjectByName( gs, sname );

                    if ( onscreen == null )
                    {
                        continue;
                    }

                    screenlist[ sname ] = onscreen;

                    ScreenStackItem<T> newone = new ScreenStackItem<T>();
                    newone.Screen = onscreen;
                    newone.Data = null;
                    newone.Name = sname;

                    // Every screen found is pushed so the RemoveAllScreens call below can hide all
                    // of them; on first setup the stack therefore ends up empty apart from
                    // never-remove screens.
                    currentScreens.Add( newone );

                }
                catch ( System.Exception ex )
                {
                    // A failure on one field is logged and the loop goes on to the remaining
                    // screens.
                    LocalTrace.TraceException( ex, "ScreenService.SetupScreens" );
                }
            }

            if ( currentScreens.Count > 0 )
                RemoveAllScreens( gs, true, false, "" );
        }

        /// <summary>
        /// Remove all screens from view.
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="instant"></param>
        /// <param name="leavetop"></param>
        /// <param name="reason"></param>
        public virtual void RemoveAllScreens( GameState gs, bool instant, bool leavetop = false, string reason = "" )
        {
            SetupScreens( gs );

			if( currentScreens == null )
				return;

			// Iterates over a copy because RemoveScreen removes entries from currentScreens while
			// the loop runs.
			List<ScreenStackItem<T>> hidelist = new List<ScreenStackItem<T>>( currentScreens );
			// get a copy of the list and go through that
			for( int i = 0; i < hidelist.Count; ++i )
			{
                // With leavetop the last two entries are kept; with 5 entries only indices 0, 1
                // and 2 are removed.
                if (leavetop && i >= hidelist.Count - 2)
                    break;

                // remove the screen which will also remove it from the stack
                RemoveScreen( gs, hidelist[ i ].Screen, instant );
			}

            OnRemoveAllScreens(gs);
        }

        /// <summary>
        /// Displays the last screen in the current screen list
        /// </summary>
        /// <param name="gs"></param>
        void ShowLastScreen( GameState gs )
        {
            if (gs == null || gs.IsServer)
                return;

			if( currentScreens != null && currentScreens.Count > 0 )
			{
                ScreenStackItem<T> oldTop = currentScreens[currentScreens.Count - 1];
                FadeIn(gs, oldTop.Screen);
                InnerShowScreenData(gs, oldTop.Screen, oldTop.Data);
			}
			else
			{
                OnRemoveAllScreens(gs);
			}
        }

        /// <summary>
        /// Show a screen by string
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="name"></param>
        /// <param name="instant"></param>
        public virtual void ShowScreen(GameState gs, string name, bool instant = false, object data = null)
        {
            if (gs == null || gs.IsServer)
                return;

            SetupScreens(gs);

            // A fade time of zero or less forces every show to be instant.
            if (FadeTime <= 0)
                instant = true;

            if (string.IsNullOrEmpty(name) || name == "None")
            {
                return;
            }

            // Names may arrive with a "UIRoot" suffix; the table is keyed without it.
            name = name.Replace("UIRoot", "");
            if (!screenlist.ContainsKey(name))
                return;

            T t = screenlist[name];

            //  hide all exist screen
            if (currentScreens != null)
            {
                // Screens under the new top are hidden but stay on the stack, so RemoveTopScreen
                // can show them again later.
                foreach (var scr in currentScreens)
                {
                    SetShowing(gs, scr.Screen, false);
                }
            }

            if (!instant)
            {
                FadeIn(gs, t);
            }
            else
            {
                SetShowing(gs, t, true);
            }

            // add new screen
            ScreenStackItem<T> newtop = new ScreenStackItem<T>();
            newtop.Screen = t;
            newtop.Data = data;
            newtop.Name = name;

            // The same screen can be pushed more than once; each push adds a separate entry.
            currentScreens.Add(newtop);

            InnerShowScreenData(gs, t, data);
        }

        /// <summary>
        /// Optionally show data on a screen
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="data"></param>
        public virtual void ShowScreenData(T obj, object data)
        {
        }

        /// <summary>
        /// Remove a screen that might be blocking part of the view
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="name"></param>
        /// <param name="instant"></param>
        public virtual void RemoveScreen(GameState gs, string name, bool instant = false)
        {
            if (gs == null || gs.IsServer)
                return;

            SetupScreens(gs);

            if( string.IsNullOrEmpty( name ) )
				return;

			if( !screenlist.ContainsKey( name ) )
				return;
			
			T t = screenlist[ name ];

			// The screen object is looked up by table name, but the stack entry is matched by
			// GetObjectName, so the two names must agree for the pop to happen.
			RemoveScreen( gs, t, instant );

            // after removing the screen then go through and make sure everything is properly shown
            OnRemoveAllScreens(gs);
        }

        /// <summary>
        /// Remove the screen that is currently on the top of the screen stack
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="instant"></param>
        /// <param name="data"></param>
        public virtual void RemoveTopScreen(GameState gs, bool instant = false, object data = null)
        {
            if (gs == null || gs.IsServer)
                return;

            if (currentScreens == null || currentScreens.Count < 1)
                return;

            ScreenStackItem<T> top = currentScreens[ currentScreens.Count -1 ];
            RemoveScreen( gs, top.Screen, instant );

			// check underscreen to see if we need to turn it back on
			if( currentScreens.Count > 0 )
			{
				// If the top was a never-remove screen it was not popped, so this entry is the
				// same screen and it is simply shown again.
				ScreenStackItem<T> sicheck = currentScreens[ currentScreens.Count -1 ];

				SetShowing(gs, sicheck.Screen, true );
                // The data stored at push time is shown again, so the uncovered screen gets back
                // the data it had before it was covered.
                InnerShowScreenData(gs, sicheck.Screen, sicheck.Data);
			}
			else
			{
                OnRemoveAllScreens(gs);
			}
        }

        protected ScreenService() {}

        /// <summary>
        /// Remove a screen from the main screen list - T version
        /// the string version calls this one.
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="obj"></param>
        /// <param name="instant"></param>
        protected virtual void RemoveScreen( GameState gs, T obj, bool instant = false )
        {
            if (gs == null || gs.IsServer)
                return;

            // Same rule as ShowScreen: a non-positive FadeTime means no fading.
            if (FadeTime <= 0)
                instant = true;

            if ( obj == null )
                return;

            string name = GetObjectName( gs, obj );
            IList<string> neverremove = GetNeverRemoveList( gs );
            if ( neverremove != null )
            {
                // Matching is case-insensitive and ignores the "uiroot" suffix, so "MainUIRoot"
                // matches a never-remove entry "main".
                string cleanname = name.ToLower().Replace( "uiroot", "" );
                foreach ( string neverrom in neverremove )
                {
                    // A protected screen stays visible and stays on the stack.
                    if( neverrom.ToLower() == cleanname )
                        return;
                }
            }

			// this flag is just so we can shift off of fading if we have to
			if( instant )
			{
                SetShowing(gs, obj, false);
			}
			else
			{
                FadeOut(gs, obj);
			}

			// remove the screen from the screen stack
			if( currentScreens != null )
			{
				// Searching from the end removes only the topmost entry with that name; older
				// duplicates stay on the stack.
				for( int i = currentScreens.Count -1; i >= 0; --i )
				{
					ScreenStackItem<T> ss = currentScreens[ i ];
                    if (GetObjectName(gs, ss.Screen) == GetObjectName(gs, obj))
					{
						currentScreens.Remove( ss );
						break;
					}
				}
			}
        }


        /// <summary>
        /// Get a list of all known screens
        /// </summary>
        /// <param name="gs"></param>
        /// <returns></returns>
        public virtual IList<object> GetAllScreens(GameState gs)
        {
            IList<object> output = new List<object>();

            if (gs == null || gs.IsServer)
            {
                return output;
            }

            SetupScreens(gs);

            foreach (string k in screenlist.Keys)
            {
                output.Add(screenlist[k]);
            }

            return output;
        }

        /// <summary>
        /// Get a list of all the currently shown screens
        /// </summary>
        /// <param name="gs"></param>
        /// <returns></returns>
        public virtual IList<object> GetShownScreens(GameState gs)
        {
            IList<object> output = new List<object>();
            if (currentScreens == null || gs == null || gs.IsServer)
                return output;

            // Returns the stack items themselves, not the screen objects, from the bottom of the
            // stack to the top.
            foreach (ScreenStackItem<T> item in currentScreens)
                output.Add(item);

            return output;
        }

    }
}
