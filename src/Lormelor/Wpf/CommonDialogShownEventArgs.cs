/*
 * Carries the nullable dialog result from OnShown to Shown handlers; Result is fixed at
 * construction.
 */
using System.Windows;

namespace Lormelor.Wpf
{
    public class CommonDialogShownEventArgs : RoutedEventArgs
    {
        public CommonDialogShownEventArgs(RoutedEvent re, bool? res) : base(re)
        {
            this.Result = res;
        }

        public bool? Result { get; private set; }
    }
}
