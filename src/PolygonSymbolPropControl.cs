/*
 * Edits one polygon style: fill colour, outline colour and dash style, line thickness,
 * transparency and, in graduated mode, a colour ramp. PrepareSetData picks which colour editor is
 * visible for the symbology mode and re-enables every child control. SetDataToUI copies the style
 * into the editors. Each editor's change handler looks up the style again from SymbologyProperty
 * and writes its value through ControlChanged under a property name. Two lists record which
 * controls are locked by flags and which by Predefined mode, and _EnableUI disables them again
 * after each enable pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using LANNOLOR.MapSuite.UserControls.Symbology.Utility;
using ThinkGeo.MapSuite.Core;
using System.Globalization;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Linq;

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    public partial class PolygonSymbolPropControl : SymbologyUIControlBase, ISymbolUIControl
    {
        /// <summary>
        /// Controls locked by the latest EnableBasicSymbolControl call. _EnableUI turns them off
        /// again whenever the UI is enabled, so the lock survives _BuildUI switching every control
        /// on.
        /// </summary>
        private List<Control> _disabledControls = new List<Control>();
        /// <summary>
        /// Controls locked by _EnableDefaultSymbology in Predefined mode. They are re-disabled by
        /// _EnableUI in the same way as _disabledControls.
        /// </summary>
        private List<Control> _controlsChangeStatus = new List<Control>();
        /// <summary>
        /// Last accepted transparency, from 0 to 100. It is restored into the text box when an
        /// out-of-range number is typed, and it is updated by SetDataToUI, by valid typed input and
        /// by the track bar.
        /// </summary>
        private int _transparencyOld;

        #region Public Methods
        public PolygonSymbolPropControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Fills the outline style list from LineDashStyle without NoLine. The position found by
        /// Enum.GetValues is used to remove the entry from EnumHelper's list, so both must list the
        /// values in the same order. The cast in cbOutlineStyle_SelectedIndexChanged needs each
        /// item's Key to be a LineDashStyle.
        /// </summary>
        protected override void InitControl()
        {
            {
                var dataSource = EnumHelper.ToList(typeof(LineDashStyle));
                var enums = Enum.GetValues(typeof(LineDashStyle));
                var index = Array.IndexOf(enums, LineDashStyle.NoLine);
                dataSource.RemoveAt(index);
                cbOutlineStyle.DataSource = dataSource;
                cbOutlineStyle.DisplayMember = "Value";
                cbOutlineStyle.ValueMember = "Key";

            }
        }

        /// <summary>
        /// Size also locks the LineControls group, and Color also locks the FillControls group.
        /// Both locks the caller's flags alone and hides the default-colour panel. Any other value
        /// changes nothing.
        /// </summary>
        internal override void DisableControl(DisableControlElement control, BasicSymbolControlFlags disableFlags)
        {
            switch (control)
            {
                case DisableControlElement.Both:
                    panelDefaultColor.Visible = false;
                    EnableBasicSymbolControl(disableFlags, false);
                    break;
                case DisableControlElement.Size:
                    EnableBasicSymbolControl(BasicSymbolControlFlags.LineControls | disableFlags, false);
                    break;
                case DisableControlElement.Color:
                    EnableBasicSymbolControl(BasicSymbolControlFlags.FillControls | disableFlags, false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// GraduatedColor moves colorPicker onto panelColor's spot and shows it in place of the
        /// fill colour panel. UniqueValue leaves those two as they were. Data without a basic
        /// option scope always gets the plain fill colour panel.
        /// </summary>
        void _BuildUI(ISymbologyUIControlData uiData)
        {
            var basicOptions = uiData as ISymbologyBasicOptionScope;
            if (basicOptions != null)
            {
                // Hidden for every mode except GraduatedColor, which shows it only if the data
                // also has category settings.
                cbCustomGraduatedColor.Visible = false;
                switch (basicOptions.SymbologyType)
                {
                    case SymbologyOption.SingleSymbol:
                        colorPicker.Visible = false;
                        panelColor.Visible = true;
                        panelDefaultColor.Visible = false;
                        break;
                    case SymbologyOption.UniqueValue:
                        panelDefaultColor.Visible = false;
                        break;
                    case SymbologyOption.GraduatedColor:
                        colorPicker.Location = panelColor.Location;
                        colorPicker.Visible = true;
                        panelColor.Visible = false;
                        panelDefaultColor.Visible = false;
                        cbCustomGraduatedColor.Visible = uiData is ISymbologyCategorySettings;
                        break;
                    case SymbologyOption.Predefined:
                        panelColor.Visible = true;
                        colorPicker.Visible = false;
                        panelDefaultColor.Visible = false;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                colorPicker.Visible = false;
                panelColor.Visible = true;
                panelDefaultColor.Visible = false;
            }
            // Every collected control is switched on here. The locks recorded in the two lists are
            // applied again later, through _EnableUI.
            List<Control> allSubControls = new List<Control>();
            GetAllSubControls(this, allSubControls);
            foreach (var v in allSubControls)
            {
                v.Enabled = true;
            }

        }

        protected override void PrepareSetData(ISymbologyUIControlData uiData)
        {
            _BuildUI(uiData);
        }

        /// <summary>
        /// If the data is itself a polygon style, it is returned. Otherwise the style for the
        /// current SymbologyType is looked up in PolygonStyles. The result is null when neither
        /// interface fits or that mode has no entry; for example, GraduatedColor mode with only a
        /// SingleSymbol entry gives null.
        /// </summary>
        ISymbologyPolygonFeatureStyle _GetCurrentOptionSymbology(ISymbologyUIControlData uiData)
        {
            ISymbologyPolygonFeatureStyle currentStyle = null;

            if (uiData is ISymbologyPolygonFeatureStyle)
            {
                currentStyle = uiData as ISymbologyPolygonFeatureStyle;
            }
            else
            {
                var basicOptions = uiData as ISymbologyBasicOptionScope;
                var polygonStyles = uiData as ISymbologyPolygonDefaultSetting;


                if (basicOptions != null && polygonStyles != null)
                {
                    if (polygonStyles.PolygonStyles.ContainsKey(basicOptions.SymbologyType))
                    {
                        currentStyle = polygonStyles.PolygonStyles[basicOptions.SymbologyType];
                    }
                }
            }
            return currentStyle;
        }

        protected override void SetDataToUI(ISymbologyUIControlData uiData)
        {
            ISymbologyPolygonFeatureStyle currentStyle = _GetCurrentOptionSymbology(uiData);
            if (currentStyle == null)
            {
                throw new Exception("UI data error.");
            }

            if (currentStyle != null)
            {
                colorEditFill.Color = currentStyle.FillColor;
                colorEditOutline.Color = currentStyle.OutlineColor;
                textBoxTransparency.Text = currentStyle.Transparency.ToString();
                // The track bar runs from 0 to 100, so a transparency outside that range makes
                // this setter throw ArgumentOutOfRangeException.
                trackBar.Value = currentStyle.Transparency;
                // NumericUpDown throws if the value is below its Minimum of 1 or above its default
                // Maximum of 100.
                numericLinethickness.Value = Convert.ToDecimal(currentStyle.LineThickness, CultureInfo.CurrentCulture);
                cbOutlineStyle.SelectedValue = currentStyle.OutlineStyle;
                _transparencyOld = currentStyle.Transparency;
                // The default colour editor shows the same FillColor, since both editors write
                // that one property.
                colorEditDefault.Color = currentStyle.FillColor;

                var defaultSetting = uiData as ISymbologyPolygonDefaultSetting;
                if (defaultSetting != null)
                {
                    colorPicker.SymbologyProperty = defaultSetting.GraduatedColorRamp;
                    // Locks the Predefined-mode controls before EnableControl runs, so _EnableUI
                    // finds them in the list. The cast on the next line requires default-setting
                    // data to also be an ISymbologyBasicOptionScope.
                    _EnableDefaultSymbology(defaultSetting, false);
                    EnableControl((defaultSetting as ISymbologyBasicOptionScope).ShowSymbol);
                }

                if (uiData is ISymbologyCategorySettings)
                {
                    // If this changes Checked, cbCustomGraduatedColor_CheckedChanged runs. It
                    // writes UseCustomColor back and sets colorPicker's Enabled state.
                    cbCustomGraduatedColor.Checked = (uiData as ISymbologyCategorySettings).UseCustomColor;
                }
            }
        }
        #endregion


        #region Control Events

        /// <summary>
        /// Every editor handler resolves the style at event time, so the value goes into the style
        /// of whatever mode is current. If no style resolves, nothing is written.
        /// </summary>
        private void colorEditFill_EditValueChanged(object sender, EventArgs e)
        {
            var currentStyle = _GetCurrentOptionSymbology(SymbologyProperty);
            if (currentStyle != null)
            {
                ControlChanged(() =>
                {
                    currentStyle.FillColor = colorEditFill.Color;
                }, "FillColor");
            }
        }

        private void colorEditOutline_EditValueChanged(object sender, EventArgs e)
        {
            var currentStyle = _GetCurrentOptionSymbology(SymbologyProperty);
            if (currentStyle != null)
            {
                ControlChanged(() =>
                {
                    currentStyle.OutlineColor = colorEditOutline.Color;
                }, "OutlineColor");
            }
        }

        /// <summary>
        /// The decimal is narrowed to float, so 1.25m becomes 1.25f.
        /// </summary>
        private void numericLinethickness_ValueChanged(object sender, EventArgs e)
        {
            var currentStyle = _GetCurrentOptionSymbology(SymbologyProperty);
            if (currentStyle != null)
            {
                ControlChanged(() =>
                {
                    currentStyle.LineThickness = Convert.ToSingle(numericLinethickness.Value, CultureInfo.CurrentCulture);
                }, "LineThickness");
            }
        }

        private void cbOutlineStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            var currentStyle = _GetCurrentOptionSymbology(SymbologyProperty);
            if (currentStyle != null)
            {
                ControlChanged(() =>
                {
                    currentStyle.OutlineStyle = (LineDashStyle)cbOutlineStyle.SelectedValue;
                }, "OutlineStyle");
            }
        }

        /// <summary>
        /// Typed transparency is only applied once the text box is validated. For example, with 40
        /// accepted before, typing "150" shows a message and puts "40" back. A non-integer such as
        /// "abc" shows a message but leaves the text as typed.
        /// </summary>
        private void tbTransparency_Validated(object sender, EventArgs e)
        {
            int transparency = 0;
            if (int.TryParse(textBoxTransparency.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out transparency))
            {

                if (transparency > 100 || transparency < 0)
                {
                    MessageBox.Show("Transparency should be 0-100.");
                    textBoxTransparency.Text = _transparencyOld.ToString();
                    return;
                }
                // The accepted value is stored and the track bar is synced before the style is
                // written, so both controls agree.
                _transparencyOld = transparency;
                trackBar.Value = transparency;

                var currentStyle = _GetCurrentOptionSymbology(SymbologyProperty);
                if (currentStyle != null)
                {
                    ControlChanged(() =>
                    {
                        currentStyle.Transparency = transparency;
                    }, "Transparency");
                }
            }
            else
            {
                MessageBox.Show("Please input integer value.");
            }
        }

        /// <summary>
        /// Setting Text from code does not raise Validated, so the text box handler does not write
        /// the same value a second time.
        /// </summary>
        private void trackBar_Scroll(object sender, EventArgs e)
        {
            textBoxTransparency.Text = trackBar.Value.ToString();
            _transparencyOld = trackBar.Value;
            var currentStyle = _GetCurrentOptionSymbology(SymbologyProperty);
            if (currentStyle != null)
            {
                ControlChanged(() =>
                {
                    currentStyle.Transparency = trackBar.Value;
                }, "Transparency");
            }
        }

        private void colorPicker_SymbologyPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.ControlChanged(null, e.PropertyName);
        }

        /// <summary>
        /// colorPicker stays off while custom graduated colours are on. On enable, both lock lists
        /// are applied again. On disable, the group box already covers every child except
        /// colorPicker.
        /// </summary>
        private void _EnableUI(bool bEnable)
        {
            groupBoxPoint.Enabled = bEnable;
            colorPicker.Enabled = bEnable;
            colorPicker.Enabled = bEnable && !cbCustomGraduatedColor.Checked;

            if (bEnable)
            {
                foreach (var v in _controlsChangeStatus)
                {
                    v.Enabled = false;
                }
                foreach (var v in _disabledControls)
                {
                    v.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The list is cleared first, so only this call's locks persist. Calling with bEnable true
        /// unlocks the flagged controls and records nothing. For example, LineThickness with
        /// FillColor and bEnable false records numericLinethickness and colorEditFill.
        /// colorEditDefault is not covered by any flag.
        /// </summary>
        public void EnableBasicSymbolControl(BasicSymbolControlFlags flags, bool bEnable)
        {
            _disabledControls.Clear();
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
                colorEditFill.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(colorEditFill);
                }
            }

            if ((flags & BasicSymbolControlFlags.Transparency) > 0)
            {
                textBoxTransparency.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(textBoxTransparency);
                }
            }

            if ((flags & BasicSymbolControlFlags.OutlineStyle) > 0)
            {
                cbOutlineStyle.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(cbOutlineStyle);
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

            // The Transparency flag also covers the track bar. The text box, locked above as well,
            // is therefore listed twice, which only repeats the same Enabled = false.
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

            if ((flags & BasicSymbolControlFlags.ColorRange) > 0)
            {
                colorPicker.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(colorPicker);
                }
            }

            // Applies ShowSymbol at once, so the new locks take effect on top of the current
            // visibility state.
            if (SymbologyProperty is ISymbologyBasicOptionScope)
            {
                _EnableUI((SymbologyProperty as ISymbologyBasicOptionScope).ShowSymbol);
            }
        }

        public void UpdateUI()
        {
        }

        public void EnableControl(bool bEnable)
        {
            _EnableUI(bEnable);
        }

        /// <summary>
        /// Only the Predefined mode switches controls on or off here. For other modes the record is
        /// just cleared.
        /// </summary>
        void _EnableDefaultSymbology(ISymbologyUIControlData symbologySymbol, bool enable)
        {
            List<Control> controls = null;
            if (symbologySymbol == null)
            {
                return;
            }
            // Clearing the list first means leaving Predefined mode drops its locks the next time
            // _EnableUI enables the UI.
            _controlsChangeStatus.Clear();

            // The data must be an ISymbologyBasicOptionScope, or reading SymbologyType throws.
            var symbologyType = (symbologySymbol as ISymbologyBasicOptionScope).SymbologyType;

            switch (symbologyType)
            {
                case SymbologyOption.Predefined:
                    // The seven editors locked in Predefined mode. colorEditDefault and the
                    // custom-colour check box are not among them.
                    controls = new List<Control>() { 
                        numericLinethickness,cbOutlineStyle,colorEditFill,colorEditOutline,trackBar,
                        textBoxTransparency,colorPicker };
                    break;
                case SymbologyOption.UniqueValue:
                    break;
                case SymbologyOption.GraduatedColor:
                    break;
                default:
                    break;
            }

            if (controls != null)
            {
                foreach (var c in controls)
                {
                    c.Enabled = enable;
                    if (!enable)
                    {
                        _controlsChangeStatus.Add(c);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Writes the same FillColor as colorEditFill, so the two editors share one target.
        /// </summary>
        private void colorEditDefault_EditValueChanged(object sender, EventArgs e)
        {

            var currentStyle = _GetCurrentOptionSymbology(SymbologyProperty);
            if (currentStyle != null)
            {
                ControlChanged(() =>
                {
                    currentStyle.FillColor = colorEditDefault.Color;
                }, "FillColor");
            }
        }

        /// <summary>
        /// Does nothing unless the data has category settings. While custom colours are in use, the
        /// ramp picker is disabled.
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
    }
}
