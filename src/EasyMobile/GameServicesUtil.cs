/*
 * Defines leaderboards and achievements as serializable items whose constructors pass a name plus
 * iOS and Android IDs to GameServicesItem.
 */
using System;
using UnityEngine;

namespace EasyMobile
{
    /// <summary>
    /// Serializable so Unity can save the leaderboard array held in GameServicesSettings.
    /// </summary>
    [Serializable]
    public class Leaderboard : GameServicesItem
    {
        public Leaderboard(string name, string iosId, string androidId) : base(name, iosId, androidId) { }
    }

    [Serializable]
    public class Achievement : GameServicesItem
    {
        public Achievement(string name, string iosId, string androidId) : base(name, iosId, androidId) { }
    }
}
