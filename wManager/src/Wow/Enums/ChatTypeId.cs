/*
 * Numbers the chat channel types; the ids have gaps, so they cannot serve as a dense range or an
 * array index.
 */
namespace wManager.Wow.Enums
{
    /// <summary>The chat channel type.</summary>
    public enum ChatTypeId
    {
        All = 0,
        SAY = 1,
        PARTY = 2,
        RAID = 3,
        GUILD = 4,
        OFFICER = 5,
        YELL = 6,
        WHISPER = 7,
        WHISPER_SEND = 9,
        EMOTE = 10,
        CHANNEL = 17,
        AFK = 23,
        DND = 24,
        RAID_WARNING = 40,
        BN = 45,
        PARTYLEADER = 49,
        BN_WHISPER = 51,
        BN_WHISPER_INFORM = 52,
        BN_CONVERSATION = 53,
        INSTANCE_CHAT = 66,
        /// <summary>
        /// A sentinel, and the only value below zero.
        /// </summary>
        none = -1
    }
}
