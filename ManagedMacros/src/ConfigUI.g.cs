#pragma warning disable CS1591

namespace ManagedMacros {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Input;
    
    
    /// <summary>
    /// ConfigUI
    /// </summary>
    public class ConfigUI : System.Windows.Window, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        
        
        private ManagedMacros.Config _Config;
        
        private bool _Loaded;
        
        private int _ErrorCount;

        private static bool _isSourceFromGrid;
        
        
        #pragma warning disable 649
        internal System.Windows.Controls.Label ErrorDisplay;
        
        internal System.Windows.Controls.TabControl TabsControl;
        
        internal System.Windows.Controls.TabItem PropertyTab;
        
        internal System.Windows.Controls.DataGrid EnvelopeData;
        
        internal System.Windows.Controls.DataGridComboBoxColumn StyleCombo;
        
        internal System.Windows.Controls.TabItem SettingsTab;
        
        internal System.Windows.Controls.CheckBox AddBarLabel;
        
        internal System.Windows.Controls.TextBox CoverLine;
        
        internal System.Windows.Controls.TextBox OutLine;
        
        internal System.Windows.Controls.TextBox Envelope;
        
        internal System.Windows.Controls.ComboBox NTDefaultStyle;
        
        internal System.Windows.Controls.ComboBox LTDefaultStyle;
        
        internal System.Windows.Controls.ComboBox VTDefaultStyle;
        
        internal System.Windows.Controls.Grid ButtonGrid;
        
        internal System.Windows.Controls.Button OslButton;
        
        internal System.Windows.Controls.Button SaveButton;
        
        internal System.Windows.Controls.Button OKButton;
        
        internal System.Windows.Controls.Button UpdateButton;
        
        internal System.Windows.Controls.Button CancelButton;
        #pragma warning restore 649
        
        private bool _contentLoaded;
        
        /// <summary>
        /// ConfigUI Constructor
        /// </summary>
        internal ConfigUI(ManagedMacros.Config config) {
            this.InitializeComponent();
            this._Config = config;
            this.DataContext = config;
            
            // track the error count
            AddHandler(Validation.ErrorEvent, (RoutedEventHandler)OnErrorEvent);
            // Selection changed events
            AddHandler(Selector.SelectionChangedEvent, (RoutedEventHandler)ControlSettingsChanged);
            // CheckBox click events
            AddHandler(CheckBox.ClickEvent, (RoutedEventHandler)ControlSettingsChanged);
        }
        
        private void ControlSettingsChanged(object sender, RoutedEventArgs e) {
            if (e.OriginalSource is ComboBox || e.OriginalSource is CheckBox) {
                SettingsChanged(e.OriginalSource, e);
            }
        }
        
