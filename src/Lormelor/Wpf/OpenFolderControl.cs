/*
 * Picks a folder through the Windows Forms folder browser and reports through Shown whether OK was
 * pressed. On OK it copies SelectedPath into Path and raises Opened.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Lormelor.Wpf
{
    [TemplatePart(Name = "PART_ButtonBase", Type = typeof(ButtonBase))]
    public class OpenFolderControl : CommonDialogControl
    {
        static OpenFolderControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(OpenFolderControl), new FrameworkPropertyMetadata(typeof(OpenFolderControl)));
        }
        
        /// <summary>
        /// Only the most recent dialog is kept, and it is disposed when the control unloads.
        /// </summary>
        System.Windows.Forms.FolderBrowserDialog dlg;

        public OpenFolderControl()
        {
            Unloaded += OpenFolderControl_Unloaded;
        }

        public override sealed void Browse()
        {
            dlg = new System.Windows.Forms.FolderBrowserDialog();

            // Any result other than OK, such as Cancel, counts as false.
            var res = dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            OnShown(res);
            if (res)
            {
                Path = dlg.SelectedPath;

                OnOpened();
            }
        }
        
        private void OpenFolderControl_Unloaded(object sender, RoutedEventArgs e)
        {
            if (dlg != null)
            {
                dlg.Dispose();
            }
        }
    }
}
