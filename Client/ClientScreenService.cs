using System.Collections.Generic;
using Domain;
using Services;

namespace Client
{
    /// <summary>
    /// Stands in for the Unity screens as the stub does, and keeps what each screen was last shown
    /// with (e.g. GuildShow: the FullGuild of each ShowGuild), for the typed lines that edit it.
    /// </summary>
    public class ClientScreenService : StubScreenService
    {
        public readonly List<KeyValuePair<string, object>> Shown = new List<KeyValuePair<string, object>>();

        public override void ShowScreen(GameState gs, string name, bool instant = false, object data = null)
        {
            lock (Shown)
                Shown.Add(new KeyValuePair<string, object>(name, data));
            base.ShowScreen(gs, name, instant, data);
        }
    }
}
