/*
 * Edits the classified symbology of a layer (unique value, graduated color, graduated size)
 * through a grid. The grid's rows are GridBindingItem objects held by bindingSourceSymbols, and
 * they mirror the ISymbologyCategorySetting entries in SpecifiedSymbols. A row and its setting
 * share one style object, and the code pairs them by reference equality of Symbol and
 * SymbolFeature, so styles are edited in place or cloned before use rather than swapped.
 * PrepareSetData loads the field combo box that SetDataToUI selects from, and rows are rebuilt
 * from the settings of the active symbology type. Buttons and grid edits change rows and settings
 * together and report each change through ControlChanged with the touched property's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;
using LANNOLOR.MapSuite.UserControls.Symbology.Utility;
using System.Globalization;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.Serialization;

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    /// <summary>
    /// The control of symbol editor for classify output, supports unique values, graduated color and graduated size.
    /// </summary>
    public class SymbolClassifyPropertyControl : SymbologyUIControlBase,ISymbolUIControl
    {
        /// <summary>
        /// Text the edited cell held when editing began, captured in CellBeginEdit and reset to
        /// empty in CellEndEdit. CellValidating skips all checks while the formatted value still
        /// equals it, so leaving a cell unchanged never raises an error.
        /// </summary>
        private string _cellOriginalValue;
        /// <summary>
        /// Drop-down list hosted inside the grid's own Controls, so its Location is in grid
        /// coordinates and matches GetCellDisplayRectangle. It is shown over the Value cell only
        /// for enumerated fields and hidden otherwise.
        /// </summary>
        private ComboBox _tempCombobox;
        /// <summary>
        /// Flags recorded by EnableBasicSymbolControl when a disable is requested. They are handed
        /// to every FormChangeSymbol dialog opened from this control (Set all and symbol
        /// double-click).
        /// </summary>
        private BasicSymbolControlFlags _disableControlFlags;
        private IContainer components;
        private GroupBox groupBoxContainer;
        private Button buttonSetAll;
        private Label label1;
        private ComboBox cmbField;
        private DataGridView dataGridViewSelect;
        private Button buttonDeleteAll;
        private Button buttonDelete;
        private Button buttonAddAll;
        private Button buttonAdd;
        private Button buttonClassify;
        private BindingSource bindingSourceSymbols;
        private ToolTip toolTip;
        private DataGridViewImageColumn ColumnSymbol;
        private DataGridViewTextBoxColumn ColumnValue;
        private DataGridViewTextBoxColumn ColumnLabel;
        private Button buttonAddDefault;
        /// <summary>
        /// Controls turned off by the latest EnableAdvanceSymbolControl call. _EnableUI sets each
        /// of them to Enabled = false again every time it enables the group box, so enabling the
        /// whole panel does not switch them back on.
        /// </summary>
        private List<Control> _disabledControls = new List<Control>();
        /// <summary>
        /// The constructor of SymbolClassifyPropertyControl.
        /// </summary>
        public SymbolClassifyPropertyControl()
        {
            // InitializeComponent must run first because the combo box is added to
            // dataGridViewSelect, which only exists afterwards.
            InitializeComponent();
            this.dataGridViewSelect.Controls.Add(_tempCombobox = new ComboBox() { Visible = false, DropDownStyle = ComboBoxStyle.DropDownList });
            // The handler is attached here once; _OnShowCombobox detaches it only while it rebinds
            // the list, so programmatic selection does not write into the settings.
            this._tempCombobox.SelectedIndexChanged += new EventHandler(_TempCombobox_SelectedIndexChanged);
        }

        /// <summary>
        /// Runs when the user picks an entry in the overlaid combo box. The cell gets the displayed
        /// text (the "Value" member), while the row's Key gets the selected "Key" member. The
        /// matching setting receives the key and a fresh description, then ControlChanged is raised
        /// with a null action because the data was already changed directly.
        /// </summary>
        void _TempCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var currentCell = this.dataGridViewSelect.CurrentCell;
            currentCell.Value = this._tempCombobox.Text;
            GridBindingItem bindingItem = this.bindingSourceSymbols.Current as GridBindingItem;
            if (bindingItem != null && this._tempCombobox.SelectedValue != null)
            {
                bindingItem.Key = this._tempCombobox.SelectedValue.ToString();
                // The row position is needed because the description is built from this row's
                // BreakValue and, in graduated modes, the next row's.
                int currentSymbolIndex = this.bindingSourceSymbols.IndexOf(bindingItem);
                // Searches all of SpecifiedSymbols, not only the active type, and matches by the
                // shared style object; a row with no setting is left unsaved.
                ISymbologyCategorySetting setting = ((this.SymbologyProperty as ISymbologyCategorySettings).SpecifiedSymbols).Find(x => x.SymbolFeature == bindingItem.Symbol);
                if (setting != null)
                {
                    setting.Value = bindingItem.Key;
                    bindingItem.Description = setting.Description = _GetGridRowDescription(currentSymbolIndex, (this.SymbologyProperty as ISymbologyCategorySettings).SymbolField);
                    this.ControlChanged(null, "SpecifiedSymbols");
                }

            }
        }

        /// <summary>
        /// Only acts when the current field reports IsEnumEnable; for other fields the cell is
        /// edited as plain text. The list comes from fieldType.ToList() with Key as value and Value
        /// as display text.
        /// </summary>
        private void _OnShowCombobox(int row, int column)
        {
            ISymbologyCategorySettings cagSetting = this.SymbologyProperty as ISymbologyCategorySettings;
            FieldValueType fieldType = cagSetting.GetFieldValueTypeFromName(cagSetting.SymbolField);
            if (fieldType.IsEnumEnable)
            {
                // A cell whose Value is null makes ToString throw; the only caller wraps this in a
                // try block that hides the combo box on any exception.
                string cellValue = this.dataGridViewSelect[column, row].Value.ToString();
                this._tempCombobox.DisplayMember = "Value";
                this._tempCombobox.ValueMember = "Key";
                // Detaching before setting DataSource and Text keeps the selection changes made
                // while rebinding from firing the handler and overwriting the row's key.
                this._tempCombobox.SelectedIndexChanged -= this._TempCombobox_SelectedIndexChanged;
                this._tempCombobox.DataSource = fieldType.ToList();
                // Setting Text to the cell's displayed text selects the list entry with that
                // display value, so the drop-down opens on the current choice.
                this._tempCombobox.Text = cellValue;
                this._tempCombobox.SelectedIndexChanged += this._TempCombobox_SelectedIndexChanged;
                // With cutOverflow true the rectangle covers only the visible part of the cell, so
                // the combo box never spills over a partly scrolled column.
                Rectangle r = this.dataGridViewSelect.GetCellDisplayRectangle(column, row, true);
                this._tempCombobox.Location = r.Location;
                this._tempCombobox.Size = r.Size;
                this._tempCombobox.Visible = true;
            }
        }

        /// <summary>
         /// Set data to UI
         /// </summary>
         /// <param name="uiData">The symbol settings of uniquevalue classify out.</param>
        protected override void SetDataToUI(ISymbologyUIControlData uiData)
        {
            // Only category settings can be shown; any other data object aborts loading with an
            // exception.
            ISymbologyCategorySettings uniqueValueSym = uiData as ISymbologyCategorySettings;
            if (uniqueValueSym == null)
            {
                throw new Exception("Category settings data can't be null.");
            }
            // The same data object is expected to provide the symbology type and the ShowSymbol
            // flag used below.
            ISymbologyBasicOptionScope symboloption = uiData as ISymbologyBasicOptionScope;

            // The stored field is selected only once PrepareSetData has bound the combo box;
            // without a data source there are no values to match.
            if (!string.IsNullOrEmpty(uniqueValueSym.SymbolField) && this.cmbField.DataSource!=null)
            {
                this.cmbField.SelectedValue = uniqueValueSym.SymbolField;
            }
            // Default style of the active symbology type; here only its transparency is read, and
            // a missing style gives 0.
            ISymbologyFeatureStyle currentSymbologyStyle = this._GetCurrentOptionSymbology(uiData);

            // Rows are built from the settings of the active type only, with any Others setting
            // first.
            this.bindingSourceSymbols.DataSource = this._ConvertClassifyElementsToGridBindingItems(symboloption.SymbologyType, this._GetLayerTransparency(currentSymbologyStyle), uniqueValueSym);
            // Button states are set per type before _EnableUI runs, so controls in
            // _disabledControls are switched off again afterwards.
            this._EnableControlBySymbolType(symboloption.SymbologyType);
            this._EnableUI(symboloption.ShowSymbol);
        }

        /// <summary>
        /// 预操作
        /// </summary>
        /// <param name="uiData"></param>
        protected override void PrepareSetData(ISymbologyUIControlData uiData)
        {
            // Does nothing unless the data is a category settings object with a field-list
            // function and a symbology type.
            ISymbologyCategorySettings advProps = uiData as ISymbologyCategorySettings;
            if (advProps != null && advProps.GetAllFieldsForClassify!=null)
            {
                if (advProps as ISymbologyBasicOptionScope != null)
                {
                    // Field list depends on the symbology type, for example graduated types may
                    // offer a different set than unique value.
                    var validFields = advProps.GetAllFieldsForClassify((advProps as ISymbologyBasicOptionScope).SymbologyType).ToList();
                    this.cmbField.DataSource = validFields;
                    // DisplayMember and ValueMember are set after DataSource; both are plain
                    // property names on KeyValuePair, so binding works either way.
                    this.cmbField.DisplayMember = "Value";
                    this.cmbField.ValueMember = "Key";
                    
                    // Find on a list of KeyValuePair returns default(KeyValuePair) when nothing
                    // matches, whose Value is null; that is how a missing stored field is
                    // detected.
                    var storedField = validFields.Find(x => x.Key == advProps.SymbolField);
                    if (storedField.Value == null && validFields.Count>0)
                    {
                        // Binding a non-empty list selects its first entry, so a stored field that
                        // is no longer offered is replaced by the first valid field.
                        advProps.SymbolField = this.cmbField.SelectedValue as string;
                    }

                }
            }
        } 

        /// <summary>
        /// Shows the enum combo box when the current cell is in the Value column (index 1) of a
        /// normal row and hides it elsewhere. The Others row never gets the combo box.
        /// </summary>
        private void dataGridViewSelect_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // With an empty list Current is null and reading IsDefaultStyle throws; the catch
                // below treats that as "hide the combo box".
                if (this.dataGridViewSelect.CurrentCell != null && this.dataGridViewSelect.CurrentCell.ColumnIndex == 1 && !(this.bindingSourceSymbols.Current as GridBindingItem).IsDefaultStyle)
                {
                    this._OnShowCombobox(this.dataGridViewSelect.CurrentCell.RowIndex, this.dataGridViewSelect.CurrentCell.ColumnIndex);
                }
                else
                {
                    this._tempCombobox.Visible = false;
                }
            }
            catch
            {
                this._tempCombobox.Visible = false;
            }
        }

        /// <summary>
        /// Returns the style's transparency, or 0 when there is no default style for the active
        /// type.
        /// </summary>
        private int _GetLayerTransparency(ISymbologyFeatureStyle featureStyle)
        {
            if (featureStyle != null)
            {
                return featureStyle.Transparency;
            }
            return 0;
        }

        /// <summary>
        /// Bool, byte, enum fields and whole numbers of any width count as numeric here.
        /// </summary>
        private bool _IsNumericField(Type type)
        {
            // float, double and decimal count as numeric too; string, char and DateTime do not.
            // Example: an Int64 field passes, a text field fails.
            return type == typeof(int) || type == typeof(float) || typeof(double) == type || type == typeof(decimal) || type == typeof(bool) || type == typeof(byte) || type.IsEnum
                || type == typeof(long) || type == typeof(short) || type == typeof(sbyte) || type == typeof(ushort) || type == typeof(uint) || type == typeof(ulong);
        }

        /// <summary>
        /// Classify flow: validate the settings, require a numeric non-enum field, ask ClassesForm
        /// for break values, then replace all settings and rows of the active type with one setting
        /// per break. Nothing changes when the dialog is cancelled.
        /// </summary>
        private void buttonClassify_Click(object sender, EventArgs e)
        {
            if (this.SymbologyProperty == null)
            {
                return;
            }
            string errorMsg;
            // Validation failure is only reported to the user; no classification runs.
            if (!this.SymbologyProperty.Validation(out errorMsg))
            {
                MessageBox.Show(errorMsg);
                return;
            }

            ISymbologyCategorySettings classifySymbols = this.SymbologyProperty as ISymbologyCategorySettings;
            // A missing field-type function is treated as a setup error and raises an exception
            // instead of a message box.
            if (classifySymbols == null || classifySymbols.GetFieldValueTypeFromName == null)
            {
                throw new Exception("ClassifyFieldAllValuesFunction is not set.");
            }
            FieldValueType type = classifySymbols.GetFieldValueTypeFromName(classifySymbols.SymbolField);
            string caption;
            // Enumerated fields are refused even if their storage type is numeric, because their
            // values are codes, not measurements.
            if (type == null || type.IsEnumEnable || !this._IsNumericField(type.FieldType))
            {
                caption = "Tips";
                MessageBox.Show("Please select numeric field for classifying.", caption);
                return;
            }
            ISymbologyBasicOptionScope symbolOptions = this.SymbologyProperty as ISymbologyBasicOptionScope;
            SymbologyOption classifyType = symbolOptions.SymbologyType;

            // ClassesForm works on the same settings object and returns its breaks in BreakValues;
            // the form is disposed after both OK and cancel.
            ClassesForm cf = new ClassesForm(classifySymbols);
            if (DialogResult.OK == cf.ShowDialog())
            {
                // Detaching the grid first means the rows are not redrawn while settings are
                // removed and rebuilt.
                this.bindingSourceSymbols.DataSource = null;

                string fieldName = classifySymbols.SymbolField;
                List<ISymbologyCategorySetting> newItems = new List<ISymbologyCategorySetting>();
                //获取当前配置到数据
                ISymbologyFeatureStyle currentSymbologyStyle = this._GetCurrentOptionSymbology(this.SymbologyProperty);
                // Symbols are generated per break. When this returns null or no symbols, no
                // settings are created, but the old ones are still cleared below.
                List<ISymbologyFeatureStyle> classifySymbologyItems = this._GetClassifySymbologySymbols(currentSymbologyStyle, symbolOptions.SymbologyType,
                    cf.BreakValues.Count);
                if (classifySymbologyItems != null)
                {
                    // The symbol list has either one entry per break or none, so indexing
                    // BreakValues with the same i stays in range.
                    for (int i = 0; i < classifySymbologyItems.Count; i++)
                    {
                        ISymbologyCategorySetting setting = classifySymbols.NewCategorySetting();
                        setting.SymbolType = classifyType;
                        setting.SymbolFeature = classifySymbologyItems[i];
                        // Break values are stored as text formatted with the current culture, e.g.
                        // 12.5 becomes "12,5" under a German culture, and later parsed back with
                        // the same culture.
                        setting.Value = cf.BreakValues[i].ToString();
                        // Each description covers the range from this break to the next, and the
                        // last reads "above"; see _GetCurrentRowDescription.
                        setting.Description = this._GetCurrentRowDescription(cf.BreakValues, i, fieldName);
                        newItems.Add(setting);
                    }
                }
                // Removes every setting of this type, including any Others entry, and empties the
                // grid rows before the new settings are added.
                this._ClearClassifyElements(classifyType);
                // The new settings are added inside the ControlChanged action under the
                // SpecifiedSymbols name, so the addition is reported as one change.
                this.ControlChanged(() =>
                {
                    if (symbolOptions != null)
                    {
                        classifySymbols.SpecifiedSymbols.AddRange(newItems);
                    }
                }, "SpecifiedSymbols");

                // Rows are rebuilt from the stored settings, so the grid and SpecifiedSymbols end
                // up sharing the same style objects.
                this.bindingSourceSymbols.DataSource = this._ConvertClassifyElementsToGridBindingItems(symbolOptions.SymbologyType, 
                    this._GetLayerTransparency(currentSymbologyStyle), this.SymbologyProperty as ISymbologyCategorySettings,true);

                this.bindingSourceSymbols.ResetBindings(false);
            }
            cf.Dispose();
        }

        /// <summary>
        /// Validates the Value column (index 1) while it is being edited. Graduated modes require
        /// an ascending sequence of floats; unique value mode requires text convertible to the
        /// field type and not used by another row. On error the cell keeps focus and shows an icon
        /// and tooltip.
        /// </summary>
        private void dataGridViewSelect_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only a cell being edited is checked. (Mono never reports a cell as dirty, so
            // IsCurrentCellDirty would skip every check there.)
            if (!this.dataGridViewSelect.IsCurrentCellInEditMode)
            {
                return;
            }
            // The cast assumes the Value column formats to a string, which holds for its text box
            // column.
            if (this._cellOriginalValue == (string)e.FormattedValue)
            {
                return;
            }
            // Column 0 is the image column and row -1 is the header, so neither is checked.
            if (e.ColumnIndex > 0 && e.RowIndex > -1)
            {
                GridBindingItem dataBindingItem = this.bindingSourceSymbols[e.RowIndex] as GridBindingItem;
                if (dataBindingItem.IsDefaultStyle)
                {
                    return;
                }
                if (e.ColumnIndex == 1)
                {
                    DataGridViewCell cell = this.dataGridViewSelect[e.ColumnIndex, e.RowIndex];
                    bool needValid = true;
                    // Falls back to string when no field type is known, which disables the type
                    // conversion check below.
                    Type columnType = typeof(string);
                    if (this.SymbologyProperty is ISymbologyCategorySettings && (this.SymbologyProperty as ISymbologyCategorySettings).GetFieldValueTypeFromName!=null)
                    {
                        FieldValueType fieldValueType = (this.SymbologyProperty as ISymbologyCategorySettings).GetFieldValueTypeFromName((this.SymbologyProperty as ISymbologyCategorySettings).SymbolField);
                        if (fieldValueType != null)
                        {
                            columnType = fieldValueType.FieldType;
                            // Enumerated values are picked from the combo box list, so free-text
                            // checks are skipped for them.
                            if (fieldValueType.IsEnumEnable)
                            {
                                needValid = false;
                            }
                        }
                    }
                    
                    // Without a basic option scope the edit is treated as a unique value.
                    SymbologyOption optionSymType = this.SymbologyProperty is ISymbologyBasicOptionScope ? (this.SymbologyProperty as ISymbologyBasicOptionScope).SymbologyType : SymbologyOption.UniqueValue;
                    if (needValid)
                    {
                        // Clearing first lets a corrected value pass even when the previous
                        // attempt failed.
                        cell.ErrorText = string.Empty;
                        if (optionSymType != SymbologyOption.UniqueValue)
                        {
                            float currentValue;
                            // NumberStyles.Float allows a sign, a decimal point and an exponent
                            // but no thousands separator. Under en-US "1e3" parses and "1,000"
                            // fails.
                            bool parseRes = float.TryParse(cell.EditedFormattedValue.ToString(), NumberStyles.Float, CultureInfo.CurrentCulture, out currentValue);
                            if (!parseRes)
                            {
                                cell.ErrorText = "Break values should be valid float value.";

                                // The right padding of 18 pixels leaves room for the error icon
                                // that CellPainting draws. The padding in use before is kept in
                                // Tag so CellEndEdit can restore it, and the null check stops a
                                // second failure from overwriting it.
                                if (cell.Tag == null)
                                {
                                    cell.Tag = cell.Style.Padding;
                                    cell.Style.Padding = new Padding(0, 0, 18, 0);
                                }
                            }
                            //第一行
                            else if (e.RowIndex == 0)
                            {
                                // The first row must be strictly below row 1. Example: with rows
                                // 10, 20, 30, changing the first to 20 fails because 20 >= 20.
                                if (this.bindingSourceSymbols.Count > 1)
                                {
                                    GridBindingItem nextBindingItem = this.bindingSourceSymbols[1] as GridBindingItem;
                                    if (nextBindingItem != null)
                                    {
                                        float ext = Convert.ToSingle(nextBindingItem.BreakValue, CultureInfo.CurrentCulture);
                                        if (currentValue >= ext)
                                        {
                                            cell.ErrorText = "Break value should less than the next break value";
                                        }
                                    }
                                }
                            }
                            else if (e.RowIndex == this.bindingSourceSymbols.Count - 1)
                            {
                                if (this.bindingSourceSymbols.Count > 1)
                                {
                                    GridBindingItem preItem = this.bindingSourceSymbols[this.bindingSourceSymbols.Count - 2] as GridBindingItem;
                                    if (preItem != null)
                                    {
                                        float pre = Convert.ToSingle(preItem.BreakValue, CultureInfo.CurrentCulture);
                                        if (currentValue <= pre)
                                        {
                                            cell.ErrorText = "Break value should greater than the previous break value";
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Middle rows are checked against both neighbours, skipping a
                                // neighbour that is the Others row. When both checks fail the
                                // "less than next" message wins because it runs second. Example:
                                // rows 10, 20, 30, changing the middle row to 5 gives "greater
                                // than previous".
                                GridBindingItem preItem = this.bindingSourceSymbols[e.RowIndex - 1] as GridBindingItem;
                                GridBindingItem nextBindingItem = this.bindingSourceSymbols[e.RowIndex + 1] as GridBindingItem;
                                if (preItem != null && nextBindingItem != null)
                                {
                                    if (!preItem.IsDefaultStyle)
                                    {
                                        float pre = Convert.ToSingle(preItem.BreakValue, CultureInfo.CurrentCulture);
                                        if (pre >= currentValue)
                                        {
                                            cell.ErrorText = "Break value should greater than the previous break value";
                                        }
                                    }

                                    if (!nextBindingItem.IsDefaultStyle)
                                    {
                                        float next = Convert.ToSingle(nextBindingItem.BreakValue, CultureInfo.CurrentCulture);
                                        if (currentValue >= next)
                                        {
                                            cell.ErrorText = "Break value should less than the next break value";
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Uses Convert.ChangeType with the current culture, so for an Int32
                            // field "42" passes and "4.2" or "abc" fail. Any exception counts as
                            // invalid.
                            if (columnType != typeof(string))
                            {
                                bool canConvert = true;
                                try
                                {
                                    Convert.ChangeType(cell.EditedFormattedValue, columnType, CultureInfo.CurrentCulture);
                                }
                                catch (Exception)
                                {
                                    canConvert = false;
                                }
                                if (!canConvert)
                                {
                                    cell.ErrorText = "Input value is not valid.";
                                }
                            }

                            if (string.IsNullOrEmpty(cell.ErrorText))
                            {
                                // Duplicate check is an exact, case-sensitive string comparison
                                // against every other row, so "5" and "5.0" or "Road" and "road"
                                // count as different.
                                for (int i = 0; i < this.bindingSourceSymbols.Count; i++)
                                {
                                    if (i != e.RowIndex && (this.bindingSourceSymbols[i] as GridBindingItem).BreakValue == cell.EditedFormattedValue.ToString())
                                    {
                                        cell.ErrorText = "Unique values have duplicated data.";
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // On error the padding is saved if not already, the tooltip is attached to the
                    // editing control, and Cancel keeps the cell in edit mode until the value is
                    // valid or the edit is cancelled.
                    if (!string.IsNullOrEmpty(cell.ErrorText))
                    {
                        if (cell.Tag == null)
                        {
                            cell.Tag = cell.Style.Padding;
                            cell.Style.Padding = new Padding(0, 0, 18, 0);
                        }
                        this.toolTip.Active = true;
                        this.toolTip.SetToolTip(this.dataGridViewSelect.EditingControl, cell.ErrorText);
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when editing ends, whether it was committed or cancelled. ErrorText is only ever
        /// set in CellValidating together with a saved Tag, so Tag holds the padding to put back
        /// here.
        /// </summary>
        private void dataGridViewSelect_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this._cellOriginalValue = string.Empty;
            string errorText = this.dataGridViewSelect[e.ColumnIndex, e.RowIndex].ErrorText;
            if (!string.IsNullOrEmpty(errorText))
            {
                DataGridViewCell cell = this.dataGridViewSelect.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ErrorText = string.Empty;
                cell.Style.Padding = (Padding)cell.Tag;
                cell.Tag = null;
            }
            // The tooltip is switched off until the next validation error activates it again.
            this.toolTip.RemoveAll();
            this.toolTip.Active = false;
        }

        /// <summary>
        /// Custom painting for a dirty cell with an error. Everything but the error icon is drawn
        /// normally, then the icon is drawn shifted 18 pixels right into the padding reserved by
        /// CellValidating. Handled stops the default painting from drawing a second icon.
        /// </summary>
        private void dataGridViewSelect_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (!this.dataGridViewSelect.IsCurrentCellDirty)
            {
                return;
            }
            if (string.IsNullOrEmpty(e.ErrorText))
            {
                return;
            }
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Background |
                DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground |
                DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
            // The container confines the translation to the icon drawing, so later painting uses
            // the normal coordinates again.
            GraphicsContainer state = e.Graphics.BeginContainer();
            e.Graphics.TranslateTransform(18, 0);
            e.Paint(this.ClientRectangle, DataGridViewPaintParts.ErrorIcon);
            e.Graphics.EndContainer(state);
            e.Handled = true;
        }

        /// <summary>
        /// Keeps the overlaid combo box sized to the Value cell when that column is resized while
        /// the box is visible.
        /// </summary>
        private void dataGridViewSelect_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (e.Column.Index == 1 && this._tempCombobox.Visible)
            {
                DataGridViewCell cell = this.dataGridViewSelect.CurrentCell;
                Rectangle r = this.dataGridViewSelect.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, true);
                this._tempCombobox.Location = r.Location;
                this._tempCombobox.Size = r.Size;
            }
        }

        /// <summary>
        /// Blocks editing the Value of the Others row, whose value is fixed. For all other edits it
        /// records the starting text for CellValidating; non-string values become null.
        /// </summary>
        private void dataGridViewSelect_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            GridBindingItem bindingItem = this.bindingSourceSymbols.Current as GridBindingItem;
            if (bindingItem != null && bindingItem.IsDefaultStyle && e.ColumnIndex == 1)
            {
                e.Cancel = true;
                return;
            }
            this._cellOriginalValue = this.dataGridViewSelect.CurrentCell.Value as string;
        }

        /// <summary>
        /// Builds a range text from consecutive break values formatted with the current culture.
        /// Example: breaks [0, 10, 20] and field "POP" give "POP: 0-10", "POP: 10-20" and "POP:
        /// above 20". A negative row index returns null.
        /// </summary>
        private string _GetCurrentRowDescription(List<float> breakValues, int rowIndex, string fieldName)
        {
            string desc = null;
            if (rowIndex > -1)
            {
                int totalCount = breakValues.Count;
                float currentValue = breakValues[rowIndex];
                if (rowIndex < totalCount - 1)
                {
                    float nextValue = breakValues[rowIndex + 1];
                    desc = string.Format("{0}: {1}-{2}", fieldName, currentValue, nextValue);
                }
                else
                {
                    desc = string.Format("{0}: above {1}", fieldName, currentValue);
                }
            }
            return desc;
        }

        /// <summary>
        /// Same texts as _GetCurrentRowDescription but read from the grid's BreakValue strings.
        /// Graduated types give a range to the next row or "above", unique value gives "F: equal to
        /// v", and any other type gives null.
        /// </summary>
        private string _GetGridRowDescription(int rowIndex, string fieldName)
        {
            string desc = null;
            if (rowIndex > -1)
            {
                int totalCount = this.bindingSourceSymbols.Count;
                GridBindingItem currentItem = this.bindingSourceSymbols[rowIndex] as GridBindingItem;
                SymbologyOption currentSymType = (this.SymbologyProperty as ISymbologyBasicOptionScope).SymbologyType;
                if(currentSymType== SymbologyOption.GraduatedSize || currentSymType== SymbologyOption.GraduatedColor)
                {
                    if (rowIndex < totalCount - 1)
                    {
                        GridBindingItem nextItem = this.bindingSourceSymbols[rowIndex + 1] as GridBindingItem;
                        desc = string.Format("{0}: {1}-{2}", fieldName, currentItem.BreakValue, nextItem.BreakValue);
                    }
                    else
                    {
                        desc = string.Format("{0}: above {1}", fieldName, currentItem.BreakValue);
                    }
                }
                else if(currentSymType==SymbologyOption.UniqueValue)
                {
                    desc = string.Format("{0}: equal to {1}", fieldName, currentItem.BreakValue);
                }
            }
            return desc;
        }

        /// <summary>
        /// Saves an accepted Value edit into the row and its setting. The row's own range text and
        /// the previous row's range text are then rebuilt, since the previous range ends at this
        /// value. Example: rows 0, 10, 20 with field F, changing 10 to 15 gives "F: 15-20" here and
        /// "F: 0-15" above.
        /// </summary>
        private void dataGridViewSelect_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex == 1)
            {
                GridBindingItem item = this.bindingSourceSymbols.Current as GridBindingItem;
                if (item != null && this.SymbologyProperty!=null)
                {
                    ISymbologyBasicOptionScope symbolOption = this.SymbologyProperty as ISymbologyBasicOptionScope;
                    var celData = this.dataGridViewSelect[e.ColumnIndex, e.RowIndex];
                    // The edited value: Mono raises CellValidated before it stores the value in the
                    // cell and its row.
                    string curVal = celData.EditedFormattedValue.ToString();
                    // Settings of the active type are looked up by the shared style object, so a
                    // row with a replaced Symbol would find no setting.
                    var classifySettings = this._GetSpecifiedElementsByClassifyType(this.SymbologyProperty as ISymbologyCategorySettings, symbolOption.SymbologyType);
                    ISymbologyCategorySetting setting = classifySettings.Find(x => x.SymbolFeature == item.Symbol);
                    ISymbologyCategorySettings categorySettings = this.SymbologyProperty as ISymbologyCategorySettings;
                    // A unique value of an enum field is not written here; the combo box handler
                    // stores it.
                    if (symbolOption != null && (symbolOption.SymbologyType != SymbologyOption.UniqueValue
                        || !categorySettings.GetFieldValueTypeFromName(categorySettings.SymbolField).IsEnumEnable))
                    {
                        if (setting != null)
                        {
                            // Writes only when the text really changed and the row is not Others;
                            // unchanged values raise no ControlChanged.
                            if (setting.Value != curVal && !item.IsDefaultStyle)
                            {
                                // BreakValue is updated before the description is built because
                                // _GetGridRowDescription reads it from the row.
                                setting.Value = item.BreakValue = curVal;
                                item.Description = setting.Description = _GetGridRowDescription(e.RowIndex, (this.SymbologyProperty as ISymbologyCategorySettings).SymbolField);

                                // The first row has no previous row, so only rows below it update
                                // a neighbour.
                                if(e.RowIndex>0)
                                {
                                    GridBindingItem preItem = this.bindingSourceSymbols[e.RowIndex - 1] as GridBindingItem;
                                    if (preItem != null && !preItem.IsDefaultStyle)
                                    {
                                        var desc = _GetGridRowDescription(e.RowIndex - 1, (this.SymbologyProperty as ISymbologyCategorySettings).SymbolField);
                                        ISymbologyCategorySetting preSetting = classifySettings.Find(x => x.SymbolFeature == preItem.Symbol);
                                        if (preSetting != null)
                                        {
                                            preSetting.Description = preItem.Description = desc;
                                        }
                                    }
                                    // ResetItem makes the grid redraw the previous row's
                                    // description; it runs even when that row is Others.
                                    this.bindingSourceSymbols.ResetItem(e.RowIndex - 1);
                                }

                                this.bindingSourceSymbols.ResetCurrentItem();
                                this.ControlChanged(null, "SpecifiedSymbols");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies a graduated size: points get PointSize, polylines and polygons get
        /// LineThickness. A style whose FeatureType is none of these, or that does not implement
        /// the matching interface, is left as is.
        /// </summary>
        private void _SetSymbolSize(ISymbologyFeatureStyle symbol, float size)
        {
            if (symbol != null)
            {
                switch (symbol.FeatureType)
                {
                    case FeatureType.Point:
                        ISymbologyPointFeatureStyle pointTySym = symbol as ISymbologyPointFeatureStyle;
                        if (pointTySym != null)
                        {
                            pointTySym.PointSize = size;
                        }
                        break;
                    case FeatureType.Polyline:
                        ISymbologyPolylineFeatureStyle polylineTySym = symbol as ISymbologyPolylineFeatureStyle;
                        if (polylineTySym != null)
                        {
                            polylineTySym.LineThickness = size;
                        }
                        break;
                    case FeatureType.Polygon:
                        ISymbologyPolygonFeatureStyle polygonTySym = symbol as ISymbologyPolygonFeatureStyle;
                        if (polygonTySym != null)
                        {
                            polygonTySym.LineThickness = size;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Applies a graduated color to FillColor for points, polylines and polygons; other feature
        /// types are left unchanged.
        /// </summary>
        private void _SetSymbolColor(ISymbologyFeatureStyle symbol, Color color)
        {
            if (symbol != null)
            {
                switch (symbol.FeatureType)
                {
                    case FeatureType.Point:
                        ISymbologyPointFeatureStyle pointTySym = symbol as ISymbologyPointFeatureStyle;
                        if (pointTySym != null)
                        {
                            pointTySym.FillColor = color;
                        }
                        break;
                    case FeatureType.Polyline:
                        ISymbologyPolylineFeatureStyle polylineTySym = symbol as ISymbologyPolylineFeatureStyle;
                        if (polylineTySym != null)
                        {
                            polylineTySym.FillColor = color;
                        }
                        break;
                    case FeatureType.Polygon:
                        ISymbologyPolygonFeatureStyle polygonTySym = symbol as ISymbologyPolygonFeatureStyle;
                        if (polygonTySym != null)
                        {
                            polygonTySym.FillColor = color;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Each channel step is (to - from) / count with integer division, so the last color stops
        /// short of the end color. Example: from (0,0,0) to (255,100,0) with count 4 gives steps
        /// 63, 25, 0 and colors (0,0,0), (63,25,0), (126,50,0), (189,75,0). Inverted, it starts at
        /// the end color: (255,100,0), (192,75,0), (129,50,0), (66,25,0). Colors are fully opaque,
        /// and a count of 0 gives an empty list.
        /// </summary>
        private List<Color> _GetEquidistanceColor(Color from, Color to, bool isInvert, int classifyCount)
        {
            List<Color> colors = new List<Color>();
            for (int i = 0; i < classifyCount; i++)
            {
                int rStep = (to.R - from.R) / classifyCount;
                int gStep = (to.G - from.G) / classifyCount;
                int bStep = (to.B - from.B) / classifyCount;
                if (!isInvert)
                {
                    Color curColor = Color.FromArgb(from.R + rStep * i, from.G + gStep * i, from.B + bStep * i);
                    colors.Add(curColor);
                }
                else
                {
                    Color curColor = Color.FromArgb(to.R - rStep * i, to.G - gStep * i, to.B - bStep * i);
                    colors.Add(curColor);
                }
            }
            return colors;
        }

        /// <summary>
        /// Spreads sizes evenly with both ends included. Example: 2 to 10 with count 5 gives step 2
        /// and sizes 2, 4, 6, 8, 10. A count of 1 gives just the start size, and 0 gives an empty
        /// list.
        /// </summary>
        private List<float> _GetEquidistanceSize(float sizeFrom, float sizeTo, int classifyCount)
        {
            List<float> sizes = new List<float>(classifyCount);
            if (classifyCount < 2)
            {
                if (classifyCount == 1)
                {
                    sizes.Add(sizeFrom);
                }
            }
            else
            {
                float step = (sizeTo - sizeFrom) / (classifyCount - 1);
                for (int i = 0; i < classifyCount; i++)
                {
                    sizes.Add(sizeFrom + i * step);
                }
            }

            return sizes;
        }

        /// <summary>
        /// Makes a copy of the runtime type without running a constructor, then copies every public
        /// readable and writable property. Values whose declared type is an interface are copied
        /// recursively by this method; everything else, including reference-type values such as
        /// bitmaps, is shared with the source. State not exposed through such properties stays at
        /// its default. Null input gives default(T).
        /// </summary>
        private T _SimpleClone<T>(T symbol)
        {
            if (symbol == null)
            {
                return default(T);
            }
            T destObj = (T)FormatterServices.GetUninitializedObject(symbol.GetType());

            if (destObj != null)
            {
                foreach (var p in symbol.GetType().GetProperties())
                {
                    if (p.CanWrite && p.CanRead)
                    {
                        if (p.PropertyType.IsInterface)
                        {
                            var value = p.GetValue(symbol, null);
                            // The recursive call clones by the value's runtime type; a null value
                            // stays null.
                            p.SetValue(destObj, _SimpleClone(value), null);
                        }
                        else
                        {
                            p.SetValue(destObj, p.GetValue(symbol, null), null);
                        }
                    }
                }

            }
            return destObj;
        }

        /// <summary>
        /// Copies all public readable and writable properties from src into des in place, keeping
        /// des as the same object. Nothing happens when either is null or their runtime types
        /// differ.
        /// </summary>
        private void _PropertyAssign(object des, object src)
        {
            if (des != null && src != null && des.GetType() == src.GetType())
            {
                foreach (var p in des.GetType().GetProperties())
                {
                    if (p.CanWrite && p.CanRead)
                    {
                        p.SetValue(des, p.GetValue(src, null), null);
                    }
                }

            }
        }

        /// <summary>
        /// Applies the edited default style to a row by symbology type. Graduated size keeps the
        /// row's size, graduated color keeps the row's fill color, and unique value copies every
        /// property, overwriting that row's own style.
        /// </summary>
        private void _UpdateDataGridItemSymbol(SymbologyOption symType, ISymbologyFeatureStyle symbolSelected, GridBindingItem bindItem)
        {
            switch (symType)
            {
                case SymbologyOption.GraduatedSize:
                    this._UpdateBindItemSymbolBySize(symbolSelected, bindItem.Symbol);
                    break;
                case SymbologyOption.GraduatedColor:
                    this._UpdateBindItemSymbolByColor(symbolSelected, bindItem.Symbol);
                    break;
                case SymbologyOption.UniqueValue:
                    this._PropertyAssign(bindItem.Symbol, symbolSelected);
                    break;
            }
        }

        /// <summary>
        /// Removes every setting of the given type, Others included, and clears every grid row
        /// regardless of type. Nothing is removed when SpecifiedSymbols is null.
        /// </summary>
        private void _ClearClassifyElements(SymbologyOption type)
        {
            ISymbologyCategorySettings symbol = this.SymbologyProperty as ISymbologyCategorySettings;
            if (symbol != null)
            {
                if (symbol.SpecifiedSymbols != null)
                {
                    symbol.SpecifiedSymbols.RemoveAll(x => x.SymbolType == type);
                    this.bindingSourceSymbols.Clear();
                }
            }
        }

        /// <summary>
        /// Returns the settings of one type with the first Others entry at the front and the rest
        /// in stored order. Rows built from it therefore show Others at the top even in unique
        /// value mode, where Add others appends it at the bottom.
        /// </summary>
        private List<ISymbologyCategorySetting> _GetSpecifiedElementsByClassifyType(ISymbologyCategorySettings symbol, SymbologyOption type)
        {
            List<ISymbologyCategorySetting> elementList = new List<ISymbologyCategorySetting>();
            if (symbol != null)
            {
                if (symbol.SpecifiedSymbols != null)
                {
                    ISymbologyCategorySetting defaultSetting = symbol.SpecifiedSymbols.Find(x => x.SymbolType == type && x.IsOthersStyle);
                    if (defaultSetting != null)
                    {
                        elementList.Add(defaultSetting);
                    }

                    elementList.AddRange(symbol.SpecifiedSymbols.FindAll(x => x.SymbolType == type && !x.IsOthersStyle));
                }

            }
            return elementList;
        }

        /// <summary>
        /// Copies every drawing property except fill color from the selected style, so a
        /// graduated-color row keeps its own color. Both styles must have the same FeatureType.
        /// Image polyline styles also take the symbol style and bitmap.
        /// </summary>
        private void _UpdateBindItemSymbolByColor(ISymbologyFeatureStyle symbolSelected, ISymbologyFeatureStyle binditemSymbol)
        {
            if (symbolSelected != null && binditemSymbol != null && symbolSelected.FeatureType == binditemSymbol.FeatureType)
            {
                switch (symbolSelected.FeatureType)
                {
                    case FeatureType.Point:
                        ISymbologyPointFeatureStyle po = symbolSelected as ISymbologyPointFeatureStyle;
                        ISymbologyPointFeatureStyle poDes = binditemSymbol as ISymbologyPointFeatureStyle;
                        if (po != null && poDes != null)
                        {
                            poDes.PointSize = po.PointSize;
                            poDes.PointStyle = po.PointStyle;
                            poDes.OutlineThickness = po.OutlineThickness;
                            poDes.OutlineColor = po.OutlineColor;
                            poDes.Transparency = po.Transparency;
                        }
                        break;
                    case FeatureType.Polyline:
                        ISymbologyPolylineFeatureStyle poli = symbolSelected as ISymbologyPolylineFeatureStyle;
                        ISymbologyPolylineFeatureStyle poliDes = binditemSymbol as ISymbologyPolylineFeatureStyle;
                        if (poli != null && poliDes != null)
                        {
                            poliDes.LineStyle = poli.LineStyle;
                            poliDes.LineThickness = poli.LineThickness;
                            poliDes.PositionOfArrow = poli.PositionOfArrow;
                            poliDes.DrawDirectionArrow = poli.DrawDirectionArrow;
                            poliDes.Transparency = poli.Transparency;

                            var imgSym = poli as ISymbologyImagePolylineFeatureStyle;
                            var imgSymDes = poliDes as ISymbologyImagePolylineFeatureStyle;
                            if (imgSym != null && imgSymDes != null)
                            {
                                imgSymDes.SymbolStyle = imgSym.SymbolStyle;
                                imgSymDes.Bitmap = imgSym.Bitmap;
                            }
                        }
                        break;
                    case FeatureType.Polygon:
                        ISymbologyPolygonFeatureStyle pg = symbolSelected as ISymbologyPolygonFeatureStyle;
                        ISymbologyPolygonFeatureStyle pgDes = binditemSymbol as ISymbologyPolygonFeatureStyle;
                        if (pg != null && pgDes != null)
                        {
                            pgDes.LineThickness = pg.LineThickness;
                            pgDes.OutlineStyle = pg.OutlineStyle;
                            pgDes.OutlineColor = pg.OutlineColor;
                            pgDes.Transparency = pg.Transparency;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Copies every drawing property except the graduated size from the selected style: point
        /// size or line thickness stay as the row had them. Image polyline styles also take the
        /// symbol style and bitmap.
        /// </summary>
        private void _UpdateBindItemSymbolBySize(ISymbologyFeatureStyle symbolSelected, ISymbologyFeatureStyle binditemSymbol)
        {
            if (symbolSelected != null && binditemSymbol != null && symbolSelected.FeatureType == binditemSymbol.FeatureType)
            {
                switch (symbolSelected.FeatureType)
                {
                    case FeatureType.Point:
                        ISymbologyPointFeatureStyle po = symbolSelected as ISymbologyPointFeatureStyle;
                        ISymbologyPointFeatureStyle poDes = binditemSymbol as ISymbologyPointFeatureStyle;
                        if (po != null && binditemSymbol != null)
                        {
                            poDes.FillColor = po.FillColor;
                            poDes.OutlineColor = po.OutlineColor;
                            poDes.PointStyle = po.PointStyle;
                            poDes.OutlineThickness = po.OutlineThickness;
                            poDes.Transparency = po.Transparency;
                        }
                        break;
                    case FeatureType.Polyline:
                        ISymbologyPolylineFeatureStyle poli = symbolSelected as ISymbologyPolylineFeatureStyle;
                        ISymbologyPolylineFeatureStyle poliDes = binditemSymbol as ISymbologyPolylineFeatureStyle;
                        if (poli != null && binditemSymbol != null)
                        {
                            poliDes.LineStyle = poli.LineStyle;
                            poliDes.FillColor = poli.FillColor;
                            poliDes.PositionOfArrow = poli.PositionOfArrow;
                            poliDes.DrawDirectionArrow = poli.DrawDirectionArrow;
                            poliDes.Transparency = poli.Transparency;

                            var imgSym = poli as ISymbologyImagePolylineFeatureStyle;
                            var imgSymDes = poliDes as ISymbologyImagePolylineFeatureStyle;
                            if (imgSym != null && imgSymDes != null)
                            {
                                imgSymDes.SymbolStyle = imgSym.SymbolStyle;
                                imgSymDes.Bitmap = imgSym.Bitmap;
                            }
                        }
                        break;
                    case FeatureType.Polygon:
                        ISymbologyPolygonFeatureStyle pg = symbolSelected as ISymbologyPolygonFeatureStyle;
                        ISymbologyPolygonFeatureStyle pgDes = binditemSymbol as ISymbologyPolygonFeatureStyle;
                        if (pg != null && binditemSymbol != null)
                        {
                            pgDes.FillColor = pg.FillColor;
                            pgDes.OutlineColor = pg.OutlineColor;
                            pgDes.OutlineStyle = pg.OutlineStyle;
                            pgDes.Transparency = pg.Transparency;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Pushes a changed style onto a setting's own style according to the setting's type;
        /// unique value settings are left as they are. A null setting or null style does nothing.
        /// </summary>
        private void _UpdateClassifySpecifiedElement(ISymbologyCategorySetting item, ISymbologyFeatureStyle changedSymbol)
        {
            if (item == null || changedSymbol == null)
            {
                return;
            }
            switch (item.SymbolType)
            {
                case SymbologyOption.GraduatedSize:
                    this._UpdateBindItemSymbolBySize(changedSymbol, item.SymbolFeature);
                    break;

                case SymbologyOption.GraduatedColor:
                    this._UpdateBindItemSymbolByColor(changedSymbol, item.SymbolFeature);
                    break;
                case SymbologyOption.UniqueValue:
                    break;
            }
        }

        /// <summary>
        /// Maps a value to (key, display text). An empty key becomes "0", and by default the pair
        /// is (key, key). For enumerated fields, a key that matches a description maps back to its
        /// code, and a real code takes precedence. Example with {"1":"Road","2":"Rail"}: "2" gives
        /// ("2","Rail"), "Rail" gives ("2","Rail"), "9" gives ("9","9").
        /// </summary>
        private KeyValuePair<string, string> _GetDefaultValueDescription(ISymbologyUIControlData uiData, string enumKey)
        {
            if (string.IsNullOrEmpty(enumKey))
            {
                enumKey = "0";
            }
            KeyValuePair<string, string> defaultPair = new KeyValuePair<string, string>(enumKey, enumKey);
            ISymbologyCategorySettings advData = uiData as ISymbologyCategorySettings;
            if (advData != null)
            {
                FieldValueType fieldInfo = advData.GetFieldValueTypeFromName(advData.SymbolField);
                if (fieldInfo != null && fieldInfo.IsEnumEnable && fieldInfo.FieldValuesDescriptions.Count > 0)
                {

                    foreach (KeyValuePair<string, string> pair in fieldInfo.FieldValuesDescriptions)
                    {
                        if (pair.Value == enumKey)
                        {
                            defaultPair = pair;
                            break;
                        }
                    }
                    if (fieldInfo.FieldValuesDescriptions.ContainsKey(enumKey))
                    {
                        defaultPair = new KeyValuePair<string, string>(enumKey, fieldInfo.FieldValuesDescriptions[enumKey]);
                    }
                }
            }
            return defaultPair;
        }

        /// <summary>
        /// Turns the settings of one type into grid rows that reuse each setting's style object.
        /// Others shows "Others" as its value; other rows show the display text of their stored
        /// value. When there are no settings, or the settings object is null, the result is an
        /// empty list.
        /// </summary>
        private List<GridBindingItem> _ConvertClassifyElementsToGridBindingItems(SymbologyOption classify, int transparency,
            ISymbologyCategorySettings changedSymbol,bool isAddNewItems=false)
        {
            List<GridBindingItem> bindingItems = new List<GridBindingItem>();
            if (changedSymbol != null)
            {
                //获取当前类型中的指定值
                var elements = this._GetSpecifiedElementsByClassifyType(changedSymbol, classify);
                if (elements.Count>0)
                {
                    var fieldValues = changedSymbol.GetFieldValueTypeFromName(changedSymbol.SymbolField);

                    elements.ForEach(x =>
                    {
                        this._UpdateClassifySpecifiedElement(x, x.SymbolFeature);
                        GridBindingItem gridItem = new GridBindingItem(x.SymbolFeature)
                        {
                            Key = x.Value,
                            BreakValue = x.IsOthersStyle ? "Others" : this._GetDefaultValueDescription(changedSymbol, x.Value).Value,
                            Description = x.Description,
                            Image = this._CreateGridStyleSample(x.SymbolFeature),
                            IsDefaultStyle = x.IsOthersStyle
                        };
                        bindingItems.Add(gridItem);
                    });
                }
            }
            return bindingItems;
        }

        /// <summary>
        /// Makes one clone of the default style per break. Graduated size uses the point size range
        /// or the polyline thickness range, so polygons get an empty list. Graduated color uses the
        /// ramp of any of the three geometry types. Example: size range 4 to 12 with 3 breaks gives
        /// sizes 4, 8 and 12. Null is returned for a missing style or fewer than one break.
        /// </summary>
        private List<ISymbologyFeatureStyle> _GetClassifySymbologySymbols(ISymbologyFeatureStyle currentStyle, SymbologyOption classifyType, int breakValuesCount)
        {
            if (currentStyle == null || breakValuesCount<1)
            {
                return null;
            }
            List<ISymbologyFeatureStyle> featureSymbols = new List<ISymbologyFeatureStyle>(breakValuesCount);

            if (classifyType == SymbologyOption.GraduatedSize)
            {

                ISymbologyGraduatedSizeSpecific graduatedSizeRange = null;
                if (this.SymbologyProperty is ISymbologyPointDefaultSetting)
                {
                    graduatedSizeRange = (this.SymbologyProperty as ISymbologyPointDefaultSetting).GraduatedSizeRange;
                }
                else if (this.SymbologyProperty is ISymbologyPolylineDefaultSetting)
                {
                    graduatedSizeRange = (this.SymbologyProperty as ISymbologyPolylineDefaultSetting).GraduatedThicknessRange;
                }
                if (graduatedSizeRange != null)
                {
                    List<float> fromToSizes = this._GetEquidistanceSize(graduatedSizeRange.SizeFrom, graduatedSizeRange.SizeTo, breakValuesCount);
                    for (int i = 0; i < breakValuesCount; i++)
                    {
                        // A separate clone per break keeps rows from sharing a style object, which
                        // the reference matching between rows and settings depends on.
                        ISymbologyFeatureStyle newSymbol = this._SimpleClone(currentStyle);
                        this._SetSymbolSize(newSymbol, fromToSizes[i]);
                        featureSymbols.Add(newSymbol);
                    }
                }
            }
            else if (classifyType == SymbologyOption.GraduatedColor)
            {
                ISymbologyGraduatedColorSpecific graduatedColor = null;
                if (this.SymbologyProperty is ISymbologyPointDefaultSetting)
                {
                    graduatedColor = (this.SymbologyProperty as ISymbologyPointDefaultSetting).GraduatedColorRamp;
                }
                else if (this.SymbologyProperty is ISymbologyPolylineDefaultSetting)
                {
                    graduatedColor = (this.SymbologyProperty as ISymbologyPolylineDefaultSetting).GraduatedColorRamp;
                }
                else if (this.SymbologyProperty is ISymbologyPolygonDefaultSetting)
                {
                    graduatedColor = (this.SymbologyProperty as ISymbologyPolygonDefaultSetting).GraduatedColorRamp;
                }
                if (graduatedColor != null)
                {
                    List<Color> colors = this._GetEquidistanceColor(graduatedColor.ColorRamp.FromColor, graduatedColor.ColorRamp.ToColor,
                    graduatedColor.Invert, breakValuesCount);
                    for (int i = 0; i < breakValuesCount; i++)
                    {
                        ISymbologyFeatureStyle newSymbol = this._SimpleClone(currentStyle);
                        this._SetSymbolColor(newSymbol, colors[i]);
                        featureSymbols.Add(newSymbol);
                    }
                }
            }
            return featureSymbols;

        }

        /// <summary>
        /// Fails when any two rows have exactly the same BreakValue text, e.g. values "A", "B",
        /// "A". The search stops at the first pair found. A data source that is not a
        /// List&lt;GridBindingItem&gt; always passes.
        /// </summary>
        public override bool Validation(out string msg)
        {
            msg = string.Empty;
            List<GridBindingItem> items = this.bindingSourceSymbols.DataSource as List<GridBindingItem>;
            if (items!=null)
            {
                bool hasRepName = false;
                for(int i=0;i<items.Count;i++)
                {
                    for(int j=i+1;j<items.Count;j++)
                    {
                        if(items[i].BreakValue==items[j].BreakValue)
                        {
                            hasRepName = true;
                            break;
                        }
                    }
                    if(hasRepName)
                    {
                        break;
                    }
                }
                if(hasRepName)
                {
                    msg = "There are some symbol with same break values.";
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Enables or disables the whole group box. When enabling, the controls recorded by
        /// EnableAdvanceSymbolControl are turned off again.
        /// </summary>
        private void _EnableUI(bool bEnable)
        {
            this.groupBoxContainer.Enabled = bEnable;
            if (bEnable)
            {
                foreach(Control c in this._disabledControls)
                {
                    c.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Graduated types use only Classify; unique value uses Add, Add all, Delete, Delete all
        /// and Set all. Other types leave the buttons as they are, and Add others is never touched
        /// here.
        /// </summary>
        private void _EnableControlBySymbolType(SymbologyOption symbolType)
        {
            switch (symbolType)
            {
                case SymbologyOption.GraduatedSize:
                case SymbologyOption.GraduatedColor:
                    this.buttonClassify.Enabled = true;
                    this.buttonAdd.Enabled = false;
                    this.buttonAddAll.Enabled = false;
                    this.buttonDelete.Enabled = false;
                    this.buttonDeleteAll.Enabled = false;
                    this.buttonSetAll.Enabled = false;
                    break;
                case SymbologyOption.UniqueValue:
                    this.buttonClassify.Enabled = false;
                    this.buttonAdd.Enabled = true;
                    this.buttonAddAll.Enabled = true;
                    this.buttonDelete.Enabled = true;
                    this.buttonDeleteAll.Enabled = true;
                    this.buttonSetAll.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Creates a new setting through NewCategorySetting holding the given style object, which
        /// the caller also puts in the grid row. Returns null when the data is not category
        /// settings.
        /// </summary>
        private ISymbologyCategorySetting _ConvertToAdvSymbolElement(SymbologyOption type, ISymbologyFeatureStyle symbol, string key, string label, bool isDefaultStyle = false)
        {
            ISymbologyCategorySetting element = null;
            ISymbologyCategorySettings advSym = this.SymbologyProperty as ISymbologyCategorySettings;
            if (advSym != null)
            {
                element = advSym.NewCategorySetting();
                element.SymbolType = type;
                element.SymbolFeature = symbol;
                element.Value = key;
                element.Description = label;
                element.IsOthersStyle = isDefaultStyle;
            }
            return element;
        }

        /// <summary>
        /// Draws a 16x16 preview, widened to 64 pixels for image polylines with a named custom
        /// bitmap so the pattern is visible.
        /// </summary>
        private Bitmap _CreateGridStyleSample(ISymbologyFeatureStyle featureStyle)
        {
            int styleWidth = 16;
            if (featureStyle is ISymbologyImagePolylineFeatureStyle)
            {
                ISymbologyImagePolylineFeatureStyle imagePolylineSym = (ISymbologyImagePolylineFeatureStyle)featureStyle;
                if (imagePolylineSym.SymbolStyle == SymbolStyle.CustomSymbol && imagePolylineSym.Bitmap != null
                    && !string.IsNullOrEmpty(imagePolylineSym.Bitmap.BitmapName))
                {
                    styleWidth = 64;
                }
            }
            return SymbologyUtility.CreateStyleSample(featureStyle, styleWidth, 16);
        }

        /// <summary>
        /// Wraps a style in a new grid row holding that same style object; a null style gives a
        /// null row.
        /// </summary>
        private GridBindingItem _ConvertToGridItem(ISymbologyFeatureStyle symbol, int transparency,
            string val, string breakValue, string description, bool isDefaultStyle = false)
        {
            GridBindingItem gridItem = null;
            if (symbol != null)
            {
                gridItem = new GridBindingItem(symbol)
                {
                    Key = val,
                    BreakValue = breakValue,
                    Description = description,
                    Image = this._CreateGridStyleSample(symbol),
                    IsDefaultStyle = isDefaultStyle
                };
            }
            return gridItem;
        }

        /// <summary>
        /// Enables or disables the controls selected by each set flag bit. Disabled buttons and the
        /// combo box are recorded for _EnableUI, while grid columns are only made read-only or
        /// writable. Clearing the list first means only the latest call's disabled controls are
        /// re-disabled later.
        /// </summary>
        public void EnableAdvanceSymbolControl(AdvanceSymbolControlFlags flags, bool bEnable)
        {
            _disabledControls.Clear();
            if ((flags & AdvanceSymbolControlFlags.AdvSymbolInFieldCombobox) > 0)
            {
                this.cmbField.Enabled = bEnable;
                if(!bEnable)
                {
                    _disabledControls.Add(this.cmbField);
                }
            }
            if ((flags & AdvanceSymbolControlFlags.AdvSymbolInButtonAdd) > 0)
            {
                this.buttonAdd.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(this.buttonAdd);
                }
            }
            if ((flags & AdvanceSymbolControlFlags.AdvSymbolInButtonAddAll) > 0)
            {
                this.buttonAddAll.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(this.buttonAddAll);
                }
            }
            if ((flags & AdvanceSymbolControlFlags.AdvSymbolInButtonDelete) > 0)
            {
                this.buttonDelete.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(this.buttonDelete);
                }
            }
            if ((flags & AdvanceSymbolControlFlags.AdvSymbolInButtonDeleteAll) > 0)
            {
                this.buttonDeleteAll.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(this.buttonDeleteAll);
                }
            }
            if((flags & AdvanceSymbolControlFlags.AdvSymbolInButtonSetAll) > 0)
            {
                this.buttonSetAll.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(this.buttonSetAll);
                }
            }
            if ((flags & AdvanceSymbolControlFlags.AdvSymbolInSymbolClassifyResult) > 0)
            {
                // Columns are found by the Name values assigned in InitializeComponent.
                this.dataGridViewSelect.Columns["ColumnSymbol"].ReadOnly = !bEnable;
            }
            if ((flags & AdvanceSymbolControlFlags.AdvSymbolInLabelClassifyResult) > 0)
            {
                this.dataGridViewSelect.Columns["ColumnValue"].ReadOnly = !bEnable;
            }
            if ((flags & AdvanceSymbolControlFlags.AdvSymbolInDescriptionClassifyResult) > 0)
            {
                this.dataGridViewSelect.Columns["ColumnLabel"].ReadOnly = !bEnable;
            }
        }

        /// <summary>
        /// Looks up the default style for the current symbology type in the point, polyline or
        /// polygon style dictionary, tested in that order. Returns null when the type has no entry
        /// or the data has no symbology type. The stored object itself is returned, so callers
        /// clone it before giving it to a row.
        /// </summary>
        private ISymbologyFeatureStyle _GetCurrentOptionSymbology(ISymbologyUIControlData uiData)
        {
            ISymbologyFeatureStyle currentSymbol = null;
            ISymbologyBasicOptionScope symOption = uiData as ISymbologyBasicOptionScope;
            if (uiData is ISymbologyPointDefaultSetting)
            {
                ISymbologyPointDefaultSetting pointSetting = uiData as ISymbologyPointDefaultSetting;
                
                if (symOption != null && pointSetting != null && pointSetting.PointStyles.ContainsKey(symOption.SymbologyType))
                {
                    currentSymbol = pointSetting.PointStyles[symOption.SymbologyType];
                }
            }
            else if (uiData is ISymbologyPolylineDefaultSetting)
            {
                ISymbologyPolylineDefaultSetting polylineSetting = uiData as ISymbologyPolylineDefaultSetting;
                if (symOption != null && polylineSetting != null && polylineSetting.PolylineStyles.ContainsKey(symOption.SymbologyType))
                {
                    currentSymbol = polylineSetting.PolylineStyles[symOption.SymbologyType];
                }
            }
            else if (uiData is ISymbologyPolygonDefaultSetting)
            {
                ISymbologyPolygonDefaultSetting polygonSetting = uiData as ISymbologyPolygonDefaultSetting;
                if (symOption != null && polygonSetting != null && polygonSetting.PolygonStyles.ContainsKey(symOption.SymbologyType))
                {
                    currentSymbol = polygonSetting.PolygonStyles[symOption.SymbologyType];
                }
            }
            

            return currentSymbol;
        }

        /// <summary>
        /// Adds one unique value row for the first value the field's collection enumerates, or "0"
        /// when it has none. Example: field "TYPE" whose first value shows "Road" gives description
        /// "TYPE: equal to Road". Clicking twice adds two rows with the same value, which
        /// Validation then rejects.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            ISymbologyCategorySettings classifyProps = this.SymbologyProperty as ISymbologyCategorySettings;
            ISymbologyFeatureStyle currentStyle = this._GetCurrentOptionSymbology(this.SymbologyProperty);

            if (classifyProps != null && currentStyle != null)
            {
                FieldValueType fieldInfo = classifyProps.GetFieldValueTypeFromName(classifyProps.SymbolField);
                if (fieldInfo != null && fieldInfo.FieldValuesDescriptions != null)
                {
                    ISymbologyFeatureStyle newSymbol = this._SimpleClone(currentStyle);
                    string firstKey = null;
                    if (fieldInfo.FieldValuesDescriptions.Keys.Count> 0)
                    {
                        firstKey = fieldInfo.FieldValuesDescriptions.Keys.First();
                    }
                    var pair = this._GetDefaultValueDescription(this.SymbologyProperty, firstKey);
                    string description = string.Format("{0}: equal to {1}", classifyProps.SymbolField, pair.Value);
                    GridBindingItem newItem = this._ConvertToGridItem(newSymbol, this._GetLayerTransparency(currentStyle), pair.Key,
                        pair.Value, description);
                    // Row and setting receive the same clone, which links them for later edits and
                    // deletes.
                    ISymbologyCategorySetting ele = this._ConvertToAdvSymbolElement(SymbologyOption.UniqueValue, newSymbol, pair.Key, description);
                    bindingSourceSymbols.Add(newItem);
                    this.ControlChanged(() =>
                    {
                        classifyProps.SpecifiedSymbols.Add(ele);
                    },"SpecifiedSymbols");
                }
            }
        }

        /// <summary>
        /// Replaces all unique value settings with one per field value, each with its own clone of
        /// the default style. Clearing runs before the field check, so an unknown field still
        /// leaves the list empty.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            ISymbologyCategorySettings classifyProps = this.SymbologyProperty as ISymbologyCategorySettings;
            if (classifyProps == null)
            {
                return;
            }
            this._ClearClassifyElements(SymbologyOption.UniqueValue);

            FieldValueType fieldInfo = classifyProps.GetFieldValueTypeFromName(classifyProps.SymbolField);
            if (fieldInfo == null)
            {
                return;
            }
            List<GridBindingItem> bindItems = new List<GridBindingItem>();
            List<ISymbologyCategorySetting> elements = new List<ISymbologyCategorySetting>();

            if (fieldInfo.FieldValuesDescriptions!=null)
            {
                ISymbologyFeatureStyle currentStyle = this._GetCurrentOptionSymbology(this.SymbologyProperty);
                foreach(KeyValuePair<string,string> pair in fieldInfo.FieldValuesDescriptions)
                {
                    ISymbologyFeatureStyle newSymbol = this._SimpleClone(currentStyle);
                    int currentTrans = this._GetLayerTransparency(currentStyle);
                    string description = string.Format("{0}: equal to {1}", classifyProps.SymbolField, pair.Value);
                    GridBindingItem newItem = this._ConvertToGridItem(newSymbol, currentTrans, pair.Key, pair.Value, description);
                    bindItems.Add(newItem);
                    ISymbologyCategorySetting ele = this._ConvertToAdvSymbolElement(SymbologyOption.UniqueValue,
                        newSymbol, pair.Key, description);
                    elements.Add(ele);
                }
            }
            // A new list replaces the data source instead of adding rows one by one.
            this.bindingSourceSymbols.DataSource = bindItems;
            this.ControlChanged(() =>
            {
                classifyProps.SpecifiedSymbols.AddRange(elements);
            }, "SpecifiedSymbols");
        }

        /// <summary>
        /// Removes the current row and the setting that shares its style object. The removal from
        /// SpecifiedSymbols runs inside ControlChanged.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            ISymbologyCategorySettings classifyProps = this.SymbologyProperty as ISymbologyCategorySettings;
            if (classifyProps == null)
            {
                return;
            }
            GridBindingItem item = this.bindingSourceSymbols.Current as GridBindingItem;
            if (item!=null && classifyProps != null)
            {
                ISymbologyCategorySetting ele = classifyProps.SpecifiedSymbols.Find(x => object.ReferenceEquals(x.SymbolFeature,item.Symbol));
                this.bindingSourceSymbols.RemoveCurrent();
                this.ControlChanged(() =>
                {
                    classifyProps.SpecifiedSymbols.Remove(ele);
                }, "SpecifiedSymbols");
            }
        }

        /// <summary>
        /// Clears unique value settings and all rows, reported as a single SpecifiedSymbols change.
        /// </summary>
        private void buttonDeleteAll_Click(object sender, EventArgs e)
        {
            this.ControlChanged(() =>
            {
                this._ClearClassifyElements(SymbologyOption.UniqueValue);
            }, "SpecifiedSymbols");
        }

        /// <summary>
        /// Edits a clone of the default style in FormChangeSymbol. On OK the edited style is
        /// applied to every row through _Refresh, while the stored default style itself stays
        /// unchanged.
        /// </summary>
        private void buttonSetAll_Click(object sender, EventArgs e)
        {
            ISymbologyFeatureStyle currentSymbol = this._GetCurrentOptionSymbology(this.SymbologyProperty);
            ISymbologyFeatureStyle newSymbol = this._SimpleClone(currentSymbol);
            if (newSymbol != null)
            {
                FormChangeSymbol changeSymForm = new FormChangeSymbol(newSymbol, this._disableControlFlags);
                changeSymForm.DisableControl(DisableControlElement.Enabled_No_DisableControl);
                if (changeSymForm.ShowDialog() == DialogResult.OK)
                {
                    this.ControlChanged(() =>
                    {
                        this._Refresh(changeSymForm.EditSymbol);
                    },"SpecifiedSymbols");
                }
            }
        }

        /// <summary>
        /// Copies a row's description, key and style object into its setting.
        /// </summary>
        private void _SyncSpecElementWithGridItem(GridBindingItem gridItem, ISymbologyCategorySetting element)
        {
            if (gridItem != null && element != null)
            {
                element.Description = gridItem.Description;
                element.Value = gridItem.Key;
                element.SymbolFeature = gridItem.Symbol;
            }
        }

        /// <summary>
        /// Handles a field change by the user. It does nothing until HasDataSet is true, so binding
        /// the list during loading does not count as a change. A field equal to the stored one,
        /// ignoring case, is ignored; otherwise the new field is stored and settings of the active
        /// type are cleared, since they belong to the old field.
        /// </summary>
        private void cmbField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!this.HasDataSet)
            {
                return;
            }
            if (this.SymbologyProperty as ISymbologyCategorySettings != null && this.SymbologyProperty as ISymbologyBasicOptionScope != null)
            {
                ISymbologyCategorySettings classifyProps = this.SymbologyProperty as ISymbologyCategorySettings;
                SymbologyOption symbologyType = (this.SymbologyProperty as ISymbologyBasicOptionScope).SymbologyType;
                if (string.Compare(classifyProps.SymbolField, this.cmbField.SelectedValue as string, true) == 0)
                {
                    return;
                }
                this.ControlChanged(() =>
                {
                    //名称修改
                    classifyProps.SymbolField = this.cmbField.SelectedValue as string;
                }, "SymbolField");

                //当指定列表非空，清空指定列表
                if (classifyProps.SpecifiedSymbols.FindAll(x=>x.SymbolType==symbologyType).Count>0)
                {
                    this.ControlChanged(()=> 
                    {
                        this._ClearClassifyElements(symbologyType);
                    },"SpecifiedSymbols");
                }
                // Rows that still have a setting with the same style object copy their key,
                // description and style back into it.
                if (this.bindingSourceSymbols.DataSource != null)
                {
                    int totalCount = this.bindingSourceSymbols.Count;
                    var specifiedElements = this._GetSpecifiedElementsByClassifyType(this.SymbologyProperty as ISymbologyCategorySettings, symbologyType);
                    for (int i = 0; i < totalCount; i++)
                    {
                        GridBindingItem bindingItem = this.bindingSourceSymbols[i] as GridBindingItem;
                        ISymbologyCategorySetting element = specifiedElements.Find(x => object.ReferenceEquals(x.SymbolFeature, bindingItem.Symbol));
                        if(element!=null)
                        {
                            this._SyncSpecElementWithGridItem(bindingItem, element);
                        }
                    }
                }
                this.bindingSourceSymbols.ResetBindings(false);
            }
        }


        /// <summary>
        /// Flags are stored only for a disable request; enabling leaves the flags stored earlier in
        /// place.
        /// </summary>
        public void EnableBasicSymbolControl(BasicSymbolControlFlags flags, bool bEnable)
        {
            if (!bEnable)//所有的不能操作情况都指示自身的权限都没有
            {
                this._disableControlFlags = flags;
            }
        }

        /// <summary>
        /// True for new items or when custom colors are off. _Refresh passes false, so it recolors
        /// rows only when UseCustomColor is not set, keeping colors picked by double-click.
        /// </summary>
        private bool _IsNeedUpdateGridItemColor(bool isAddNewItem)
        {
            ISymbologyCategorySettings symbol = this.SymbologyProperty as ISymbologyCategorySettings;
            return isAddNewItem || symbol == null || !symbol.UseCustomColor;
        }

        /// <summary>
        /// Recomputes graduated sizes or colors over every row, Others included. Then it applies
        /// the given style, or the default style, to each row through _UpdateDataGridItemSymbol and
        /// redraws the previews. Example: size range 2 to 10 with three rows gives 2, 6 and 10, and
        /// an Others row at the top takes the first size. Sizes and colors are set before the copy
        /// because that copy keeps them.
        /// </summary>
        private void _Refresh(ISymbologyFeatureStyle editedSymbolStyle = null)
        {
            List<GridBindingItem> binditems = this.bindingSourceSymbols.DataSource as List<GridBindingItem>;
            if (binditems != null)
            {
                ISymbologyBasicOptionScope basicSymbol = this.SymbologyProperty as ISymbologyBasicOptionScope;
                if (basicSymbol != null)
                {
                    ISymbologyFeatureStyle curStyle = editedSymbolStyle == null ? this._GetCurrentOptionSymbology(this.SymbologyProperty) : editedSymbolStyle;
                    if (basicSymbol.SymbologyType == SymbologyOption.GraduatedSize)
                    {
                        ISymbologyGraduatedSizeSpecific graduatedSizeRange = null;
                        if (this.SymbologyProperty is ISymbologyPointDefaultSetting)
                        {
                            graduatedSizeRange = (this.SymbologyProperty as ISymbologyPointDefaultSetting).GraduatedSizeRange;
                        }
                        else if (this.SymbologyProperty is ISymbologyPolylineDefaultSetting)
                        {
                            graduatedSizeRange = (this.SymbologyProperty as ISymbologyPolylineDefaultSetting).GraduatedThicknessRange;
                        }
                        if (graduatedSizeRange != null)
                        {
                            List<float> fromToSizes = this._GetEquidistanceSize(graduatedSizeRange.SizeFrom, graduatedSizeRange.SizeTo, binditems.Count);
                            for (int i = 0; i < binditems.Count; i++)
                            {
                                GridBindingItem bindItem = this.bindingSourceSymbols[i] as GridBindingItem;
                                if (bindItem != null)
                                {
                                    this._SetSymbolSize(bindItem.Symbol, fromToSizes[i]);
                                }
                            }
                        }
                    }
                    else if (basicSymbol.SymbologyType == SymbologyOption.GraduatedColor)
                    {
                        ISymbologyGraduatedColorSpecific graduatedColor = null;
                        if (this.SymbologyProperty is ISymbologyPointDefaultSetting)
                        {
                            graduatedColor = (this.SymbologyProperty as ISymbologyPointDefaultSetting).GraduatedColorRamp;
                        }
                        else if (this.SymbologyProperty is ISymbologyPolylineDefaultSetting)
                        {
                            graduatedColor = (this.SymbologyProperty as ISymbologyPolylineDefaultSetting).GraduatedColorRamp;
                        }
                        else if (this.SymbologyProperty is ISymbologyPolygonDefaultSetting)
                        {
                            graduatedColor = (this.SymbologyProperty as ISymbologyPolygonDefaultSetting).GraduatedColorRamp;
                        }
                        if (graduatedColor != null && this._IsNeedUpdateGridItemColor(false))
                        {
                            List<Color> colors = this._GetEquidistanceColor(graduatedColor.ColorRamp.FromColor, graduatedColor.ColorRamp.ToColor,
                           graduatedColor.Invert, binditems.Count);
                            for (int i = 0; i < binditems.Count; i++)
                            {
                                GridBindingItem bindItem = this.bindingSourceSymbols[i] as GridBindingItem;
                                if (bindItem != null)
                                {
                                    this._SetSymbolColor(bindItem.Symbol, colors[i]);
                                }
                            }
                        }
                    }
                    foreach (GridBindingItem item in binditems)
                    {
                        this._UpdateDataGridItemSymbol(basicSymbol.SymbologyType, curStyle, item);
                        item.Image = this._CreateGridStyleSample(item.Symbol);
                    }
                }
            }
            this.bindingSourceSymbols.ResetBindings(false);
        }

        /// <summary>
        /// Re-applies the current default style and graduated range to all rows.
        /// </summary>
        public void UpdateUI()
        {
            this._Refresh();
        }

        /// <summary>
        /// Enables or disables the panel, keeping recorded controls disabled.
        /// </summary>
        public void EnableControl(bool bEnable)
        {
            this._EnableUI(bEnable);
        }

        /// <summary>
        /// Switches to another symbology type after data is loaded. It resets the buttons, reloads
        /// the fields valid for the new type between BeginSetData and EndSetData, and keeps the
        /// stored field if still offered, else adopts the first. Rows are then rebuilt from
        /// settings of the new type; settings of other types stay in SpecifiedSymbols.
        /// </summary>
        public void ChangeSymbologyType(SymbologyOption symbologyType)
        {
            if (this.HasDataSet)
            {
                this._EnableControlBySymbolType(symbologyType);
                var advProps = this.SymbologyProperty as ISymbologyCategorySettings;
                if (advProps != null && advProps.GetAllFieldsForClassify!=null)
                {
                    var validFields = advProps.GetAllFieldsForClassify(symbologyType).ToList();
                    this.BeginSetData();
                    this.cmbField.DataSource = validFields;
                    var storedFields = validFields.FindAll(x => x.Key == advProps.SymbolField);
                    if (storedFields.Count > 0)
                    {
                        this.cmbField.SelectedValue = advProps.SymbolField;
                    }
                    else
                    {
                        advProps.SymbolField = this.cmbField.SelectedValue as string;
                    }
                    this.EndSetData();
                }

                ISymbologyFeatureStyle currentStyle = this._GetCurrentOptionSymbology(this.SymbologyProperty);
                this.bindingSourceSymbols.DataSource = this._ConvertClassifyElementsToGridBindingItems(symbologyType, this._GetLayerTransparency(currentStyle),
                    this.SymbologyProperty as ISymbologyCategorySettings);
            }
        }

        /// <summary>
        /// Double-click on the symbol column edits a row's style. Unique value rows open
        /// FormChangeSymbol on a clone and copy the result back into the existing style object,
        /// keeping the row and setting linked. Graduated color rows with UseCustomColor get a color
        /// dialog for the fill. Every double-click then refreshes the grid and reports
        /// SpecifiedSymbols.
        /// </summary>
        private void dataGridViewSelect_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ISymbologyBasicOptionScope option = this.SymbologyProperty as ISymbologyBasicOptionScope;
            if (option != null && e.RowIndex > -1 && e.ColumnIndex == 0)
            {
                GridBindingItem item = this.bindingSourceSymbols.Current as GridBindingItem;
                if (item != null && item.Symbol != null)
                {
                    if (option.SymbologyType == SymbologyOption.UniqueValue)
                    {
                        ISymbologyFeatureStyle newStyle = this._SimpleClone(item.Symbol);
                        FormChangeSymbol fcs = new FormChangeSymbol(newStyle, this._disableControlFlags);
                        fcs.DisableControl(DisableControlElement.Enabled_No_DisableControl);
                        if (fcs.ShowDialog() == DialogResult.OK)
                        {
                            switch (item.Symbol.FeatureType)
                            {
                                case FeatureType.Point:
                                    this._PropertyAssign(item.Symbol as ISymbologyPointFeatureStyle, fcs.EditSymbol as ISymbologyPointFeatureStyle);
                                    break;
                                case FeatureType.Polyline:
                                    this._PropertyAssign(item.Symbol as ISymbologyPolylineFeatureStyle, fcs.EditSymbol as ISymbologyPolylineFeatureStyle);
                                    break;
                                case FeatureType.Polygon:
                                    this._PropertyAssign(item.Symbol as ISymbologyPolygonFeatureStyle, fcs.EditSymbol as ISymbologyPolygonFeatureStyle);
                                    break;
                            }
                            item.Image = this._CreateGridStyleSample(item.Symbol);
                        }
                        fcs.Dispose();
                    }
                    else if (option.SymbologyType == SymbologyOption.GraduatedColor)
                    {
                        ISymbologyCategorySettings ca = this.SymbologyProperty as ISymbologyCategorySettings;
                        if (ca != null && ca.UseCustomColor)
                        {
                            ColorDialog cl = new ColorDialog();
                            cl.Color = item.Symbol.FillColor;
                            if (cl.ShowDialog() == DialogResult.OK)
                            {
                                item.Symbol.FillColor = cl.Color;
                                item.Image = this._CreateGridStyleSample(item.Symbol);
                            }
                            cl.Dispose();
                        }
                    }
                    this.bindingSourceSymbols.ResetBindings(false);
                    this.ControlChanged(null, "SpecifiedSymbols");


                }
            }
        }

        /// <summary>
        /// Having any handler stops the grid from showing its default error dialog, so data errors
        /// raised by the grid are dropped.
        /// </summary>
        private void dataGridViewSelect_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Adds one Others row and setting for the active type, holding a clone of the default
        /// style. Graduated types insert it at the top and recompute sizes or colors; unique value
        /// appends it. A second Others for the same type is refused, and single symbol mode is
        /// skipped.
        /// </summary>
        private void buttonAddDefault_Click(object sender, EventArgs e)
        {
            
            //访问当前的分类节点特性是否具有默认值
            ISymbologyBasicOptionScope symbol = this.SymbologyProperty as ISymbologyBasicOptionScope;
            ISymbologyCategorySettings classifyProps = this.SymbologyProperty as ISymbologyCategorySettings;
            if (symbol != null && classifyProps!=null && symbol.SymbologyType!=SymbologyOption.SingleSymbol)
            {
                ISymbologyCategorySetting si = classifyProps.SpecifiedSymbols.Find(x => x.IsOthersStyle && x.SymbolType == symbol.SymbologyType);
                if(si!=null)
                {
                    MessageBox.Show("Default style have been added.");
                    return;
                }

                var currentStyle = this._GetCurrentOptionSymbology(this.SymbologyProperty);
                ISymbologyFeatureStyle others = this._SimpleClone(currentStyle);
                // Fixed key that marks the Others setting; only IsOthersStyle is tested to
                // recognise it.
                string defaultKey = "@@@Others@@@";
                string defaultLabel = "Others";
                string defaultDesc = "Values not defined";
                var newGridItem = this._ConvertToGridItem(others, this._GetLayerTransparency(currentStyle), defaultKey, defaultLabel,
                    defaultDesc, true);
                
                ISymbologyCategorySetting newAdvElement = _ConvertToAdvSymbolElement(symbol.SymbologyType, others, defaultKey, defaultDesc, true);
                switch (symbol.SymbologyType)
                {
                    case SymbologyOption.GraduatedSize:
                    case SymbologyOption.GraduatedColor:
                        this.bindingSourceSymbols.Insert(0, newGridItem);
                        break;
                    case SymbologyOption.UniqueValue:
                        this.bindingSourceSymbols.Add(newGridItem);
                        break;
                }
                //其他类型不会处理
                if (symbol.SymbologyType == SymbologyOption.GraduatedColor || symbol.SymbologyType == SymbologyOption.GraduatedSize)
                {
                    this._Refresh();
                }
                this.ControlChanged(() =>
                {
                    classifyProps.SpecifiedSymbols.Add(newAdvElement);
                }, "SpecifiedSymbols");
            }

        }

        /// <summary>
        /// Disposes the designer container, which owns the binding source and tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid is bound to bindingSourceSymbols with columns Symbol (Image),
        /// Value (BreakValue) and Description, in that order. The handlers rely on the column
        /// order, with index 0 for the symbol and index 1 for the value, and Description is
        /// read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.bindingSourceSymbols = new BindingSource(this.components);
            this.toolTip = new ToolTip(this.components);
            this.groupBoxContainer = new GroupBox();
            this.buttonAddDefault = new Button();
            this.buttonSetAll = new Button();
            this.label1 = new Label();
            this.cmbField = new ComboBox();
            this.dataGridViewSelect = new DataGridView();
            this.ColumnSymbol = new DataGridViewImageColumn();
            this.ColumnValue = new DataGridViewTextBoxColumn();
            this.ColumnLabel = new DataGridViewTextBoxColumn();
            this.buttonDeleteAll = new Button();
            this.buttonDelete = new Button();
            this.buttonAddAll = new Button();
            this.buttonAdd = new Button();
            this.buttonClassify = new Button();
            ((ISupportInitialize)this.bindingSourceSymbols).BeginInit();
            this.groupBoxContainer.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewSelect).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = ToolTipIcon.Error;
            // 
            // groupBoxContainer
            // 
            this.groupBoxContainer.Controls.Add(this.buttonAddDefault);
            this.groupBoxContainer.Controls.Add(this.buttonSetAll);
            this.groupBoxContainer.Controls.Add(this.label1);
            this.groupBoxContainer.Controls.Add(this.cmbField);
            this.groupBoxContainer.Controls.Add(this.dataGridViewSelect);
            this.groupBoxContainer.Controls.Add(this.buttonDeleteAll);
            this.groupBoxContainer.Controls.Add(this.buttonDelete);
            this.groupBoxContainer.Controls.Add(this.buttonAddAll);
            this.groupBoxContainer.Controls.Add(this.buttonAdd);
            this.groupBoxContainer.Controls.Add(this.buttonClassify);
            this.groupBoxContainer.Dock = DockStyle.Fill;
            this.groupBoxContainer.Location = new Point(0, 0);
            this.groupBoxContainer.Margin = new Padding(3, 0, 3, 0);
            this.groupBoxContainer.Name = "groupBoxContainer";
            this.groupBoxContainer.Padding = new Padding(2);
            this.groupBoxContainer.Size = new Size(670, 309);
            this.groupBoxContainer.TabIndex = 0;
            this.groupBoxContainer.TabStop = false;
            // 
            // buttonAddDefault
            // 
            this.buttonAddDefault.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonAddDefault.Location = new Point(365, 275);
            this.buttonAddDefault.Margin = new Padding(2);
            this.buttonAddDefault.Name = "buttonAddDefault";
            this.buttonAddDefault.Size = new Size(78, 20);
            this.buttonAddDefault.TabIndex = 51;
            this.buttonAddDefault.Text = "Add others";
            this.buttonAddDefault.UseVisualStyleBackColor = true;
            this.buttonAddDefault.Click += new EventHandler(this.buttonAddDefault_Click);
            // 
            // buttonSetAll
            // 
            this.buttonSetAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonSetAll.Location = new Point(579, 277);
            this.buttonSetAll.Margin = new Padding(2);
            this.buttonSetAll.Name = "buttonSetAll";
            this.buttonSetAll.Size = new Size(87, 21);
            this.buttonSetAll.TabIndex = 50;
            this.buttonSetAll.Text = "Set all...";
            this.buttonSetAll.UseVisualStyleBackColor = true;
            this.buttonSetAll.Click += new EventHandler(this.buttonSetAll_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(4, 17);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(29, 13);
            this.label1.TabIndex = 49;
            this.label1.Text = "Field";
            // 
            // cmbField
            // 
            this.cmbField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbField.FormattingEnabled = true;
            this.cmbField.Location = new Point(38, 15);
            this.cmbField.Margin = new Padding(2);
            this.cmbField.Name = "cmbField";
            this.cmbField.Size = new Size(174, 21);
            this.cmbField.TabIndex = 48;
            this.cmbField.SelectedIndexChanged += new EventHandler(this.cmbField_SelectedIndexChanged);
            // 
            // dataGridViewSelect
            // 
            this.dataGridViewSelect.AllowUserToAddRows = false;
            this.dataGridViewSelect.AllowUserToDeleteRows = false;
            this.dataGridViewSelect.AllowUserToResizeRows = false;
            this.dataGridViewSelect.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewSelect.AutoGenerateColumns = false;
            this.dataGridViewSelect.BackgroundColor = SystemColors.Control;
            this.dataGridViewSelect.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridViewSelect.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSelect.Columns.AddRange(new DataGridViewColumn[] { this.ColumnSymbol, this.ColumnValue, this.ColumnLabel });
            this.dataGridViewSelect.DataSource = this.bindingSourceSymbols;
            this.dataGridViewSelect.Location = new Point(4, 46);
            this.dataGridViewSelect.Margin = new Padding(2);
            this.dataGridViewSelect.Name = "dataGridViewSelect";
            this.dataGridViewSelect.RowHeadersVisible = false;
            this.dataGridViewSelect.RowTemplate.Height = 24;
            this.dataGridViewSelect.Size = new Size(663, 225);
            this.dataGridViewSelect.TabIndex = 47;
            this.dataGridViewSelect.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridViewSelect_CellBeginEdit);
            this.dataGridViewSelect.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewSelect_CellDoubleClick);
            this.dataGridViewSelect.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewSelect_CellEndEdit);
            this.dataGridViewSelect.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridViewSelect_CellPainting);
            this.dataGridViewSelect.CellValidated += new DataGridViewCellEventHandler(this.dataGridViewSelect_CellValidated);
            this.dataGridViewSelect.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridViewSelect_CellValidating);
            this.dataGridViewSelect.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dataGridViewSelect_ColumnWidthChanged);
            this.dataGridViewSelect.CurrentCellChanged += new EventHandler(this.dataGridViewSelect_CurrentCellChanged);
            this.dataGridViewSelect.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewSelect_DataError);
            // 
            // ColumnSymbol
            // 
            this.ColumnSymbol.DataPropertyName = "Image";
            this.ColumnSymbol.HeaderText = "Symbol";
            this.ColumnSymbol.Name = "ColumnSymbol";
            // 
            // ColumnValue
            // 
            this.ColumnValue.DataPropertyName = "BreakValue";
            this.ColumnValue.HeaderText = "Value";
            this.ColumnValue.Name = "ColumnValue";
            // 
            // ColumnLabel
            // 
            this.ColumnLabel.DataPropertyName = "Description";
            this.ColumnLabel.HeaderText = "Description";
            this.ColumnLabel.Name = "ColumnLabel";
            this.ColumnLabel.ReadOnly = true;
            this.ColumnLabel.Width = 450;
            // 
            // buttonDeleteAll
            // 
            this.buttonDeleteAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonDeleteAll.Location = new Point(292, 276);
            this.buttonDeleteAll.Margin = new Padding(2);
            this.buttonDeleteAll.Name = "buttonDeleteAll";
            this.buttonDeleteAll.Size = new Size(62, 20);
            this.buttonDeleteAll.TabIndex = 46;
            this.buttonDeleteAll.Text = "Delete all";
            this.buttonDeleteAll.UseVisualStyleBackColor = true;
            this.buttonDeleteAll.Click += new EventHandler(this.buttonDeleteAll_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonDelete.Location = new Point(240, 276);
            this.buttonDelete.Margin = new Padding(2);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(47, 20);
            this.buttonDelete.TabIndex = 45;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // buttonAddAll
            // 
            this.buttonAddAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonAddAll.Location = new Point(188, 276);
            this.buttonAddAll.Margin = new Padding(2);
            this.buttonAddAll.Name = "buttonAddAll";
            this.buttonAddAll.Size = new Size(47, 20);
            this.buttonAddAll.TabIndex = 44;
            this.buttonAddAll.Text = "Add all";
            this.buttonAddAll.UseVisualStyleBackColor = true;
            this.buttonAddAll.Click += new EventHandler(this.buttonAddAll_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonAdd.Location = new Point(136, 276);
            this.buttonAdd.Margin = new Padding(2);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(47, 20);
            this.buttonAdd.TabIndex = 43;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // buttonClassify
            // 
            this.buttonClassify.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonClassify.Location = new Point(4, 274);
            this.buttonClassify.Margin = new Padding(2);
            this.buttonClassify.Name = "buttonClassify";
            this.buttonClassify.Size = new Size(78, 24);
            this.buttonClassify.TabIndex = 42;
            this.buttonClassify.Text = "Classify";
            this.buttonClassify.UseVisualStyleBackColor = true;
            this.buttonClassify.Click += new EventHandler(this.buttonClassify_Click);
            // 
            // SymbolClassifyPropertyControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxContainer);
            this.Margin = new Padding(3, 0, 3, 0);
            this.Name = "SymbolClassifyPropertyControl";
            this.Size = new Size(670, 309);
            ((ISupportInitialize)this.bindingSourceSymbols).EndInit();
            this.groupBoxContainer.ResumeLayout(false);
            this.groupBoxContainer.PerformLayout();
            ((ISupportInitialize)this.dataGridViewSelect).EndInit();
            this.ResumeLayout(false);
        }

    }
}