        private void OnErrorEvent(object sender, RoutedEventArgs e) {
            ValidationErrorEventArgs validationArgs = e as ValidationErrorEventArgs;
            if ((validationArgs != null) && (validationArgs.Action == ValidationErrorEventAction.Added)) {
                _ErrorCount++;
            }
            if ((validationArgs != null) && (validationArgs.Action == ValidationErrorEventAction.Removed)) {
                _ErrorCount--;
            }
            _Loaded = (_ErrorCount <= 0);
            ErrorDisplay.Content = validationArgs?.Error.ErrorContent;
            ButtonGrid.Visibility = _Loaded ? Visibility.Visible : Visibility.Hidden;
            ErrorDisplay.Visibility = _Loaded ? Visibility.Hidden : Visibility.Visible;
        }
        
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            _Loaded = true;
            EnvelopeData.Focus();
            EnvelopeData.SelectedIndex = 0;
            DefaultStyleCombo_SelectionChanged(sender, e);
            SaveButton.IsEnabled = false;
            var dialogName = ManagedMacros.Common.Utility.GetDialogName("Area Detailer");
            if (dialogName != null) {
                Title = dialogName;
            }
        }
        
        /// <summary>
        /// We only want to apply the default style to range rectangles that does not have a style yet.
        /// </summary>
        private void DefaultStyleCombo_SelectionChanged(object sender, EventArgs e) {
            if (!_Loaded || _Config.Envelopes.Count == 0) {
                return;
            }
            foreach (var env in _Config.Envelopes) {
                switch (env.RangeType) {
                case ManagedMacros.Common.Range.Outline:
                    env.RangeStyle = _Config.LinearTaperedStyle;
                    break;
                case ManagedMacros.Common.Range.Opening:
                    env.RangeStyle = _Config.VaryingTaperedStyle;
                    break;
                case ManagedMacros.Common.Range.Mixed:
                    break;
                default:
                    env.RangeStyle = _Config.Non_TaperedStyle;
                    break;
                }
                env.Refresh(nameof(env.RangeStyle));
            }
            SaveButton.IsEnabled = !ManagedMacros.Common.RegionConfig.Imperial;
        }
        
        private void SettingsChanged(object sender, EventArgs e) {
            if (!_Loaded || TabsControl.SelectedIndex != 1) {
                return;
            }
            SaveButton.IsEnabled = !ManagedMacros.Common.RegionConfig.Imperial;
            if (((Control)sender)?.Tag as string == "Update") {
                _Config.UpdateEnvelopes(false, false);
            }
        }
        
        private void DataGrid_EndEdit(object sender, DataGridCellEditEndingEventArgs e) {
            var term = e.Column.Header as string;
            if (term!.EndsWith("Hook")) {
                return;
            }
            _Config.UpdateEnvelopes(false, false);
        }
        
        private void CoverChanged(object sender, EventArgs e) {
            if (!_Loaded) {
                return;
            }
            OKButton.Visibility = Visibility.Hidden;
            UpdateButton.Visibility = Visibility.Visible;
            SaveButton.IsEnabled = !ManagedMacros.Common.RegionConfig.Imperial;
        }
        
        private void UpdateButton_Click(object sender, RoutedEventArgs e) {
            ButtonGrid.IsEnabled = false;
            _Config.UpdateEnvelopes(false, true);
            DefaultStyleCombo_SelectionChanged(sender, e);
            OKButton.Visibility = Visibility.Visible;
            UpdateButton.Visibility = Visibility.Hidden;
            ButtonGrid.IsEnabled = true;
            EnvelopeData.SelectedIndex = 0;
        }
        
        private void SaveButton_Click(object sender, RoutedEventArgs e) {
            _Config.Save();
            SaveButton.IsEnabled = false;
        }
        
        private void OKButton_Click(object sender, RoutedEventArgs e) {
            WindowState = WindowState.Minimized;
            OnExecute?.Invoke(this, EventArgs.Empty);
            Close();
        }
        
        private void ApplyToAll_Click(object sender, RoutedEventArgs e) {
            var index = EnvelopeData.SelectedIndex;
            _Config.UpdateEnvelopes(true, false);
            EnvelopeData.CancelEdit();
            EnvelopeData.UnselectAll();
            EnvelopeData.CancelEdit();
            try {
                CollectionViewSource.GetDefaultView(EnvelopeData.ItemsSource).Refresh();
            }
            catch {
                /* ignored */
            }
            EnvelopeData.SelectedIndex = index;
        }
        

        private void EnvelopeData_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (!_Loaded) {
                return;
            }
            StyleCombo.IsReadOnly = _Config.Envelope == null || _Config.Envelope.RangeType == ManagedMacros.Common.Range.Ignore;
            var removedParam = e.RemovedItems.Count > 0 ? e.RemovedItems[0] as Envelope : null;
            var addedParam = e.AddedItems.Count > 0 ? e.AddedItems[0] as Envelope : null;
            removedParam?.HighlightObject(null);
            addedParam?.HighlightObject(_Config.HighlightColor);
        }

        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            OnClosed?.Invoke(this, EventArgs.Empty);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _Loaded = false;
        }
        
        public event EventHandler OnClosed;

        public event EventHandler OnExecute;

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        
        private void OslButton_Click(object sender, RoutedEventArgs e)
        {
            var oslWin = new OSLDialog();
            oslWin.Show();
        }

        private void UIElement_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // set handled to true to avoid key down events continue in the key down stack
            e.Handled = e.Key == Key.Space;
        }

        private void UIElement_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = Common.Utility.ValidateInputKeys(sender as TextBox, e.Text, Common.RegionConfig.Imperial);
        }

        private void Grid_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            _isSourceFromGrid = false;
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            _isSourceFromGrid = true;
        }

        private void EnvelopeData_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Without this check, when combo box item, the space is used as key input.
            if (e.Key != Key.Space)
            {
                return;
            }
            
            var selectedDataGridSource = e.OriginalSource.GetType().FullName;
            
            // if the selected input is not TextBox: return. otherwise, go to validation
            if (selectedDataGridSource != null && !selectedDataGridSource.Equals("System.Windows.Controls.TextBox"))
            {
                e.Handled = true;
                return;
            }
            var textBox = (TextBox)e.OriginalSource;
            e.Handled = ValidateEmptyCell(textBox, e.Key);
        }

        private void EnvelopeData_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            if (_isSourceFromGrid)
            {
                return;
            }
            var selectedDataGridSource = e.OriginalSource.GetType().FullName;
            // if the selected input is not TextBox: return. otherwise, go to validation
            if (selectedDataGridSource != null && !selectedDataGridSource.Equals("System.Windows.Controls.TextBox"))
            {
                e.Handled = true;
                return;
            }

            e.Handled = ValidateDataGridInput((DataGrid)sender, (TextBox)e.OriginalSource, e.Text);
        }

        private static bool ValidateDataGridInput(DataGrid dataGrid, TextBox textBox, string inputKey)
        {
            string[] numericColumnNames = { "Centers", "Start\nHook", "End\nHook", "Extra cover\n(range)", "Extra cover\n(bar)" };
            var currentColumnName = dataGrid.CurrentColumn.Header.ToString();
            bool isNumericColumn = Array.Exists(numericColumnNames, name => name == currentColumnName);

            var handled = false;
            if (isNumericColumn)
            {
                handled = Common.Utility.ValidateInputKeys(textBox, inputKey, Common.RegionConfig.Imperial);
            }
            return handled;
        }

        public bool ValidateEmptyCell(TextBox textBox, Key inputKey)
        {
            // Case: When there is an empty cell and plus key
            // Selected Length Check handles the below scenario:
            // When there is a number i.e. 234 in cell and user selects all the numbers in cell and presses/enters a number
            return (string.IsNullOrEmpty(textBox.Text) || textBox.Text.Length - textBox.SelectionLength == 0);
        }

        private void Envelope_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!_Loaded || _Config.Envelopes.Count == 0) //if dialog not loaded or no envelopes created yet
            {
                return;
            }
            foreach (var env in _Config.Envelopes)
            {
                env.SetLayer(_Config.Params.EnvelopeLayer);
            }
        }

        private void LayerTextBox_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var uiElement = sender as TextBox;
            if (uiElement == null)
            {
                return;
            }
            
            var validationCheck = Validation.GetHasError(uiElement);
            if (validationCheck)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.8.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/TaperedRange;V25.0.5051.1;component/configui.xaml", System.UriKind.Relative);
            
        #line 1 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
        #line default
        #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.8.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.Loaded += new System.Windows.RoutedEventHandler(this.Window_Loaded);
            
            #line 6 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.Unloaded += new System.Windows.RoutedEventHandler(this.Window_Unloaded);
            
            #line default
            #line hidden
            
            #line 6 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Window_Closing);
            
            #line default
            #line hidden
            return;
            case 4:
            this.ErrorDisplay = ((System.Windows.Controls.Label)(target));
            return;
            case 5:
            this.TabsControl = ((System.Windows.Controls.TabControl)(target));
            return;
            case 6:
            this.PropertyTab = ((System.Windows.Controls.TabItem)(target));
            return;
            case 7:
            this.EnvelopeData = ((System.Windows.Controls.DataGrid)(target));
            
            #line 17 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.EnvelopeData.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.EnvelopeData_SelectionChanged);
            
            #line default
            #line hidden
            
            #line 17 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.EnvelopeData.CellEditEnding += new System.EventHandler<System.Windows.Controls.DataGridCellEditEndingEventArgs>(this.DataGrid_EndEdit);
            
            #line default
            #line hidden
            
            #line 17 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.EnvelopeData.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.EnvelopeData_PreviewTextInput);
            
            #line default
            #line hidden
            
            #line 17 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.EnvelopeData.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.EnvelopeData_PreviewKeyDown);
            
            #line default
            #line hidden
            return;
            case 8:
            
            #line 68 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.ApplyToAll_Click);
            
            #line default
            #line hidden
            return;
            case 9:
            this.StyleCombo = ((System.Windows.Controls.DataGridComboBoxColumn)(target));
            return;
            case 10:
            this.SettingsTab = ((System.Windows.Controls.TabItem)(target));
            return;
            case 11:
            this.AddBarLabel = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 12:
            this.CoverLine = ((System.Windows.Controls.TextBox)(target));
            
            #line 94 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.CoverLine.SourceUpdated += new System.EventHandler<System.Windows.Data.DataTransferEventArgs>(this.SettingsChanged);
            
            #line default
            #line hidden
            
            #line 94 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.CoverLine.PreviewLostKeyboardFocus += new System.Windows.Input.KeyboardFocusChangedEventHandler(this.LayerTextBox_PreviewLostKeyboardFocus);
            
            #line default
            #line hidden
            return;
            case 13:
            this.OutLine = ((System.Windows.Controls.TextBox)(target));
            
            #line 100 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.OutLine.SourceUpdated += new System.EventHandler<System.Windows.Data.DataTransferEventArgs>(this.SettingsChanged);
            
            #line default
            #line hidden
            
            #line 100 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.OutLine.PreviewLostKeyboardFocus += new System.Windows.Input.KeyboardFocusChangedEventHandler(this.LayerTextBox_PreviewLostKeyboardFocus);
            
            #line default
            #line hidden
            return;
            case 14:
            this.Envelope = ((System.Windows.Controls.TextBox)(target));
            
            #line 106 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.Envelope.SourceUpdated += new System.EventHandler<System.Windows.Data.DataTransferEventArgs>(this.SettingsChanged);
            
            #line default
            #line hidden
            
            #line 106 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.Envelope.PreviewLostKeyboardFocus += new System.Windows.Input.KeyboardFocusChangedEventHandler(this.LayerTextBox_PreviewLostKeyboardFocus);
            
            #line default
            #line hidden
            
            #line 106 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.Envelope.LostFocus += new System.Windows.RoutedEventHandler(this.Envelope_LostFocus);
            
            #line default
            #line hidden
            return;
            case 15:
            this.NTDefaultStyle = ((System.Windows.Controls.ComboBox)(target));
            
            #line 114 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.NTDefaultStyle.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.DefaultStyleCombo_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 16:
            this.LTDefaultStyle = ((System.Windows.Controls.ComboBox)(target));
            
            #line 120 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.LTDefaultStyle.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.DefaultStyleCombo_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 17:
            this.VTDefaultStyle = ((System.Windows.Controls.ComboBox)(target));
            
            #line 126 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.VTDefaultStyle.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.DefaultStyleCombo_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 18:
            
            #line 136 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.TextBox)(target)).SourceUpdated += new System.EventHandler<System.Windows.Data.DataTransferEventArgs>(this.SettingsChanged);
            
            #line default
            #line hidden
            
            #line 136 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.UIElement_OnPreviewKeyDown);
            
            #line default
            #line hidden
            
            #line 136 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.UIElement_OnPreviewTextInput);
            
            #line default
            #line hidden
            return;
            case 19:
            
            #line 149 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.TextBox)(target)).SourceUpdated += new System.EventHandler<System.Windows.Data.DataTransferEventArgs>(this.SettingsChanged);
            
            #line default
            #line hidden
            
            #line 149 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.UIElement_OnPreviewKeyDown);
            
            #line default
            #line hidden
            
            #line 149 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.UIElement_OnPreviewTextInput);
            
            #line default
            #line hidden
            return;
            case 20:
            
            #line 161 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.TextBox)(target)).SourceUpdated += new System.EventHandler<System.Windows.Data.DataTransferEventArgs>(this.CoverChanged);
            
            #line default
            #line hidden
            
            #line 161 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.UIElement_OnPreviewKeyDown);
            
            #line default
            #line hidden
            
            #line 161 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.UIElement_OnPreviewTextInput);
            
            #line default
            #line hidden
            return;
            case 21:
            
            #line 174 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.TextBox)(target)).SourceUpdated += new System.EventHandler<System.Windows.Data.DataTransferEventArgs>(this.CoverChanged);
            
            #line default
            #line hidden
            
            #line 174 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.UIElement_OnPreviewKeyDown);
            
            #line default
            #line hidden
            
            #line 174 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.UIElement_OnPreviewTextInput);
            
            #line default
            #line hidden
            return;
            case 22:
            
            #line 188 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.TextBox)(target)).SourceUpdated += new System.EventHandler<System.Windows.Data.DataTransferEventArgs>(this.CoverChanged);
            
            #line default
            #line hidden
            
            #line 188 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.UIElement_OnPreviewKeyDown);
            
            #line default
            #line hidden
            
            #line 188 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.UIElement_OnPreviewTextInput);
            
            #line default
            #line hidden
            return;
            case 23:
            this.ButtonGrid = ((System.Windows.Controls.Grid)(target));
            return;
            case 24:
            this.OslButton = ((System.Windows.Controls.Button)(target));
            
            #line 208 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.OslButton.Click += new System.Windows.RoutedEventHandler(this.OslButton_Click);
            
            #line default
            #line hidden
            return;
            case 25:
            this.SaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 209 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.SaveButton.Click += new System.Windows.RoutedEventHandler(this.SaveButton_Click);
            
            #line default
            #line hidden
            return;
            case 26:
            this.OKButton = ((System.Windows.Controls.Button)(target));
            
            #line 210 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.OKButton.Click += new System.Windows.RoutedEventHandler(this.OKButton_Click);
            
            #line default
            #line hidden
            return;
            case 27:
            this.UpdateButton = ((System.Windows.Controls.Button)(target));
            
            #line 213 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.UpdateButton.Click += new System.Windows.RoutedEventHandler(this.UpdateButton_Click);
            
            #line default
            #line hidden
            return;
            case 28:
            this.CancelButton = ((System.Windows.Controls.Button)(target));
            
            #line 214 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            this.CancelButton.Click += new System.Windows.RoutedEventHandler(this.CancelButton_Click);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.8.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 2:
            
            #line 81 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.Grid)(target)).PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.Grid_PreviewTextInput);
            
            #line default
            #line hidden
            
            #line 81 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.Grid)(target)).KeyDown += new System.Windows.Input.KeyEventHandler(this.Grid_KeyDown);
            
            #line default
            #line hidden
            break;
            case 3:
            
            #line 84 "..\..\..\..\Common\ReinforcedConcrete.Taper\Source\ConfigUI.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.UIElement_OnPreviewTextInput);
            
            #line default
            #line hidden
            break;
            }
        }
    }
}

#pragma warning restore CS1591
