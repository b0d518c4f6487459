// Stand-in for the mgh library (not the original): FarsiMessagbox shows a right-to-left
// message box; Language switches the input language when the machine has it.
using System;
using System.Windows.Forms;

namespace mgh
{
    public enum FMessageBoxButtons
    {
        OK,
        YesNo
    }

    public enum FMessageBoxIcon
    {
        Information,
        Error
    }

    public static class FarsiMessagbox
    {
        /// <summary>
        /// For tests: when set, it answers in place of the dialog.
        /// </summary>
        public static Func<string, string, FMessageBoxButtons, FMessageBoxIcon, DialogResult> Answer;

        public static DialogResult Show(string text, string caption, FMessageBoxButtons buttons, FMessageBoxIcon icon)
        {
            if (Answer != null)
                return Answer(text, caption, buttons, icon);
            return MessageBox.Show(text, caption,
                buttons == FMessageBoxButtons.YesNo ? MessageBoxButtons.YesNo : MessageBoxButtons.OK,
                icon == FMessageBoxIcon.Error ? MessageBoxIcon.Error : MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
    }

    public static class Language
    {
        /// <summary>
        /// Switches the input language to the installed one whose culture is name ("fa");
        /// nothing changes when the machine has none.
        /// </summary>
        public static void ChangeCurrentLanguage(string name)
        {
            foreach (InputLanguage language in InputLanguage.InstalledInputLanguages)
                if (language.Culture.TwoLetterISOLanguageName == name || language.Culture.Name == name)
                {
                    InputLanguage.CurrentInputLanguage = language;
                    return;
                }
        }
    }
}
