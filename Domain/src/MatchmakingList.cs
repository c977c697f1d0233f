/*
 * A serializable list of GameRequestPlayer items whose id-taking constructor forwards to the
 * IdObjectList base.
 */
using System;

namespace Domain
{
    [Serializable]
    public class MatchmakingList : IdObjectList<GameRequestPlayer>
    {
        public MatchmakingList()
        { }

        public MatchmakingList(string _id)
            : base(_id)
        { }
    }
}
