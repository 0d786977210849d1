/*
 * Lets XAML attach a Uri string to any button. Setting the attached property hooks a Click handler
 * that passes the string to Process.Start, which hands it to the shell's default handler.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Lormelor.Wpf
{
    /// <summary>
    /// 添付プロパティのサンプル
    /// </summary>
    /// <see cref="https://msdn.microsoft.com/ja-jp/library/ms752126.aspx"/>
    public class LinkHelper
    {
        public static readonly DependencyProperty UriProperty =
            DependencyProperty.RegisterAttached("Uri", typeof(string), typeof(LinkHelper),
                                                new PropertyMetadata(null, OnUriChanged));

        public static string GetUri(ButtonBase d)
        {
            return (string)d.GetValue(UriProperty);
        }

        public static void SetUri(ButtonBase d, string value)
        {
            d.SetValue(UriProperty, value);
        }

        private static void OnUriChanged(DependencyObject d,
                                         DependencyPropertyChangedEventArgs e)
        {
            var newUri = (string)d.GetValue(UriProperty);

            var b = d as ButtonBase;
            if (b != null)
            {
                // Removing first keeps at most one handler, which launches the Uri current at the
                // click; a null Uri leaves none.
                b.Click -= OnClick;
                if (newUri != null)
                {
                    b.Click += OnClick;
                }
            }
        }

        private static void OnClick(object sender, RoutedEventArgs e)
        {
            Process.Start(GetUri((ButtonBase)sender));
        }
    }
}
