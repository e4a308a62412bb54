/*
 * Names the gossip option kinds in lower case; with no explicit values they are numbered 0 for
 * banker through 10 for vendor.
 */
using wManager.Wow.Enums;

namespace wManager.Wow.Enums
{
    /// <summary>https://wow.gamepedia.com/API_GetGossipOptions</summary>
    public enum GossipOptionsType
    {
        /// <summary>
        /// Reordering or inserting members changes the numbers of every later one.
        /// </summary>
        banker,

        battlemaster,
        /// <summary>Hearthstone</summary>
        binder,

        gossip,
        /// <summary>Priest</summary>
        healer,

        petition,

        tabard,
        /// <summary>Static Flightmaster</summary>
        taxi,
        /// <summary>Ex. Priest trainer</summary>
        trainer,

        unlearn,

        vendor,
    }
}
