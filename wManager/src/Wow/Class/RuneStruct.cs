using System.Text;
using wManager.Wow.Enums;

namespace wManager.Wow.Class
{
    /// <summary>Describes a Death Knight Rune.</summary>
    public class RuneStruct
    {
        /// <summary>Zero-based identification is used to get the right cooldown.</summary>
        public int Id;
        /// <summary>The rune type.</summary>
        public RuneTypes RuneType;
        /// <summary>Wether or not the rune is not on cooldown.</summary>
        public bool IsReady;
        /// <summary>Remaining seconds on the rune if it's not ready.</summary>
        public int CooldownTimeLeft;
    }
}
