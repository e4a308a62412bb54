/*
 * Replaces a WPF control's visible text with its translation from Translate.Get: the string
 * content of a ContentControl, the Text of a TextBlock and a string tooltip. Content or tooltips
 * that are not strings are left untouched.
 */
using System.Windows;
using System.Windows.Controls;

namespace robotManager.Helpful
{
    public static class TranslateExtension
    {
        /// <summary>
        /// Puts the control's text and tooltip in the chosen language.
        /// </summary>
        public static void Translate(this FrameworkElement control)
        {
            var contentControl = control as ContentControl;
            if (contentControl != null && contentControl.Content is string)
                contentControl.Content = robotManager.Translate.Get((string) contentControl.Content);
            var textBlock = control as TextBlock;
            if (textBlock != null)
                textBlock.Text = robotManager.Translate.Get(textBlock.Text);
            if (control.ToolTip is string)
                control.ToolTip = robotManager.Translate.Get((string) control.ToolTip);
        }
    }
}
