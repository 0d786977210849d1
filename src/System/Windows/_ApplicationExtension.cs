using System.Diagnostics;

namespace System.Windows
{
    public static class _ApplicationExtension
    {
        // ## Methods
        /// <summary>恒常的にBeginInvokeするため。</summary>
        public static void BeginInvoke(this Application app, Action act)
        {
            app.Dispatcher.BeginInvoke(act);
        }


        /// <summary>以後の未処理の例外をメインスレッドで調べて、エラーをインフォします。</summary>
        public static void ProcessUnhandledExceptions(this Application app)
        {
            app.DispatcherUnhandledException += (ss, ee) =>
            {
#if DEBUG
                Debug.Write("ハンドルされていない例外を、以下の通りアプリケーションで処理しました。" + Environment.NewLine + ee.Exception.ToString());
#endif
                Info.ErrorBox(ee.Exception.Message);
                ee.Handled = true;
            };
        }


        /// <summary>オーナーを指定してウィンドウを表示。</summary>
        public static void Show(this Window win, Window owner)
        {
            win.Owner = owner;
            win.Show();
        }


        public static bool? ShowDialog(this Window win, Window owner)
        {
            win.Owner = owner;
            return win.ShowDialog();
        }
    }
}
