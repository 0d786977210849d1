/*
 * Shows a save-file dialog built from Filter and DefaultExtension and raises Shown with its
 * result. On confirmation it writes the chosen file name to Path and raises Opened.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Lormelor.Wpf
{
    [TemplatePart(Name = "PART_ButtonBase", Type = typeof(ButtonBase))]
    public class SaveFileControl : CommonDialogControl
    {
        static SaveFileControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SaveFileControl), new FrameworkPropertyMetadata(typeof(SaveFileControl)));
        }
        
        /// <summary>
        /// Copied into the dialog's DefaultExt on every Browse, so a change takes effect at the
        /// next dialog.
        /// </summary>
        public static readonly DependencyProperty DefaultExtensionProperty = 
            DependencyProperty.Register("DefaultExtension", typeof(string), 
                                        typeof(SaveFileControl), 
                                        new FrameworkPropertyMetadata(null));

        public string DefaultExtension
        {
            get { return (string)GetValue(DefaultExtensionProperty); }
            set { SetValue(DefaultExtensionProperty, value); }
        }

        public override sealed void Browse()
        {
            var dlg = new SaveFileDialog()
            {
                Filter = Filter,
                DefaultExt = DefaultExtension
            };

            bool? res = dlg.ShowDialog();
            OnShown(res);
            // Path and Opened follow only a true result; cancelling leaves Path as it was.
            if (res.GetValueOrDefault())
            {
                Path = dlg.FileName;

                OnOpened();
            }
        }
    }
}
