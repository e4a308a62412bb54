/*
 * Modifier keys as single-bit flags that combine with bitwise OR.
 */
using System;

namespace robotManager.Helpful
{
    /// <summary>
    /// For example, Control | Shift yields 0x0006.
    /// </summary>
    [Flags]
    public enum ModifierKeys : uint
    {
        Alt = 0x0001,
        Control = 0x0002,
        Shift = 0x0004,
        Win = 0x0008
    }
}
