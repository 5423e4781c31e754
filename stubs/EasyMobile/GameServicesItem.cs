// Stand-in for EasyMobile.GameServicesItem (EasyMobile plugin, not in the source): a leaderboard's or achievement's name and platform ids.
using System;

namespace EasyMobile
{
    [Serializable]
    public class GameServicesItem
    {
        private string _name;
        private string _iosId;
        private string _androidId;

        public GameServicesItem(string name, string iosId, string androidId)
        {
            _name = name;
            _iosId = iosId;
            _androidId = androidId;
        }

        public string Name { get { return _name; } }

        /// <summary>The id on this platform; the game is an Android build.</summary>
        public string Id { get { return _androidId; } }
    }
}
