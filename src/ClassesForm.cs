/*
 * Dialog for editing an ascending list of numeric break values that split a symbol field into
 * classes. The constructor scans the field's values for their minimum and maximum and seeds the
 * list from the existing category symbols; a plain List holds the values, the BindingSource wraps
 * it and the grid shows it. The spin box grows or shrinks that list, the equidistant button
 * replaces it with evenly spaced values, and OK accepts only a strictly ascending list, after
 * which callers read BreakValues. Every handler reaches the list through
 * bindingSourceBreakValues.DataSource, so a replaced list is picked up everywhere.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    internal partial class ClassesForm : Form
    {
        /// <summary>
        /// First list the grid rows are bound to; after the equidistant button runs, the
        /// BindingSource points at a new list and this one is left cleared.
        /// </summary>
        List<ClassifyBindingItem> _bindItems = new List<ClassifyBindingItem>();
        private string _exclusionExpress = string.Empty;
        /// <summary>
        /// Range of the numeric field values, used as the start value of new rows and as the span
        /// for equidistant values; both stay 0 when no value converts to a number.
        /// </summary>
        private float _minValue;
        private float _maxValue;

        internal ClassesForm(Data.Interface.ISymbologyCategorySettings advProps)
        {
            InitializeComponent();
            listViewClassify.AutoGenerateColumns = false;
            // Range scanning and seeding only happen when the settings also implement
            // ISymbologyBasicOptionScope; otherwise the grid starts empty and the range stays 0.
            if (advProps != null && advProps is Data.Interface.ISymbologyBasicOptionScope)
            {
                var fieldValueType = advProps.GetFieldValueTypeFromName(advProps.SymbolField);
                _minValue = _maxValue = 0f;
                int nIndex = 0;
                // nIndex counts only values that converted, so the first numeric key seeds both
                // bounds even when earlier keys failed; keys "a", "3", "7", "1" give min 1 and max
                // 7.
                foreach (var item in fieldValueType.FieldValuesDescriptions)
                {
                    try
                    {
                        var fV = Convert.ToSingle(item.Key, CultureInfo.CurrentCulture);
                        if (nIndex == 0)
                        {
                            _minValue = _maxValue = fV;
                        }
                        else
                        {
                            _minValue = Math.Min(_minValue, fV);
                            _maxValue = Math.Max(_maxValue, fV);
                        }
                        ++nIndex;
                    }
                    catch (System.Exception)
                    {
                        // One message is shown per key that does not convert; the loop carries on
                        // and that key is left out of the range.
                        System.Windows.Forms.MessageBox.Show("Select invalid field. The selected field must be numeric.");
                    }

                }

                List<Data.Interface.ISymbologyCategorySetting> specifiedSymbols = new List<Data.Interface.ISymbologyCategorySetting>();
                if (advProps.SpecifiedSymbols != null)
                {
                    // Only symbols of the current symbology type are taken, and the catch-all
                    // others symbol is left out, so each remaining symbol becomes one row.
                    specifiedSymbols.AddRange(advProps.SpecifiedSymbols.FindAll(x => x.SymbolType == (advProps as Data.Interface.ISymbologyBasicOptionScope).SymbologyType && !x.IsOthersStyle));
                }

                foreach (var btn in specifiedSymbols)
                {
                    // Values are parsed with the current culture, the same culture the grid uses
                    // when it checks typed values.
                    _bindItems.Add(new ClassifyBindingItem() { BreakValue = Convert.ToSingle(btn.Value, CultureInfo.CurrentCulture) });
                }

            }
            _InitGrid();
        }

        private void _InitGrid()
        {
            DataGridViewTextBoxColumn txtbox = new DataGridViewTextBoxColumn();
            txtbox.HeaderText = "Break values";
            txtbox.DataPropertyName = "BreakValue";
            txtbox.Width = 200;
            listViewClassify.Columns.Add(txtbox);
            bindingSourceBreakValues.DataSource = _bindItems;
            listViewClassify.CellValidating += new DataGridViewCellValidatingEventHandler(listViewClassify_CellValidating);

        }



        private void ClassesForm_Load(object sender, EventArgs e)
        {
            // The handler is detached while the spin box is set to the seeded row count; otherwise
            // setting Value would fire it and add or remove rows.
            this.numericUpDownNO.ValueChanged -= new EventHandler(numericUpDownNO_ValueChanged);
            this.numericUpDownNO.Value = this._bindItems.Count;
            this.numericUpDownNO.ValueChanged += new EventHandler(numericUpDownNO_ValueChanged);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string title = "Tips";
            try
            {
                string msg = string.Empty;
                if (_Validation(out msg))
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();

        }

        /// <summary>
        /// Passes only when every later value is strictly greater than every earlier one, checking
        /// all pairs, so equal values fail too; for 1, 3, 2 the pair 3 and 2 fails. A list with
        /// zero or one value always passes.
        /// </summary>
        private bool _Validation(out string msg)
        {
            bool valid = true;
            msg = string.Empty;


            List<ClassifyBindingItem> items = bindingSourceBreakValues.DataSource as List<ClassifyBindingItem>;
            if (items != null && items.Count > 1)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    for (int j = i + 1; j < items.Count; j++)
                    {

                        if (items[j].BreakValue <= items[i].BreakValue)
                        {
                            valid = false;
                            msg = "Break values should be sorted in ascending order.";
                            break;
                        }
                    }
                    if (!valid)
                    {
                        break;
                    }
                }
            }
            return valid;
        }

        private void numericUpDownNO_ValueChanged(object sender, EventArgs e)
        {
            int n = (int)numericUpDownNO.Value;
            var items = bindingSourceBreakValues.DataSource as List<ClassifyBindingItem>;
            var originalCount = items.Count;
            // Shrinking removes rows from the end, so the lowest break values are kept.
            if (n < originalCount)
            {
                for (int i = originalCount - 1; i >= n; --i)
                {
                    bindingSourceBreakValues.RemoveAt(i);
                }
            }
            else
            {
                for (int i = originalCount; i < n; i++)
                {
                    // Rows go through the BindingSource so the grid refreshes, and they land in
                    // the same list, so items[i - 1] sees the row added in the previous pass. An
                    // empty list starts at the field minimum and each further row is one above the
                    // one before: from empty with minimum 5, choosing 3 gives 5, 6, 7.
                    if (i == 0)
                    {
                        bindingSourceBreakValues.Add(new ClassifyBindingItem() { BreakValue = this._minValue });
                    }
                    else
                    {
                        float step = 1f;
                        bindingSourceBreakValues.Add(new ClassifyBindingItem() { BreakValue = items[i - 1].BreakValue + step });
                    }

                }
            }
        }

        private void listViewClassify_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();



            colorDialog.AllowFullOpen = true;
            colorDialog.FullOpen = false;
            colorDialog.AnyColor = false;
            DataGridViewRow row = listViewClassify.Rows[e.RowIndex];
            var numericBreakValue = row.DataBoundItem;
        }



        void listViewClassify_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only the break-value column of real rows is checked, and only after the user has
            // edited the cell, so tabbing through untouched cells raises no message.
            if (e.ColumnIndex == 0 && e.RowIndex > -1)
            {
                if (!listViewClassify.IsCurrentCellDirty)
                {
                    return;
                }
                try
                {
                    var val = e.FormattedValue ;
                    float fV;
               
                    if (!float.TryParse(val.ToString(), System.Globalization.NumberStyles.Float, CultureInfo.CurrentCulture, out fV))
                    {
                        MessageBox.Show("Please input float value.");
                        // Cancelling keeps the editor open until the text parses as a float in the
                        // current culture.
                        e.Cancel = true;
                    }
                }
                catch (System.Exception exp)
                {
                    string title = "Tips";
                    MessageBox.Show(exp.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        public List<float> BreakValues
        {
            get
            {
                // Values are copied in row order, the same order that OK checked.
                List<float> result = new List<float>();
                (this.bindingSourceBreakValues.DataSource as List<ClassifyBindingItem>).ForEach(x => result.Add(x.BreakValue));
                return result;
            }
        }

        private void buttonEquidistance_Click(object sender, EventArgs e)
        {
            List<ClassifyBindingItem> gItems = bindingSourceBreakValues.DataSource as List<ClassifyBindingItem>;
            int n = (int)numericUpDownNO.Value;
            List<ClassifyBindingItem> breakItems = new List<ClassifyBindingItem>(n);
            // New values are built only when the grid already has rows; with none, the grid ends
            // up bound to a new empty list.
            if (gItems != null && gItems.Count > 0)
            {
                // Uses the field range found in the constructor, not the values currently in the
                // grid.
                List<float> cals = this._CalEquidistanceBreakValues(this._minValue, this._maxValue, n);
                for (int i = 0; i < n ; i++)
                {
                    breakItems.Add(new ClassifyBindingItem() { BreakValue = cals[i] });
                }
            }
            gItems.Clear();
            // Replacing DataSource rebinds the grid; the other handlers read DataSource, so from
            // now on they work on this list.
            bindingSourceBreakValues.DataSource = breakItems;
        }

        /// <summary>
        /// Splits max minus min into nCount equal steps starting at min, so the last value is one
        /// step below max: min 0, max 10 and nCount 4 give 0, 2.5, 5, 7.5. With nCount 1 the single
        /// value is the smaller bound; with 0 or less the list is empty.
        /// </summary>
        private List<float> _CalEquidistanceBreakValues(float min, float max, int nCount)
        {
            List<float> result = new List<float>(nCount);
            if (nCount < 2)
            {
                if (nCount == 1)
                {
                    result.Add(Math.Min(min, max));
                }
                return result;
            }

            float delta = (max - min) / nCount;
            for (int i = 0; i < nCount; i++)
            {
                result.Add(min + (i) * delta);
            }
            return result;
        }

        private void buttonExclusion_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Mono parses the typed text before CellValidating runs and reports a failure here. The
        /// cell stays open, with the focus given back to it.
        /// </summary>
        private void listViewClassify_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("Please input float value.");
            listViewClassify.EditingControl.Focus();
        }




    }
}
