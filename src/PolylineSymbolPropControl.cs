/*
 * Edits a polyline symbol (line colour, thickness, dash style, direction arrow and its position,
 * transparency, and an optional image symbol) in a WinForms user control. PrepareSetData fills the
 * arrow-position and image-symbol lists and sets panel visibility through _BuildUI; SetDataToUI
 * then copies the current style into the editors and looks up the image item in the list
 * PrepareSetData built. Every change handler looks up the current style again through
 * _GetCurrentOptionSymbology and writes the new value inside ControlChanged, tagged with the
 * property name. Two lists hold lock state: _disabledControls from EnableBasicSymbolControl and
 * _controlsChangeStatus from _EnableDefaultSymbology. _EnableUI turns their members off again each
 * time it enables the group.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;
using LANNOLOR.MapSuite.UserControls.Symbology.Utility;
using ThinkGeo.MapSuite.Core;
namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    public partial class PolylineSymbolPropControl : SymbologyUIControlBase, ISymbolUIControl
    {
        /// <summary>
        /// Controls locked by the most recent EnableBasicSymbolControl call. The list is emptied at
        /// the start of each call, so only the latest call's locks survive. _EnableUI(true)
        /// re-disables them after it enables the group box.
        /// </summary>
        private List<Control> _disabledControls = new List<Control>();
        /// <summary>
        /// Controls locked by _EnableDefaultSymbology. Only the Predefined type fills this list,
        /// and each call rebuilds it from empty.
        /// </summary>
        private List<Control> _controlsChangeStatus = new List<Control>();

        public PolylineSymbolPropControl()
        {
            InitializeComponent();
        }

        #region Override SubClass method
        /// <summary>
        /// Binds both combo boxes to key/value lists from EnumHelper.ToList, showing "Value" and
        /// storing "Key". SelectedValue therefore yields the enum member itself, which the change
        /// handlers cast back to the enum type.
        /// </summary>
        protected override void InitControl()
        {
            //Deldared the cbLineStyle as LineDashStyle.Dase
            var lineStyleList = EnumHelper.ToList(typeof(LineDashStyle));
            Array allLineStyle = Enum.GetValues(typeof(LineDashStyle));
            // Finds the index of Dash in Enum.GetValues order. In LineDashStyle, Solid comes first
            // and Dash second, so this is 1. RemoveAt only drops the right entry if
            // EnumHelper.ToList lists members in that same order.
            int lineStyleIndex = Array.IndexOf(allLineStyle, LineDashStyle.Dash);
            lineStyleList.RemoveAt(lineStyleIndex);
            cbLineStyle.DataSource = lineStyleList;
            cbLineStyle.DisplayMember = "Value";
            cbLineStyle.ValueMember = "Key";

            //Position of arrow
            cbArrowPostion.DataSource = EnumHelper.ToList(typeof(PositionOfArrow));
            cbArrowPostion.DisplayMember = "Value";
            cbArrowPostion.ValueMember = "Key";
        }

        /// <summary>
        /// Translates a disable request into basic-control locks. Color always adds
        /// FillColor, and Size always adds LineThickness, to the flags passed in.
        /// </summary>
        internal override void DisableControl(DisableControlElement control, BasicSymbolControlFlags disableFlags)
        {
            // For Color, the caller's flags are widened. For example, Color with LineStyle becomes
            // FillColor | LineStyle and locks colorEditSymbol and cbLineStyle. Because
            // EnableBasicSymbolControl clears its lock list first, a second DisableControl call
            // replaces the first call's locks rather than adding to them.
            switch (control)
            {
                case DisableControlElement.Both:
                    panelDefaultColor.Visible = panelDefaultSize.Visible = false;
                    EnableBasicSymbolControl(disableFlags, false);
                    break;
                case DisableControlElement.Color:
                    EnableBasicSymbolControl(BasicSymbolControlFlags.FillColor | disableFlags, false);
                    break;
                case DisableControlElement.Size:
                    EnableBasicSymbolControl(BasicSymbolControlFlags.LineThickness | disableFlags, false);
                    break;
            }

            // Runs for every element, including values outside the three cases, so the
            // default-colour and default-size panels always end hidden.
            panelDefaultColor.Visible = panelDefaultSize.Visible = false;
        }

        /// <summary>
        /// Shows or hides panels to match the symbology type. The image symbol picker appears only
        /// for a CustomSymbol style.
        /// </summary>
        private void _BuildUI(ISymbologyUIControlData uiData)
        {
            // basicOption is null when uiData does not carry a symbology type. The else branch
            // then shows the plain single-symbol layout.
            var basicOption = uiData as ISymbologyBasicOptionScope;
            var symbolStyle = this._GetCurrentOptionSymbology(uiData);

            // True only when the style supports images and its SymbolStyle is CustomSymbol. An
            // image-capable style with any other SymbolStyle hides the picker.
            bool isImageSymbol = symbolStyle is ISymbologyImagePolylineFeatureStyle && (symbolStyle as ISymbologyImagePolylineFeatureStyle).SymbolStyle == SymbolStyle.CustomSymbol;

            panelBitmap.Visible = isImageSymbol;
            cmbSymbolName.Visible = isImageSymbol;

            if (basicOption != null)
            {
                this.cbCustomGraduatedColor.Visible = false;
                // Each graduated type swaps one fixed editor for a range editor placed at the same
                // spot. GraduatedSize replaces the thickness panel with symbolSizeControl, and
                // GraduatedColor replaces the colour panel with colorPicker. An unlisted type
                // leaves visibility unchanged.
                switch (basicOption.SymbologyType)
                {
                    case SymbologyOption.SingleSymbol:
                        symbolSizeControl.Visible = false;
                        colorPicker.Visible = false;
                        panelColor.Visible = true;
                        panelSize.Visible = true;
                        panelDefaultColor.Visible = false;
                        panelDefaultSize.Visible = false;
                        break;
                    case SymbologyOption.GraduatedSize:
                        symbolSizeControl.Visible = true;
                        // symbolSizeControl sits directly on this control while panelSize is
                        // inside groupBoxPoint. groupBoxPoint is docked to fill from (0,0), so
                        // copying panelSize's point, (8,74), lays the range editor over the hidden
                        // panel.
                        symbolSizeControl.Location = this.panelSize.Location;
                        colorPicker.Visible = false;
                        panelColor.Visible = true;
                        panelSize.Visible = false;
                        panelDefaultColor.Visible = false;
                        panelDefaultSize.Visible = false;
                        panelDefaultSize.Location = this.panelDefaultColor.Location;
                        break;
                    case SymbologyOption.GraduatedColor:
                        symbolSizeControl.Visible = false;
                        this.colorPicker.Location = panelColor.Location;
                        colorPicker.Visible = true;
                        panelColor.Visible = false;
                        panelSize.Visible = true;
                        panelDefaultColor.Visible = false;
                        panelDefaultSize.Visible = false;
                        this.cbCustomGraduatedColor.Visible = uiData is ISymbologyCategorySettings;
                        break;
                    case SymbologyOption.Predefined:
                        panelColor.Visible = true;
                        panelSize.Visible = true;
                        colorPicker.Visible = false;
                        symbolSizeControl.Visible = false;
                        panelDefaultColor.Visible = false;
                        panelDefaultSize.Visible = false;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                symbolSizeControl.Visible = false;
                colorPicker.Visible = false;
                panelColor.Visible = true;
                panelSize.Visible = true;
                panelDefaultColor.Visible = false;
                panelDefaultSize.Visible = false;
            }

            //reset disable config
            List<Control> allControl = new List<Control>();
            // Every nested control's Enabled flag is reset to true. The two lock lists are left
            // intact, so the next _EnableUI(true) turns their members off again.
            GetAllSubControls(this, allControl);
            foreach (var control in allControl)
            {
                control.Enabled = true;
            }
        }

        protected override void PrepareSetData(ISymbologyUIControlData uiData)
        {
            // A null style, whether it has no polyline style or none for the current type, leaves
            // arraylist empty. The arrow-position combo then has no items.
            var symbolStyle = this._GetCurrentOptionSymbology(uiData);

            ArrayList arraylist = new ArrayList();
            if (symbolStyle != null)
            {
                var arrowPositions = new List<PositionOfArrow>();
                if (symbolStyle.GetPostionArrowSources != null)
                {
                    // A style's own position list takes precedence. Without one, the combo falls
                    // back to Start and End, each paired with its description text.
                    arrowPositions = symbolStyle.GetPostionArrowSources;
                }
                else
                {
                    arrowPositions.Add(PositionOfArrow.Start);
                    arrowPositions.Add(PositionOfArrow.End);
                }
                foreach (PositionOfArrow arrowPosition in arrowPositions)
                {
                    // Each item pairs the boxed enum (Key) with its description (Value), matching
                    // the Key/Value members set in InitControl.
                    arraylist.Add(new System.Collections.Generic.KeyValuePair<System.Enum, string>(arrowPosition, arrowPosition.GetDescription()));
                }
            }
            //Set the tha data source for the arrow postion,Start/End
            cbArrowPostion.DataSource = arraylist;

            //Set the bitmapComboBox, for custom point symbology type
            if (symbolStyle is ISymbologyImagePolylineFeatureStyle)
            {
                var bitmapData = (symbolStyle as ISymbologyImagePolylineFeatureStyle).Bitmap;
                // The image list is emptied before refilling, so repeated calls do not duplicate
                // items. When GetResourceBitmap is null, each item is still added with a null
                // image.
                this.cmbSymbolName.Clear();
                if (bitmapData != null && bitmapData.ResourceBitmapNames != null)
                {
                    var bitmaps = bitmapData.ResourceBitmapNames;
                    foreach (var keyPairItem in bitmaps)
                    {
                        Image image = null;
                        if (bitmapData.GetResourceBitmap != null)
                        {
                            image = bitmapData.GetResourceBitmap(keyPairItem.Key);
                        }
                        var comboBoxItem = new LANNOLOR.MapSuite.UserControls.Symbology.ImageCombobox.ComboBoxItem(keyPairItem.Key, keyPairItem.Value, image);
                        this.cmbSymbolName.Items.Add(comboBoxItem);
                    }
                }
            }

            // Visibility is set last, after both lists are filled. This also re-enables every
            // control, which SetDataToUI later narrows again.
            this._BuildUI(uiData);
        }

        /// <summary>
        /// Returns uiData itself when it is a polyline style. Otherwise it returns the entry in
        /// PolylineStyles keyed by the current SymbologyType. Example: type GraduatedColor with
        /// only a SingleSymbol entry returns null, and every change handler then does nothing.
        /// </summary>
        private ISymbologyPolylineFeatureStyle _GetCurrentOptionSymbology(ISymbologyUIControlData uiData)
        {
            ISymbologyPolylineFeatureStyle polyline = null;
            if (uiData is ISymbologyPolylineFeatureStyle)
            {
                polyline = uiData as ISymbologyPolylineFeatureStyle;
            }
            else
            {
                var basicOption = uiData as ISymbologyBasicOptionScope;
                var polylineSetting = uiData as ISymbologyPolylineDefaultSetting;
                if (basicOption != null && polylineSetting != null && polylineSetting.PolylineStyles.ContainsKey(basicOption.SymbologyType))
                {
                    polyline = polylineSetting.PolylineStyles[basicOption.SymbologyType];
                }
            }
            return polyline;
        }

        protected override void SetDataToUI(ISymbologyUIControlData uiData)
        {
            var symbolStyle = this._GetCurrentOptionSymbology(uiData);
            // SetDataToUI requires a resolvable style, unlike the change handlers, which silently
            // skip a null one.
            if (symbolStyle == null)
                throw new Exception("UI data error.");
            // Each assignment here can raise the matching change handler. That handler writes the
            // same value back to the style through ControlChanged.
            colorEditSymbol.Color = symbolStyle.FillColor;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum. The
            // designer sets Minimum to 1 and keeps the default Maximum of 100, so LineThickness
            // must lie between 1 and 100.
            numericLinethickness.Value = Convert.ToDecimal(symbolStyle.LineThickness, CultureInfo.CurrentCulture);
            cbLineStyle.SelectedValue = symbolStyle.LineStyle;
            checkBoxDrawArrow.Checked = symbolStyle.DrawDirectionArrow;
            cbArrowPostion.SelectedValue = symbolStyle.PositionOfArrow;
            textBoxTransparency.Text = symbolStyle.Transparency.ToString();
            // The text box is filled first. trackBar runs from 0 to 100, so a Transparency outside
            // that range throws here. Setting Value in code does not raise Scroll, so
            // trackBar_Scroll is not re-entered.
            trackBar.Value = symbolStyle.Transparency;

            if (symbolStyle is ISymbologyImagePolylineFeatureStyle)
            {
                var bitmapData = (symbolStyle as ISymbologyImagePolylineFeatureStyle).Bitmap;
                if (bitmapData != null && !string.IsNullOrEmpty(bitmapData.BitmapName))
                {
                    LANNOLOR.MapSuite.UserControls.Symbology.ImageCombobox.ComboBoxItem newItem = null;
                    // Linear search by key. If no item matches BitmapName, newItem stays null and
                    // the selection is cleared.
                    foreach (LANNOLOR.MapSuite.UserControls.Symbology.ImageCombobox.ComboBoxItem item in this.cmbSymbolName.Items.ItemsBase)
                    {
                        if (item.Key == bitmapData.BitmapName)
                        {
                            newItem = item;
                            break;
                        }
                    }
                    this.cmbSymbolName.SelectedItem = newItem;
                }
                else
                {
                    this.cmbSymbolName.SelectedIndex = -1;
                }
            }

            //Sets the data to default symbology UI
            this.colorEditDefault.Color = symbolStyle.FillColor;
            // numericUpDownDefault keeps the default Minimum of 0, so here the thickness only
            // needs to be between 0 and 100.
            numericUpDownDefault.Value = Convert.ToDecimal(symbolStyle.LineThickness, CultureInfo.CurrentCulture);

            //build the line color
            var polylineSetting = uiData as ISymbologyPolylineDefaultSetting;

            //Need reset the currect UI to graduated color symboolgy
            if (polylineSetting != null)
            {
                this.colorPicker.SymbologyProperty = polylineSetting.GraduatedColorRamp;
                this.symbolSizeControl.SymbologyProperty = polylineSetting.GraduatedThicknessRange;
                // This cast assumes the settings object also implements
                // ISymbologyBasicOptionScope.
                var showSymbol = (polylineSetting as ISymbologyBasicOptionScope).ShowSymbol;
                // The Predefined lock list must be built before EnableControl runs, because
                // _EnableUI reads it to re-disable those editors when showSymbol is true.
                this._EnableDefaultSymbology(polylineSetting, false);
                this.EnableControl(showSymbol);
            }

            if (uiData is ISymbologyCategorySettings)
            {
                cbCustomGraduatedColor.Checked = (uiData as ISymbologyCategorySettings).UseCustomColor;
            }
        }

        private void colorEditSymbol_EditValueChanged(object sender, EventArgs e)
        {
            // Looks up the style again on every edit, so the change goes to the style of the
            // currently selected symbology type rather than one captured earlier. The remaining
            // editor handlers follow the same pattern.
            var polyline = this._GetCurrentOptionSymbology(SymbologyProperty);
            if (polyline != null)
            {
                this.ControlChanged(() =>
                {
                    polyline.FillColor = colorEditSymbol.Color;
                }, "FillColor");
            }
        }

        private void numericLinethickness_ValueChanged(object sender, EventArgs e)
        {
            var polyline = this._GetCurrentOptionSymbology(SymbologyProperty);
            if (polyline != null)
            {
                this.ControlChanged(() =>
                {
                    // The decimal keeps two places. For example, 1.25 becomes 1.25f.
                    polyline.LineThickness = Convert.ToSingle(numericLinethickness.Value, CultureInfo.CurrentCulture);
                }, "LineThickness");
            }
        }

        private void cbLineStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            var polyline = this._GetCurrentOptionSymbology(SymbologyProperty);
            if (polyline != null)
            {
                this.ControlChanged(() =>
                {
                    polyline.LineStyle = (LineDashStyle)cbLineStyle.SelectedValue;
                }, "LineStyle");
            }
        }

        private void checkBoxDrawArrow_CheckedChanged(object sender, EventArgs e)
        {
            var polyline = this._GetCurrentOptionSymbology(SymbologyProperty);
            if (polyline != null)
            {
                this.ControlChanged(() =>
                {
                    polyline.DrawDirectionArrow = checkBoxDrawArrow.Checked;
                }, "DrawDirectionArrow");
            }
        }

        private void cbArrowPostion_SelectedIndexChanged(object sender, EventArgs e)
        {
            var polyline = this._GetCurrentOptionSymbology(SymbologyProperty);
            if (polyline != null)
            {
                this.ControlChanged(() =>
                {
                    // SelectedValue is the boxed enum stored as Key in PrepareSetData, so the
                    // unboxing cast recovers the PositionOfArrow member.
                    polyline.PositionOfArrow = (PositionOfArrow)cbArrowPostion.SelectedValue;
                }, "PositionOfArrow");
            }
        }

        /// <summary>
        /// Disabling relies on groupBoxPoint cascading to its children and leaves both lock lists
        /// untouched. Enabling turns the group on, then switches every listed control off again, so
        /// Color, Size or Predefined locks outlast a Show toggle.
        /// </summary>
        private void _EnableUI(bool bEnable)
        {
            this.groupBoxPoint.Enabled = bEnable;
            this.colorPicker.Enabled = bEnable;
            this.symbolSizeControl.Enabled = bEnable;
            // The ramp is editable only when the group is and no custom colour is ticked.
            this.colorPicker.Enabled = bEnable && !this.cbCustomGraduatedColor.Checked;
            //if the control is disable by Color or Size,then disable again
            if (bEnable)
            {
                foreach (var item in this._controlsChangeStatus)
                {
                    item.Enabled = false;
                }

                foreach (var item in this._disabledControls)
                {
                    item.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Scroll fires only for user moves. The text box is synced first, then the value is
        /// written.
        /// </summary>
        private void trackBar_Scroll(object sender, EventArgs e)
        {
            var polyline = this._GetCurrentOptionSymbology(SymbologyProperty);
            if (polyline != null)
            {
                textBoxTransparency.Text = trackBar.Value.ToString();
                ControlChanged(() =>
                {
                    polyline.Transparency = trackBar.Value;
                }, "Transparency");
            }
        }

        /// <summary>
        /// Accepts whole numbers from 0 to 100 inclusive. For example, "45" moves the slider to 45
        /// and writes 45. "150" or "abc" shows a message, selects the text and cancels validation,
        /// so focus stays in the box.
        /// </summary>
        private void textBoxTransparency_Validating(object sender, CancelEventArgs e)
        {
            int tran = 0;
            var result = int.TryParse(textBoxTransparency.Text, out tran);
            if (result)
            {
                if (tran >= 0 && tran <= 100)
                {
                    // Setting trackBar.Value in code does not raise Scroll, so the value is
                    // written only once, below.
                    trackBar.Value = tran;
                    var polyline = this._GetCurrentOptionSymbology(SymbologyProperty);
                    if (polyline != null)
                    {
                        ControlChanged(() =>
                        {
                            polyline.Transparency = tran;
                        }, "Transparency");
                    }
                }
                else
                {
                    MessageBox.Show("Input value must between 0 and 100.");
                    textBoxTransparency.Select(0, textBoxTransparency.Text.Length);
                    e.Cancel = true;
                }
            }
            else
            {
                MessageBox.Show("Input value is invalid.");
                textBoxTransparency.Select(0, textBoxTransparency.Text.Length);
                e.Cancel = true;
            }
        }

        private void colorPicker_SymbologyPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // No action is passed, only the property name the sub-control reported, so listeners
            // still learn which property changed.
            ControlChanged(null, e.PropertyName);
        }

        private void symbolSizeControl_SymbologyPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ControlChanged(null, e.PropertyName);
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Enable the basic symbol control based on Flags.To enable some elements in CUI.Basic Symbol control.
        /// </summary>
        /// <param name="flags">Flags of BasicSymbolControlFlags</param>
        /// <param name="bEnable">True:to enable those elements.False:to disable them.</param>
        public void EnableBasicSymbolControl(BasicSymbolControlFlags flags, bool bEnable)
        {
            // Clearing first means an enabling call also drops locks for flags it did not name.
            // Example: after locking FillColor, a call enabling LineStyle empties the list, and
            // the next _EnableUI(true) re-enables colorEditSymbol.
            _disabledControls.Clear();
            // Flags are tested bitwise, so one call can lock several editors. For example,
            // FillColor | LineThickness locks both colorEditSymbol and numericLinethickness.
            if ((flags & BasicSymbolControlFlags.LineThickness) > 0)
            {
                numericLinethickness.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(numericLinethickness);
                }
            }
            if ((flags & BasicSymbolControlFlags.FillColor) > 0)
            {
                colorEditSymbol.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(colorEditSymbol);
                }
            }
            if ((flags & BasicSymbolControlFlags.LineStyle) > 0)
            {
                cbLineStyle.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(cbLineStyle);
                }
            }
            if ((flags & BasicSymbolControlFlags.ArrowDirection) > 0)
            {
                checkBoxDrawArrow.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(checkBoxDrawArrow);
                }
            }
            if ((flags & BasicSymbolControlFlags.ArrowPosition) > 0)
            {
                cbArrowPostion.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(cbArrowPostion);
                }
            }
            // The Transparency flag locks both the slider and its text box, so neither input can
            // change the value.
            if ((flags & BasicSymbolControlFlags.Transparency) > 0)
            {
                trackBar.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(trackBar);
                }
                textBoxTransparency.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(textBoxTransparency);
                }
            }
            if ((flags & BasicSymbolControlFlags.SizeRange) > 0)
            {
                symbolSizeControl.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(symbolSizeControl);
                }
            }
            if ((flags & BasicSymbolControlFlags.ColorRange) > 0)
            {
                colorPicker.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(colorPicker);
                }
            }

            // Reapplies the overall enabled state from ShowSymbol. _EnableUI then re-disables
            // everything in the fresh lock list.
            if (SymbologyProperty is ISymbologyBasicOptionScope)
            {
                this._EnableUI((SymbologyProperty as ISymbologyBasicOptionScope).ShowSymbol);
            }
        }


        /// <summary>
        /// Updates the UI.
        /// </summary>
        public void UpdateUI()
        {
        }

        /// <summary>
        /// Enables the control passed with the parameter bEnable
        /// </summary>
        /// <param name="bEnable"></param>
        public void EnableControl(bool bEnable)
        {
            this._EnableUI(bEnable);
        }
        #endregion

        #region MultiDefineSymbology
        /// <summary>
        ///  Sets the enabled state of the basic symbol controls while the predefined symbology type is selected.
        /// </summary>
        /// <param name="symbologySymbol">The symbol for setting.</param>
        /// <param name="enable"></param>
        private void _EnableDefaultSymbology(ISymbologyUIControlData symbologySymbol, bool enable)
        {
            // The list is cleared before the null check, so a null argument also releases earlier
            // Predefined locks.
            _controlsChangeStatus.Clear();
            List<Control> list = null;
            if (symbologySymbol == null)
            {
                return;
            }
            // The cast assumes the data also implements ISymbologyBasicOptionScope.
            switch ((symbologySymbol as ISymbologyBasicOptionScope).SymbologyType)
            {
                case SymbologyOption.Predefined:
                    // The Predefined type locks every basic editor. GraduatedSize and GraduatedColor
                    // lock nothing, which leaves list null.
                    list = new List<Control> { numericLinethickness, colorEditSymbol, cbLineStyle, checkBoxDrawArrow, cbArrowPostion, trackBar, textBoxTransparency, symbolSizeControl, colorPicker };
                    break;
                case SymbologyOption.GraduatedSize:
                    break;
                case SymbologyOption.GraduatedColor:

                    break;
            }
            if (list != null)
            {
                foreach (var control in list)
                {
                    // Passing enable true switches the listed controls on and leaves the lock list
                    // empty.
                    control.Enabled = enable;
                    if (!enable)
                        _controlsChangeStatus.Add(control);
                }
            }
        }

        private void numericUpDownDefault_ValueChanged(object sender, EventArgs e)
        {
            // Writes the same LineThickness property as the main thickness editor, so both editors
            // feed one style value.
            var polyline = this._GetCurrentOptionSymbology(SymbologyProperty);
            if (polyline != null)
            {
                this.ControlChanged(() =>
                {
                    polyline.LineThickness = Convert.ToSingle(numericUpDownDefault.Value, CultureInfo.CurrentCulture);
                }, "LineThickness");
            }
        }

        private void colorEditDefault_EditValueChanged(object sender, EventArgs e)
        {
            // Writes the same FillColor property as colorEditSymbol.
            var polyline = this._GetCurrentOptionSymbology(SymbologyProperty);
            if (polyline != null)
            {
                this.ControlChanged(() =>
                {
                    polyline.FillColor = colorEditDefault.Color;
                }, "FillColor");
            }
        }

        #endregion

        private void cmbSymbolName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null after SetDataToUI clears the selection, so no BitmapName write
            // happens then.
            var comboBoxItem = cmbSymbolName.SelectedItem as LANNOLOR.MapSuite.UserControls.Symbology.ImageCombobox.ComboBoxItem;
            if (comboBoxItem != null)
            {
                var symbologyStyle = this._GetCurrentOptionSymbology(this.SymbologyProperty);
                if (symbologyStyle is ISymbologyImagePolylineFeatureStyle)
                {
                    var bitmapData = (symbologyStyle as ISymbologyImagePolylineFeatureStyle).Bitmap;
                    if (bitmapData != null)
                    {
                        this.ControlChanged(() =>
                        {
                            // Stores the item's key, the value SetDataToUI matches against to
                            // reselect the item.
                            bitmapData.BitmapName = comboBoxItem.Key;
                        }, "BitmapName");
                    }
                }
            }
        }

        private void cbCustomGraduatedColor_CheckedChanged(object sender, EventArgs e)
        {
            // Only category settings carry the custom-colour flag. For other data, ticking the box
            // changes neither the ramp editor nor the data.
            var customColorSupport = this.SymbologyProperty as ISymbologyCategorySettings;
            if (customColorSupport != null)
            {
                // The ramp editor is the inverse of the checkbox. A custom colour makes the
                // graduated ramp read-only, matching the rule in _EnableUI.
                this.colorPicker.Enabled = !this.cbCustomGraduatedColor.Checked;
                this.ControlChanged(() =>
                {
                    customColorSupport.UseCustomColor = this.cbCustomGraduatedColor.Checked;
                }, "UseCustomColor");
            }
        }
    }
}
