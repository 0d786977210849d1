/*
 * Makes GridView columns of a ListView sortable by header click. SortEnabled on the ListView adds
 * or removes a bubbling Click handler. SortProperty on a column is parsed into a SortData stored
 * on that column, and it binds the cells when no template is set. A header click applies the
 * column's SortData to the default view, then flips the stored direction.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Lormelor.Wpf
{
    /// <summary>
    /// 添付プロパティのサンプル
    /// </summary>
    public class ListViewHelper
    {
        // ## Attached Properties
        /// <summary>リストビューの列ヘッダクリック時にソート可否を決めるプロパティ。　</summary>
        public static readonly DependencyProperty SortEnabledProperty =
            DependencyProperty.RegisterAttached("SortEnabled", typeof(bool), typeof(ListViewHelper),
                                        new PropertyMetadata(OnSortEnabledChanged));

        public static bool GetSortEnabled(ListView lv)
        {
            return (bool)lv.GetValue(SortEnabledProperty);
        }

        public static void SetSortEnabled(ListView lv, bool value)
        {
            lv.SetValue(SortEnabledProperty, value);
        }


        

        /// <summary>
        /// Names the item property to sort and display; a leading # makes the first click sort
        /// descending.
        /// </summary>
        public static readonly DependencyProperty SortPropertyProperty =
            DependencyProperty.RegisterAttached("SortProperty", typeof(string), typeof(ListViewHelper),
                                        new PropertyMetadata(OnSortPropertyChanged));

        /// <summary>
        /// Per-column parsed state, holding the direction the next click will use.
        /// </summary>
        public static readonly DependencyProperty SortDataProperty =
            DependencyProperty.RegisterAttached("SortData", typeof(SortData), typeof(ListViewHelper),
                                                new FrameworkPropertyMetadata(null));

        public static string GetSortProperty(GridViewColumn column)
        {
            if (column != null)
            {
                return (string)column.GetValue(SortPropertyProperty);
            }
            return null;
        }
        public static void SetSortProperty(GridViewColumn column, string propName)
        {
            if (column != null)
            {
                column.SetValue(SortPropertyProperty, propName);
            }
        }


        static ListSortDirection GetReverseDirection(ListSortDirection direction)
        {
            return direction == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
        }

        static SortData GetSortData(DependencyObject d)
        {
            return (SortData)d.GetValue(SortDataProperty);
        }

        /// <summary>
        /// Click bubbles up from the header, which is a ButtonBase; other buttons inside the list
        /// fail the cast and are ignored.
        /// </summary>
        private static void OnGridViewColumnHeaderClicked(object sender, RoutedEventArgs e)
        {
            var gvch = e.OriginalSource as GridViewColumnHeader;
            var lv = sender as ListView;

            // Padding headers have no Column, and lists filled through Items instead of
            // ItemsSource are not sorted.
            if (lv != null && gvch != null && lv.ItemsSource != null && gvch.Column != null)
            {
                var sortData = GetSortData(gvch.Column);

                if (sortData != null)
                {
                    // Sorts the shared default view of ItemsSource, so items rearrange without
                    // changing the source collection.
                    UpdateSortDescription(CollectionViewSource.GetDefaultView(lv.ItemsSource), sortData);
                }
            }
        }

        private static void OnSortEnabledChanged(DependencyObject dobj, DependencyPropertyChangedEventArgs e)
        {
            var lv = dobj as ListView;

            if (lv != null)
            {
                if ((bool)e.NewValue)
                {
                    lv.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(OnGridViewColumnHeaderClicked));
                }
                else
                {
                    // Removal matches because both delegates point at the same static method.
                    lv.RemoveHandler(ButtonBase.ClickEvent, new RoutedEventHandler(OnGridViewColumnHeaderClicked));
                }
            }
        }

        private static void OnSortPropertyChanged(DependencyObject dobj,
                                          DependencyPropertyChangedEventArgs e)
        {
            var gvc = dobj as GridViewColumn;
            var newValue = (string)e.NewValue;

            // string から SortData インスタンスを取得
            var sortData = GetSortData(gvc);

            if (newValue != null) // 設定のたびに新たに生成し、古い SortData を置き換える
            {
                SetSortData(gvc, sortData = new SortData(newValue));
            }


            // セルにバインドがされていない場合に自動でバインドを行う。
            if (gvc.CellTemplate == null && gvc.CellTemplateSelector == null)
            {
                // ここはPropertyName を。
                var binding = new Binding(sortData.PropertyName);

                // DisplayMemberBinding would take precedence over a cell template, so it is set
                // only when the column has neither a template nor a selector.
                gvc.DisplayMemberBinding = binding;
            }
        }

        static void SetSortData(DependencyObject d, SortData value)
        {
            d.SetValue(SortDataProperty, value);
        }

        /// <summary>
        /// Clearing first keeps exactly one sort key, so clicking another column replaces the order
        /// rather than adding to it.
        /// </summary>
        private static void UpdateSortDescription(ICollectionView view, SortData sortData)
        {
            view.SortDescriptions.Clear();
            view.SortDescriptions.Add(new SortDescription(sortData.PropertyName, sortData.Direction));

            // Flips after applying: with '#Name' the first click sorts Name descending and stores
            // Ascending, so the second click sorts ascending.
            sortData.Direction = GetReverseDirection(sortData.Direction);
        }
    }

    /// <summary>
    /// 'Name' parses to Name ascending and '#Name' to Name descending; an empty string stays empty
    /// and ascending.
    /// </summary>
    public class SortData
    {
        const char REVERSE_CHAR = '#';

        public SortData(string raw)
        {
            Direction = ListSortDirection.Ascending;
            PropertyName = raw;

            if (raw.Length > 0 && raw[0] == REVERSE_CHAR)
            {
                Direction = ListSortDirection.Descending;
                PropertyName = raw.Substring(1);
            }
        }

        public ListSortDirection Direction { get; set; }

        public string PropertyName { get; private set; }
    }
}
