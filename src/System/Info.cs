/*
 * Wraps MessageBox.Show into one-call OK, Yes/No and Yes/No/Cancel boxes. A null title falls back
 * to a MessageTitles string, and both question boxes use MessageTitles.Warning.
 */
using Lormelor.Fx17;

namespace System
{
    public static class Info
    {
        public static void ErrorBox(string msg, string title = null)
        {
            Windows.MessageBox.Show(msg, title ?? MessageTitles.Error, Windows.MessageBoxButton.OK, Windows.MessageBoxImage.Error);
        }

        public static void InfoBox(string msg, string title = null)
        {
            Windows.MessageBox.Show(msg, title ?? MessageTitles.Info, Windows.MessageBoxButton.OK, Windows.MessageBoxImage.Information);
        }

        public static void WarningBox(string msg, string title = null)
        {
            Windows.MessageBox.Show(msg, title ?? MessageTitles.Warning, Windows.MessageBoxButton.OK, Windows.MessageBoxImage.Warning);
        }

        public static bool YesNoBox(string msg, string title = null)
        {
            var result = Windows.MessageBox.Show(msg, title ?? MessageTitles.Warning, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question);
            // Only an explicit Yes gives true; every other result is false.
            return result == Windows.MessageBoxResult.Yes;
        }

        public static bool? YesNoCancelBox(string msg, string title = null)
        {
            var result = Windows.MessageBox.Show(msg, title ?? MessageTitles.Warning, System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question);
            // Yes maps to true and No to false; Cancel or any other result gives null, which
            // callers must treat as abort.
            switch (result)
            {
                case Windows.MessageBoxResult.Yes:
                    return true;
                case Windows.MessageBoxResult.No:
                    return false;
                default:
                    return null;
            }
        }
    }
}
