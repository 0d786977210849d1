/*
 * Fills a Path string for templated controls, either from a dialog that a subclass opens in Browse
 * or from a file dropped onto the control. The template's PART_ButtonBase button and an optional
 * window-level binding for Command both call Browse. The subclass reports the dialog result
 * through OnShown and, after writing Path, signals success through OnOpened; these raise the
 * bubbling Shown and Opened routed events. A drop writes Path directly and raises neither event.
 * Path binds two-way by default, so every write reaches a bound source and runs OnPathChanged.
 */
using Lormelor.Fx17;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Lormelor.Wpf
{
    /// <summary>
    /// Derived controls supply Browse and their own default style key; the base class opens no
    /// dialog itself.
    /// </summary>
    public abstract class CommonDialogControl : Control
    {
        // ## コンストラクタ
        public CommonDialogControl()
        {
            // Without AllowDrop, neither the DragEnter handler nor the Drop handler below ever
            // runs.
            AllowDrop = true;
            DragEnter += CommonDialogControl_DragEnter;
            Drop += CommonDialogControl_Drop;
        }

        // ## 公開イベント
        public event RoutedEventHandler Opened
        {
            // Forwards to the routed OpenedEvent, so subscribing here equals AddHandler on this
            // control, and the event still bubbles to ancestors.
            add { AddHandler(OpenedEvent, value); }
            remove { RemoveHandler(OpenedEvent, value); }
        }

        /// <summary>
        /// Raised by OnShown before Path changes, with the dialog result in the event args.
        /// </summary>
        public event EventHandler<CommonDialogShownEventArgs> Shown
        {
            add { AddHandler(ShownEvent, value); }
            remove { RemoveHandler(ShownEvent, value); }
        }

        // ## 依存関係プロパティ
        #region ButtonStyle

        public static readonly DependencyProperty ButtonStyleProperty =
            DependencyProperty.Register("ButtonStyle", typeof(Style),
                                        typeof(CommonDialogControl),
                                        new FrameworkPropertyMetadata(null));

        public Style ButtonStyle
        {
            get { return (Style)GetValue(ButtonStyleProperty); }
            set { SetValue(ButtonStyleProperty, value); }
        }

        #endregion

        #region Command

        /// <summary>
        /// Read only when OnApplyTemplate runs; later changes reach the OnCommandChanged hook,
        /// which is empty here.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand),
                                        typeof(CommonDialogControl),
                                        new FrameworkPropertyMetadata(null, OnCommandChanged));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        #endregion

        #region CommandText

        public static readonly DependencyProperty CommandTextProperty =
            DependencyProperty.Register("CommandText", typeof(string),
                                        typeof(CommonDialogControl),
                                        new PropertyMetadata(null));

        public string CommandText
        {
            get { return (string)GetValue(CommandTextProperty); }
            set { SetValue(CommandTextProperty, value);}
        }

        #endregion

        #region Filter

        public static readonly DependencyProperty FilterProperty =
            DependencyProperty.Register("Filter", typeof(string), 
                                       typeof(CommonDialogControl), 
                                       new FrameworkPropertyMetadata(null));

        public string Filter
        {
            get { return (string)GetValue(FilterProperty); }
            set { SetValue(FilterProperty, value); }
        }

        #endregion

        #region Path

        /// <summary>
        /// Each write from Browse or a drop updates the bound source without Mode=TwoWay being set.
        /// </summary>
        public static readonly DependencyProperty PathProperty =
            DependencyProperty.Register("Path", typeof(string), 
                                        typeof(CommonDialogControl), 
                                        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPathChanged));
        public string Path
        {
            get { return (string)GetValue(PathProperty); }
            set { SetValue(PathProperty, value); }
        }

        #endregion

        #region TextBoxStyle

        public static readonly DependencyProperty TextBoxStyleProperty =
            DependencyProperty.Register("TextBoxStyle", typeof(Style),
                                        typeof(CommonDialogControl),
                                        new FrameworkPropertyMetadata(null));

        public Style TextBoxStyle
        {
            get { return (Style)GetValue(TextBoxStyleProperty); }
            set { SetValue(TextBoxStyleProperty, value); }
        }

        #endregion
        

        // ## ルーティッド イベント
        public static readonly RoutedEvent OpenedEvent =
            EventManager.RegisterRoutedEvent("Opened", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler),
                                             typeof(CommonDialogControl));

        public static readonly RoutedEvent ShownEvent =
            EventManager.RegisterRoutedEvent("Shown", RoutingStrategy.Bubble,
                                             typeof(EventHandler<CommonDialogShownEventArgs>),
                                             typeof(CommonDialogControl));


        // ## テンプレート パーツ
        protected const string PART_Button = "PART_ButtonBase";
        /// <summary>
        /// Stays null when the template has no PART_ButtonBase.
        /// </summary>
        private ButtonBase buttonBase;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The as cast yields null when the part is missing or is not a ButtonBase; then
            // neither the click nor the command is wired.
            buttonBase = Template.FindName(PART_Button, this) as ButtonBase;

            if (buttonBase != null)
            {
                buttonBase.Click += (ss, ee) => this.Browse();

                // Command is bound only if it is set when the template is applied and the control
                // already sits in a Window; otherwise GetWindow returns null and nothing is added.
                if (Command != null)
                {
                    var parentWindow = Window.GetWindow(this);
                    if (parentWindow != null)
                    {
                        // Registered on the window, so executing Command from any element in that
                        // window calls Browse.
                        var binding = new CommandBinding(Command,
                                                         (ss, ee) => this.Browse());

                        parentWindow.CommandBindings.Add(binding);
                    }
                }
            }
        }


        // ## ダイアログ
        /// <summary>
        /// ダイアログを開くや否やに発生。　パスを返すならOpenedイベントを。　
        /// </summary>
        public abstract void Browse();

        /// <summary>
        /// Subclasses call this only after a confirmed dialog has written Path, so Opened handlers
        /// can read the new Path.
        /// </summary>
        protected virtual void OnOpened()
        {
            var ee = new RoutedEventArgs(OpenedEvent)
            {
                Source = this
            };
            RaiseEvent(ee);
        }

        /// <summary>ファイルダイアログの結果を伝える</summary>
        protected virtual void OnShown(bool? res)
        {
            // Source is this control, so handlers up the tree know which control reported; a null
            // result is passed through as is.
            var ee = new CommonDialogShownEventArgs(ShownEvent, res)
            {
                Source = this
            };
            RaiseEvent(ee);
        }


        // ## 依存関係プロパティ
        static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Forwards to the virtual hook, reading the new value back from Command.
            var control = (CommonDialogControl)d;

            control.OnCommandChanged((ICommand)e.OldValue, control.Command);
        }

        protected virtual void OnCommandChanged(ICommand oldCommand, ICommand newCommand) { }


        static void OnPathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (CommonDialogControl)d;

            control.OnPathChanged((string)e.OldValue, control.Path);
        }

        /// <summary>
        /// Empty hook; override it to react to any Path change, whether from Browse, a drop or a
        /// binding.
        /// </summary>
        protected virtual void OnPathChanged(string oldPath, string newPath) { }

        /// <summary>ドロップされたファイルのパスを指定。　</summary>
        private void CommonDialogControl_Drop(object sender, DragEventArgs e)
        {
            // Only file-drop data is accepted; other dropped formats are ignored.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var files = e.Data.GetData(DataFormats.FileDrop) as string[];

                // When several files are dropped, only the first path is used; a null or empty
                // array leaves Path unchanged.
                if (files != null && files.Length > 0)
                {
                    Path = files[0];
                }
            }
        }

        /// <summary>ファイルドロップ可否判定</summary>
        private void CommonDialogControl_DragEnter(object sender, DragEventArgs e)
        {
            // Copy tells the drag source and cursor that a file drop is accepted; any other data
            // shows the no-drop effect.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }

            // Marking the event handled keeps ancestors' ordinary DragEnter handlers from running.
            e.Handled = true;
        }
    }
}
