// Stand-in for the maker's WPF control library (rStyle): its switch is a plain CheckBox here.
using System.Windows.Controls;

namespace rStyle
{
    /// <summary>
    /// A check box drawn as an on/off switch; the panels set and read IsChecked.
    /// </summary>
    public class CheckBoxSwitch : CheckBox
    {
    }
}
