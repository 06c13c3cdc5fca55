/*
 * Provides a WinForms editor for a point symbol's style, fill and outline colours, point size,
 * outline thickness and transparency, with a colour-ramp and size-range editor for graduated
 * modes. PrepareSetData rearranges the panels for the data's symbology mode and re-enables every
 * child control. SetDataToUI finds the point style to edit and copies its values into the editors.
 * That style is either the data itself or the data's per-mode entry in PointStyles. Each change
 * handler looks up that style again from SymbologyProperty and passes the assignment to
 * ControlChanged with the property name. Enabling is layered: after a general enable, controls
 * recorded by EnableBasicSymbolControl and by Predefined mode are switched off again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ThinkGeo.MapSuite.Core;
using LANNOLOR.MapSuite.UserControls.Symbology.Utility;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    public class PointSymbolPropControl : SymbologyUIControlBase, ISymbolUIControl
    {
        /// <summary>
        /// Designer component container; it stays null here, which is why Dispose checks it before
        /// disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxPoint;
        private System.Windows.Forms.NumericUpDown numericOutlineSize;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbPointStyle;
        private DevExpress.XtraEditors.ColorEdit colorEditOutline;
        private DevExpress.XtraEditors.ColorEdit colorEditFill;
        private System.Windows.Forms.NumericUpDown numericPointSize;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TrackBar trackBar;
        private System.Windows.Forms.TextBox textBoxTransparency;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panelColor;
        private System.Windows.Forms.Panel panelSize;
        private ColorPicker colorPicker;
        private SymbolSizeControl symbolSizeControl;
        private System.Windows.Forms.Panel panelDefaultColor;
        private DevExpress.XtraEditors.ColorEdit colorEditDefault;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panelDefaultSize;
        private System.Windows.Forms.NumericUpDown numericUpDownDefault;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox cbCustomGraduatedColor;

        /// <summary>
        /// Controls switched off by the most recent EnableBasicSymbolControl call. The list is
        /// cleared at the start of every call, so only that call's restrictions are remembered.
        /// </summary>
        private List<Control> _disabledControls = new List<Control>();
        /// <summary>
        /// Controls switched off by _EnableDefaultSymbology for the current mode (only Predefined
        /// fills it). _EnableUI disables these again whenever it enables the group.
        /// </summary>
        private List<Control> _controlsChangeStatus = new List<Control>();

        /// <summary>
        /// Builds the designer layout only; the point-style list is bound later in InitControl.
        /// </summary>
        public PointSymbolPropControl()
        {
            InitializeComponent();
        }

        protected override void InitControl()
        {
            // Binds the enum entries with Key as the value and Value as the display text.
            // SetDataToUI selects by Key, and cbPointStyle_SelectedIndexChanged casts
            // SelectedValue back to PointSymbolType.
            cbPointStyle.DataSource = EnumHelper.ToList(typeof(PointSymbolType));
            cbPointStyle.DisplayMember = "Value";
            cbPointStyle.ValueMember = "Key";
        }

        /// <summary>
        /// Arranges which panels are visible for the mode, then enables every sub-control. The
        /// range editors live on the user control, not in groupBoxPoint, but the group box is
        /// docked at (0,0), so panel locations can be copied across unchanged.
        /// </summary>
        private void _BuildUI(ISymbologyUIControlData uiData)
        {
            var basicOption = uiData as ISymbologyBasicOptionScope;
            if (basicOption != null)
            {
                // The custom colour box is hidden by default for every mode. Only GraduatedColor
                // shows it, and only when the data also carries category settings.
                cbCustomGraduatedColor.Visible=false;
                switch (basicOption.SymbologyType)
                {
                    case SymbologyOption.SingleSymbol:
                        symbolSizeControl.Visible = false;//Be default invisible
                        colorPicker.Visible = false;
                        panelColor.Visible = true;
                        panelSize.Visible = true;
                        panelDefaultColor.Visible = false;
                        panelDefaultSize.Visible = false;
                        break;
                    // The size-range editor takes the single point-size slot at (8,72) and
                    // replaces it, while the fill-colour panel stays visible.
                    case SymbologyOption.GraduatedSize:
                        symbolSizeControl.Visible = true;
                        symbolSizeControl.Location=panelSize.Location;
                        colorPicker.Visible = false;
                        panelColor.Visible = true;
                        panelSize.Visible = false;
                        panelDefaultColor.Visible = false;
                        panelDefaultSize.Visible = false;
                        // Moves the default-size panel into the default-colour slot at (620,42),
                        // although it stays hidden in this branch.
                        panelDefaultSize.Location = panelDefaultColor.Location;
                        break;
                    case SymbologyOption.GraduatedColor:
                        symbolSizeControl.Visible = false;
                        // The colour ramp takes the fill-colour slot at (8,43) in place of the
                        // single fill colour, while the point-size panel stays visible.
                        colorPicker.Location = panelColor.Location;
                        colorPicker.Visible = true;
                        panelColor.Visible = false;
                        panelSize.Visible = true;
                        panelDefaultColor.Visible = false;
                        panelDefaultSize.Visible = false;
                        cbCustomGraduatedColor.Visible = (uiData is ISymbologyCategorySettings);
                        break;
                    case SymbologyOption.Predefined:
                        panelColor.Visible = true;
                        panelSize.Visible = true;
                        colorPicker.Visible = false;
                        symbolSizeControl.Visible = false;
                        panelDefaultColor.Visible = false;
                        panelDefaultSize.Visible = false;
                        break;
                    // Any other mode keeps the visibility left by the previous call, apart from
                    // the checkbox hidden above.
                    default:
                        break;
                }
            }
            else
            {
                // Data without a basic option scope gets the single-symbol layout.
                symbolSizeControl.Visible = false;
                colorPicker.Visible = false;
                panelColor.Visible = true;
                panelSize.Visible = true;
                panelDefaultColor.Visible = false;
                panelDefaultSize.Visible = false;
            }

            // Turns every collected sub-control back on, including ones disabled earlier.
            // Restrictions come back only through SetDataToUI or a later enable call, so UpdateUI
            // alone leaves everything enabled.
            var controls = new List<Control>();
            GetAllSubControls(this, controls);
            foreach (var control in controls)
            {
                control.Enabled = true;
            }
        }

        protected override void PrepareSetData(ISymbologyUIControlData uiData)
        {
            _BuildUI(uiData);
        }

        /// <summary>
        /// Returns the data itself when it is a point style. Otherwise it returns the PointStyles
        /// entry for the current SymbologyType. The result is null when neither interface applies
        /// or the entry is missing, for example GraduatedColor mode with only a SingleSymbol entry.
        /// In that case SetDataToUI changes nothing and every handler writes nothing.
        /// </summary>
        private ISymbologyPointFeatureStyle _GetCurrentOptionSymbology(ISymbologyUIControlData uiData)
        {
            ISymbologyPointFeatureStyle currentSymbol = null;
            if (uiData is ISymbologyPointFeatureStyle)
            {
                currentSymbol = uiData as ISymbologyPointFeatureStyle;
            }
            else
            {
                var basicOption = uiData as ISymbologyBasicOptionScope;
                var defaultSettings = uiData as ISymbologyPointDefaultSetting;
                if (basicOption != null&&defaultSettings!=null&&defaultSettings.PointStyles.ContainsKey(basicOption.SymbologyType))
                {
                    currentSymbol = defaultSettings.PointStyles[basicOption.SymbologyType];
                }
            }
            return currentSymbol;
        }

        /// <summary>
        /// Nothing is loaded when no style resolves, so the editors keep their previous values.
        /// </summary>
        protected override void SetDataToUI(ISymbologyUIControlData uiData)
        {
            var controlData = _GetCurrentOptionSymbology(uiData);

            if (controlData != null)
            {
                cbPointStyle.SelectedValue = controlData.PointStyle;
                colorEditFill.Color = controlData.FillColor;
                colorEditOutline.Color = controlData.OutlineColor;
                // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum and
                // Maximum, which are left at the defaults 0 and 100 here. A PointSize of 150 would
                // therefore throw.
                numericPointSize.Value = Convert.ToDecimal(controlData.PointSize, CultureInfo.CurrentCulture);
                numericOutlineSize.Value = Convert.ToDecimal(controlData.OutlineThickness, CultureInfo.CurrentCulture);
                textBoxTransparency.Text = controlData.Transparency.ToString();
                // The track bar spans 0 to 100, so a stored transparency outside that range throws
                // here as well.
                trackBar.Value = controlData.Transparency;
                // The default editors show the same FillColor and PointSize as the main editors;
                // their handlers write to those same properties.
                colorEditDefault.Color = controlData.FillColor;
                numericUpDownDefault.Value = Convert.ToDecimal(controlData.PointSize, CultureInfo.CurrentCulture);

                var defaultSymbology = uiData as ISymbologyPointDefaultSetting;
                if (defaultSymbology != null)
                {
                    colorPicker.SymbologyProperty = defaultSymbology.GraduatedColorRamp;
                    symbolSizeControl.SymbologyProperty = defaultSymbology.GraduatedSizeRange;
                    // In Predefined mode this disables and records every editor; other modes leave
                    // them unchanged.
                    _EnableDefaultSymbology(defaultSymbology, false);
                    // Requires that data with default settings also implements
                    // ISymbologyBasicOptionScope, because the cast result is used without a null
                    // check.
                    EnableControl((defaultSymbology as ISymbologyBasicOptionScope).ShowSymbol);
                }

                var categoryOption = uiData as ISymbologyCategorySettings;
                if (categoryOption != null)
                {
                    // Setting Checked raises cbCustomGraduatedColor_CheckedChanged when the value
                    // differs, which also sets the colour ramp's enabled state.
                    cbCustomGraduatedColor.Checked = categoryOption.UseCustomColor;
                }
            }
        }

        private void colorEditFill_EditValueChanged(object sender, EventArgs e)
        {
            // The style is resolved again on every change, so edits go to whatever entry matches
            // the current data and mode. The assignment is passed to ControlChanged as a delegate
            // together with the property name.
            var point = this._GetCurrentOptionSymbology(this.SymbologyProperty);
            if (point != null)
            {
                ControlChanged(() =>
                {
                    point.FillColor = colorEditFill.Color;
                }, "FillColor");
            }
        }

        private void numericPointSize_ValueChanged(object sender, EventArgs e)
        {
            var point = this._GetCurrentOptionSymbology(this.SymbologyProperty);
            if (point != null)
            {
                ControlChanged(() =>
                {
                    // NumericUpDown holds a decimal, while the style stores a float.
                    point.PointSize = Convert.ToSingle(numericPointSize.Value, CultureInfo.CurrentCulture);
                }, "PointSize");
            }
        }

        private void cbPointStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            var point = this._GetCurrentOptionSymbology(this.SymbologyProperty);
            if (point != null)
            {
                ControlChanged(() =>
                {
                    // SelectedValue is the Key bound in InitControl, which is expected to be a
                    // PointSymbolType.
                    point.PointStyle = (PointSymbolType)cbPointStyle.SelectedValue;
                }, "PointStyle");
            }
        }

        private void colorEditOutline_EditValueChanged(object sender, EventArgs e)
        {
            var point = this._GetCurrentOptionSymbology(this.SymbologyProperty);
            if (point != null)
            {
                ControlChanged(() =>
                {
                    point.OutlineColor = colorEditOutline.Color;
                }, "OutlineColor");
            }
        }

        private void numericOutlineSize_ValueChanged(object sender, EventArgs e)
        {
            var point = this._GetCurrentOptionSymbology(this.SymbologyProperty);
            if (point != null)
            {
                ControlChanged(() =>
                {
                    point.OutlineThickness = Convert.ToSingle(numericOutlineSize.Value, CultureInfo.CurrentCulture);
                }, "OutlineThickness");
            }
        }

        /// <summary>
        /// Scroll is raised only by user interaction, so setting trackBar.Value in SetDataToUI or
        /// during validation does not come back through here.
        /// </summary>
        private void trackBar_Scroll(object sender, EventArgs e)
        {
            var point = this._GetCurrentOptionSymbology(this.SymbologyProperty);
            if (point != null)
            {
                // Keeps the text box showing the slider value, but only when a style exists to
                // receive it.
                textBoxTransparency.Text = trackBar.Value.ToString();
                ControlChanged(() =>
                {
                    point.Transparency = trackBar.Value;
                }, "Transparency");
            }
        }

        /// <summary>
        /// Accepts only integers from 0 to 100. For example, "50" sets the slider to 50 and writes
        /// the transparency. "150" parses but fails the range check, and "abc" fails parsing. Both
        /// show a message, select the text and set Cancel, which keeps focus in the box.
        /// </summary>
        private void textBoxTransparency_Validating(object sender, CancelEventArgs e)
        {
            int tran = 0;
            var isInt = int.TryParse(textBoxTransparency.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out tran);
            if (isInt)
            {
                if (tran >= 0 && tran <= 100)
                {
                    trackBar.Value = tran;
                    var point = this._GetCurrentOptionSymbology(this.SymbologyProperty);
                    if (point != null)
                    {
                        ControlChanged(() =>
                        {
                            point.Transparency = tran;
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

        /// <summary>
        /// Disabling groupBoxPoint also disables its children in WinForms. The two range editors
        /// sit outside the group, so they are set directly.
        /// </summary>
        private void _EnableUI(bool bEnable)
        {
            groupBoxPoint.Enabled = bEnable;
            colorPicker.Enabled = bEnable;
            symbolSizeControl.Enabled = bEnable;
            // Overrides the line above: the colour ramp stays off while a custom colour is chosen.
            colorPicker.Enabled = bEnable && !cbCustomGraduatedColor.Checked; 

            // After an enable, recorded restrictions are applied again. On a disable the lists are
            // left untouched.
            if (bEnable)
            {
                foreach (var control in _controlsChangeStatus)
                {
                    control.Enabled = false;
                }
                foreach (var control in _disabledControls)
                {
                    control.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Each case adds its own flags to the caller's flags and disables them. For example, Color
        /// with PointStyle disables the fill colour, outline colour and style editors. Both also
        /// hides the default panels.
        /// </summary>
        internal override void DisableControl(DisableControlElement control, BasicSymbolControlFlags disableFlags)
        {
            switch (control)
            {
                case DisableControlElement.Both:
                    panelDefaultColor.Visible =
                    panelDefaultSize.Visible = false;
                    EnableBasicSymbolControl(disableFlags, false);
                    break;
                case DisableControlElement.Color:
                    EnableBasicSymbolControl(BasicSymbolControlFlags.FillColor | BasicSymbolControlFlags.OutlineColor | disableFlags, false);
                    break;
                case DisableControlElement.Size:
                    EnableBasicSymbolControl(BasicSymbolControlFlags.PointSize | BasicSymbolControlFlags.OutlineThickness | disableFlags, false);
                    break;
            }
        }
        ///
        /// Enable some basic setting control to edit
        ///
        public void EnableBasicSymbolControl(BasicSymbolControlFlags flags, bool bEnable)
        {
            // Flags are tested bitwise, so several can be combined. With bEnable false, the
            // matching controls are disabled and recorded. With true, they are enabled and the
            // list stays empty, which lifts earlier restrictions. Finally, the ShowSymbol state is
            // applied through _EnableUI.
            _disabledControls.Clear();
            if ((flags & BasicSymbolControlFlags.FillColor) > 0)
            {
                colorEditFill.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(colorEditFill);
                }
            }
            if ((flags & BasicSymbolControlFlags.PointSize) > 0)
            {
                numericPointSize.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(numericPointSize);
                }
            }
            if ((flags & BasicSymbolControlFlags.OutlineColor) > 0)
            {
                colorEditOutline.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(colorEditOutline);
                }
            }
            if ((flags & BasicSymbolControlFlags.OutlineThickness) > 0)
            {
                numericOutlineSize.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(numericOutlineSize);
                }
            }
            if ((flags & BasicSymbolControlFlags.PointStyle) > 0)
            {
                cbPointStyle.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(cbPointStyle);
                }
            }
            if ((flags & BasicSymbolControlFlags.Transparency) > 0)
            {
                trackBar.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(trackBar);
                }
                // The Transparency flag covers both the slider and its text box.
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
            // Data without a basic option scope skips this, so only the direct Enabled settings
            // above take effect.
            if (SymbologyProperty is ISymbologyBasicOptionScope)
            {
                _EnableUI((SymbologyProperty as ISymbologyBasicOptionScope).ShowSymbol);
            }
        }

        /// <summary>
        /// Re-runs the layout for the current data, for example after its mode changes. It also
        /// re-enables every control.
        /// </summary>
        public void UpdateUI()
        {
            _BuildUI(SymbologyProperty);
        }

        public void EnableControl(bool bEnable)
        {
            _EnableUI(bEnable);
        }

        /// <summary>
        /// The range editors hold the ramp and range objects assigned in SetDataToUI, so only the
        /// property name is forwarded, with no setter.
        /// </summary>
        private void colorPicker_SymbologyPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ControlChanged(null, e.PropertyName);
        }

        private void symbolSizeControl_SymbologyPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ControlChanged(null, e.PropertyName);
        }

        /// <summary>
        /// The recorded list is cleared before the null check, so null data also removes earlier
        /// Predefined restrictions.
        /// </summary>
        private void _EnableDefaultSymbology(ISymbologyUIControlData symbologySymbol, bool enable)
        {
            _controlsChangeStatus.Clear();
            List<Control> controls = null;
            if (symbologySymbol == null)
            {
                return;
            }
            // Requires the data to implement ISymbologyBasicOptionScope; the cast is used without
            // a null check.
            var currentType = (symbologySymbol as ISymbologyBasicOptionScope).SymbologyType;
            // Join enabled status.
            switch (currentType)
            {
                case SymbologyOption.Predefined:
                    controls = new List<Control>
                    {
                        cbPointStyle,
                        colorEditFill,
                        numericPointSize,
                        colorEditOutline,
                        numericOutlineSize,
                        trackBar,
                        textBoxTransparency,
                        symbolSizeControl,
                        colorPicker
                    };
                    break;
                // Graduated modes produce no list, so their controls keep their current state and
                // nothing is recorded.
                case SymbologyOption.GraduatedColor:
                    break;
                case SymbologyOption.GraduatedSize:
                    break;
            }

            if (controls != null)
            {
                foreach (var control in controls)
                {
                    control.Enabled = enable;
                    if (!enable)
                    {
                        _controlsChangeStatus.Add(control);
                    }
                }
            }
        }

        /// <summary>
        /// Writes to the same PointSize as numericPointSize, so either editor changes the one
        /// stored value.
        /// </summary>
        private void numericUpDownDefault_ValueChanged(object sender, EventArgs e)
        {
            var point = this._GetCurrentOptionSymbology(this.SymbologyProperty);
            if (point != null)
            {
                ControlChanged(() =>
                {
                    point.PointSize = Convert.ToSingle(numericUpDownDefault.Value, CultureInfo.CurrentCulture);
                }, "PointSize");
            }
        }

        /// <summary>
        /// Writes to the same FillColor as colorEditFill.
        /// </summary>
        private void colorEditDefault_EditValueChanged(object sender, EventArgs e)
        {
            var point = this._GetCurrentOptionSymbology(this.SymbologyProperty);
            if (point != null)
            {
                ControlChanged(() =>
                {
                    point.FillColor = colorEditDefault.Color;
                }, "FillColor");
            }
        }

        /// <summary>
        /// Acts only when the data carries category settings. Checking the box disables the colour
        /// ramp and stores UseCustomColor, and unchecking reverses both.
        /// </summary>
        private void cbCustomGraduatedColor_CheckedChanged(object sender, EventArgs e)
        {
            var customColorSupport = SymbologyProperty as ISymbologyCategorySettings;
            if (customColorSupport != null)
            {
                colorPicker.Enabled = !cbCustomGraduatedColor.Checked;
                ControlChanged(() =>
                {
                    customColorSupport.UseCustomColor = cbCustomGraduatedColor.Checked;
                }, "UseCustomColor");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The range editors are added to the user control before groupBoxPoint, which puts them in
        /// front. They start hidden at y 108 and 110, below the 115-pixel height, until _BuildUI
        /// moves them. The track bar's 0 to 100 range matches the text box validation.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxPoint = new System.Windows.Forms.GroupBox();
            this.cbCustomGraduatedColor = new System.Windows.Forms.CheckBox();
            this.panelDefaultSize = new System.Windows.Forms.Panel();
            this.numericUpDownDefault = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.panelDefaultColor = new System.Windows.Forms.Panel();
            this.colorEditDefault = new DevExpress.XtraEditors.ColorEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.panelColor = new System.Windows.Forms.Panel();
            this.colorEditFill = new DevExpress.XtraEditors.ColorEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.panelSize = new System.Windows.Forms.Panel();
            this.numericPointSize = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.textBoxTransparency = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.numericOutlineSize = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.cbPointStyle = new System.Windows.Forms.ComboBox();
            this.colorEditOutline = new DevExpress.XtraEditors.ColorEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.symbolSizeControl = new SymbolSizeControl();
            this.colorPicker = new ColorPicker();
            this.groupBoxPoint.SuspendLayout();
            this.panelDefaultSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefault)).BeginInit();
            this.panelDefaultColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditDefault.Properties)).BeginInit();
            this.panelColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditFill.Properties)).BeginInit();
            this.panelSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPointSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOutlineSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditOutline.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxPoint
            // 
            this.groupBoxPoint.Controls.Add(this.cbCustomGraduatedColor);
            this.groupBoxPoint.Controls.Add(this.panelDefaultSize);
            this.groupBoxPoint.Controls.Add(this.panelDefaultColor);
            this.groupBoxPoint.Controls.Add(this.panelColor);
            this.groupBoxPoint.Controls.Add(this.panelSize);
            this.groupBoxPoint.Controls.Add(this.trackBar);
            this.groupBoxPoint.Controls.Add(this.textBoxTransparency);
            this.groupBoxPoint.Controls.Add(this.label7);
            this.groupBoxPoint.Controls.Add(this.label6);
            this.groupBoxPoint.Controls.Add(this.numericOutlineSize);
            this.groupBoxPoint.Controls.Add(this.label5);
            this.groupBoxPoint.Controls.Add(this.cbPointStyle);
            this.groupBoxPoint.Controls.Add(this.colorEditOutline);
            this.groupBoxPoint.Controls.Add(this.label4);
            this.groupBoxPoint.Controls.Add(this.label3);
            this.groupBoxPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPoint.Location = new System.Drawing.Point(0, 0);
            this.groupBoxPoint.Name = "groupBoxPoint";
            this.groupBoxPoint.Size = new System.Drawing.Size(903, 119);
            this.groupBoxPoint.TabIndex = 2;
            this.groupBoxPoint.TabStop = false;
            // 
            // cbCustomGraduatedColor
            // 
            this.cbCustomGraduatedColor.AutoSize = true;
            this.cbCustomGraduatedColor.Location = new System.Drawing.Point(620, 20);
            this.cbCustomGraduatedColor.Name = "cbCustomGraduatedColor";
            this.cbCustomGraduatedColor.Size = new System.Drawing.Size(108, 17);
            this.cbCustomGraduatedColor.TabIndex = 30;
            this.cbCustomGraduatedColor.Text = "Use custom color";
            this.cbCustomGraduatedColor.UseVisualStyleBackColor = true;
            this.cbCustomGraduatedColor.Visible = false;
            this.cbCustomGraduatedColor.CheckedChanged += new System.EventHandler(this.cbCustomGraduatedColor_CheckedChanged);
            // 
            // panelDefaultSize
            // 
            this.panelDefaultSize.Controls.Add(this.numericUpDownDefault);
            this.panelDefaultSize.Controls.Add(this.label9);
            this.panelDefaultSize.Location = new System.Drawing.Point(620, 70);
            this.panelDefaultSize.Margin = new System.Windows.Forms.Padding(2);
            this.panelDefaultSize.Name = "panelDefaultSize";
            this.panelDefaultSize.Size = new System.Drawing.Size(273, 27);
            this.panelDefaultSize.TabIndex = 29;
            // 
            // numericUpDownDefault
            // 
            this.numericUpDownDefault.DecimalPlaces = 2;
            this.numericUpDownDefault.Location = new System.Drawing.Point(92, 3);
            this.numericUpDownDefault.Name = "numericUpDownDefault";
            this.numericUpDownDefault.Size = new System.Drawing.Size(178, 20);
            this.numericUpDownDefault.TabIndex = 4;
            this.numericUpDownDefault.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDefault.ValueChanged += new System.EventHandler(this.numericUpDownDefault_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "Default size:";
            // 
            // panelDefaultColor
            // 
            this.panelDefaultColor.Controls.Add(this.colorEditDefault);
            this.panelDefaultColor.Controls.Add(this.label8);
            this.panelDefaultColor.Location = new System.Drawing.Point(620, 42);
            this.panelDefaultColor.Margin = new System.Windows.Forms.Padding(2);
            this.panelDefaultColor.Name = "panelDefaultColor";
            this.panelDefaultColor.Size = new System.Drawing.Size(273, 27);
            this.panelDefaultColor.TabIndex = 28;
            // 
            // colorEditDefault
            // 
            this.colorEditDefault.EditValue = System.Drawing.Color.Empty;
            this.colorEditDefault.Location = new System.Drawing.Point(92, 3);
            this.colorEditDefault.Name = "colorEditDefault";
            this.colorEditDefault.Size = new System.Drawing.Size(178, 20);
            this.colorEditDefault.TabIndex = 5;
            this.colorEditDefault.EditValueChanged += new System.EventHandler(this.colorEditDefault_EditValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Default color:";
            // 
            // panelColor
            // 
            this.panelColor.Controls.Add(this.colorEditFill);
            this.panelColor.Controls.Add(this.label1);
            this.panelColor.Location = new System.Drawing.Point(8, 43);
            this.panelColor.Margin = new System.Windows.Forms.Padding(2);
            this.panelColor.Name = "panelColor";
            this.panelColor.Size = new System.Drawing.Size(273, 27);
            this.panelColor.TabIndex = 3;
            // 
            // colorEditFill
            // 
            this.colorEditFill.EditValue = System.Drawing.Color.Empty;
            this.colorEditFill.Location = new System.Drawing.Point(92, 3);
            this.colorEditFill.Name = "colorEditFill";
            this.colorEditFill.Size = new System.Drawing.Size(178, 20);
            this.colorEditFill.TabIndex = 5;
            this.colorEditFill.EditValueChanged += new System.EventHandler(this.colorEditFill_EditValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Fill color:";
            // 
            // panelSize
            // 
            this.panelSize.Controls.Add(this.numericPointSize);
            this.panelSize.Controls.Add(this.label2);
            this.panelSize.Location = new System.Drawing.Point(8, 72);
            this.panelSize.Margin = new System.Windows.Forms.Padding(2);
            this.panelSize.Name = "panelSize";
            this.panelSize.Size = new System.Drawing.Size(273, 24);
            this.panelSize.TabIndex = 3;
            // 
            // numericPointSize
            // 
            this.numericPointSize.DecimalPlaces = 2;
            this.numericPointSize.Location = new System.Drawing.Point(92, 3);
            this.numericPointSize.Name = "numericPointSize";
            this.numericPointSize.Size = new System.Drawing.Size(178, 20);
            this.numericPointSize.TabIndex = 4;
            this.numericPointSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericPointSize.ValueChanged += new System.EventHandler(this.numericPointSize_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Point size:";
            // 
            // trackBar
            // 
            this.trackBar.AutoSize = false;
            this.trackBar.Location = new System.Drawing.Point(402, 76);
            this.trackBar.Margin = new System.Windows.Forms.Padding(2);
            this.trackBar.Maximum = 100;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(137, 20);
            this.trackBar.TabIndex = 24;
            this.trackBar.TickFrequency = 5;
            this.trackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar.Scroll += new System.EventHandler(this.trackBar_Scroll);
            // 
            // textBoxTransparency
            // 
            this.textBoxTransparency.Location = new System.Drawing.Point(541, 76);
            this.textBoxTransparency.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxTransparency.Name = "textBoxTransparency";
            this.textBoxTransparency.Size = new System.Drawing.Size(32, 20);
            this.textBoxTransparency.TabIndex = 25;
            this.textBoxTransparency.Text = "0";
            this.textBoxTransparency.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxTransparency_Validating);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(577, 78);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 13);
            this.label7.TabIndex = 26;
            this.label7.Text = "%";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(302, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Layer transparency:";
            // 
            // numericOutlineSize
            // 
            this.numericOutlineSize.DecimalPlaces = 2;
            this.numericOutlineSize.Location = new System.Drawing.Point(410, 46);
            this.numericOutlineSize.Name = "numericOutlineSize";
            this.numericOutlineSize.Size = new System.Drawing.Size(178, 20);
            this.numericOutlineSize.TabIndex = 9;
            this.numericOutlineSize.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericOutlineSize.ValueChanged += new System.EventHandler(this.numericOutlineSize_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(302, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Outline thickness:";
            // 
            // cbPointStyle
            // 
            this.cbPointStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPointStyle.FormattingEnabled = true;
            this.cbPointStyle.Location = new System.Drawing.Point(100, 15);
            this.cbPointStyle.Name = "cbPointStyle";
            this.cbPointStyle.Size = new System.Drawing.Size(178, 21);
            this.cbPointStyle.TabIndex = 7;
            this.cbPointStyle.SelectedIndexChanged += new System.EventHandler(this.cbPointStyle_SelectedIndexChanged);
            // 
            // colorEditOutline
            // 
            this.colorEditOutline.EditValue = System.Drawing.Color.Empty;
            this.colorEditOutline.Location = new System.Drawing.Point(410, 19);
            this.colorEditOutline.Name = "colorEditOutline";
            this.colorEditOutline.Size = new System.Drawing.Size(178, 20);
            this.colorEditOutline.TabIndex = 6;
            this.colorEditOutline.EditValueChanged += new System.EventHandler(this.colorEditOutline_EditValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(302, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Outline color:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Point style:";
            // 
            // symbolSizeControl
            // 
            this.symbolSizeControl.BindingMode = true;
            this.symbolSizeControl.Location = new System.Drawing.Point(301, 108);
            this.symbolSizeControl.Margin = new System.Windows.Forms.Padding(10);
            this.symbolSizeControl.Name = "symbolSizeControl";
            this.symbolSizeControl.Size = new System.Drawing.Size(283, 27);
            this.symbolSizeControl.TabIndex = 27;
            this.symbolSizeControl.Visible = false;
            this.symbolSizeControl.SymbologyPropertyChanged += new System.EventHandler<System.ComponentModel.PropertyChangedEventArgs>(this.symbolSizeControl_SymbologyPropertyChanged);
            // 
            // colorPicker
            // 
            this.colorPicker.BindingMode = true;
            this.colorPicker.Location = new System.Drawing.Point(5, 110);
            this.colorPicker.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.colorPicker.Name = "colorPicker";
            this.colorPicker.Size = new System.Drawing.Size(273, 22);
            this.colorPicker.TabIndex = 3;
            this.colorPicker.Visible = false;
            this.colorPicker.SymbologyPropertyChanged += new System.EventHandler<System.ComponentModel.PropertyChangedEventArgs>(this.colorPicker_SymbologyPropertyChanged);
            // 
            // PointSymbolPropControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.symbolSizeControl);
            this.Controls.Add(this.colorPicker);
            this.Controls.Add(this.groupBoxPoint);
            this.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.Name = "PointSymbolPropControl";
            this.Size = new System.Drawing.Size(903, 115);
            this.groupBoxPoint.ResumeLayout(false);
            this.groupBoxPoint.PerformLayout();
            this.panelDefaultSize.ResumeLayout(false);
            this.panelDefaultSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefault)).EndInit();
            this.panelDefaultColor.ResumeLayout(false);
            this.panelDefaultColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditDefault.Properties)).EndInit();
            this.panelColor.ResumeLayout(false);
            this.panelColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditFill.Properties)).EndInit();
            this.panelSize.ResumeLayout(false);
            this.panelSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPointSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOutlineSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditOutline.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
