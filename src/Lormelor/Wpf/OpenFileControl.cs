/*
 * Shows a file-open dialog using Filter and raises Shown with the result either way. Only when the
 * user confirms does it store the chosen file in Path and raise Opened.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Lormelor.Wpf
{
    [TemplatePart(Name = "PART_ButtonBase", Type = typeof(ButtonBase))]
    public class OpenFileControl : CommonDialogControl
    {
        static OpenFileControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(OpenFileControl), new FrameworkPropertyMetadata(typeof(OpenFileControl)));
        }
        
        public override sealed void Browse()
        {
            var dlg = new OpenFileDialog()
            {
                Filter = this.Filter
            };

            var res = dlg.ShowDialog();
            OnShown(res);

            // ShowDialog gives true only on confirm; false or null leaves Path untouched and
            // raises no Opened.
            if (res.GetValueOrDefault())
            {
                Path = dlg.FileName;

                OnOpened();
            }
        }
    }
}
