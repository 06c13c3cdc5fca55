/*
 * Lets the user pick a layer type from a drop-down and shows a matching settings panel beneath it.
 * The caller registers the offered types through SupportedLayerType after construction. The combo
 * box is filled from them in _Init, and the Load handler then selects the first entry, which
 * builds its panel through _UpdateUI. OK asks the current panel to validate and closes with
 * DialogResult.OK only on success, after which the caller reads CatogaryType and SymbologySetting.
 * Cancel closes through the button's own DialogResult.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;
using LANNOLOR.MapSuite.UserControls.Symbology.MockupData;
using LANNOLOR.MapSuite.UserControls.Symbology.Utility;

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    /// <summary>
    /// Dialog used to choose the type of a new layer and set its symbology
    /// </summary>
    public partial class AddLayerForm : Form
    {
        /// <summary>
        /// The settings panel for the selected type; it is replaced each time the selection changes
        /// and is null until a type is chosen.
        /// </summary>
        private SymbologyUIControlBase _control;
        /// <summary>
        /// Data source for the combo box, holding KeyValuePair items that pair each layer type with
        /// its description text.
        /// </summary>
        private ArrayList ds = new ArrayList();
        /// <summary>
        /// Types offered in the combo box, in the order they were registered; they must be added
        /// before the form loads to appear.
        /// </summary>
        private List<CustomerLayerCatogary> _supportedLayerType = new List<CustomerLayerCatogary>();

        /// <summary>
        /// Constructor
        /// </summary>
        public AddLayerForm()
        {
            InitializeComponent();
            // No types are registered yet at construction, so this call leaves the combo box
            // empty; it is filled again on Load.
            _Init();
        }

        /// <summary>
        /// Adds the layer types which can be chosen in this dialog
        /// </summary>
        /// <param name="catogaries"></param>
        public void SupportedLayerType(params CustomerLayerCatogary[] catogaries)
        {
            // Appends without checking for duplicates, so a type passed twice appears twice in the
            // list.
            for (int i = 0; i < catogaries.Length; i++)
            {
                _supportedLayerType.Add(catogaries[i]);
            }
        }

        private void _Init()
        {
            // The handler is detached while binding, because assigning DataSource and then
            // SelectedIndex = -1 would otherwise fire it and build a panel before the form sets
            // the initial selection.
            cmbFileType.SelectedIndexChanged -= new System.EventHandler(comboBox1_SelectedIndexChanged);

            foreach (CustomerLayerCatogary catogary in _supportedLayerType)
            {
                ds.Add(new KeyValuePair<CustomerLayerCatogary, string>(catogary, EnumHelper.GetDescription(catogary)));
            }
            // Binding the same list again does not refresh the combo box, so it is unbound first.
            cmbFileType.DataSource = null;
            // Items show their description text (Value), while SelectedValue yields the enum
            // (Key), which _UpdateUI and CatogaryType cast back.
            cmbFileType.DisplayMember = "Value";
            cmbFileType.ValueMember = "Key";
            cmbFileType.DataSource = ds;
            cmbFileType.SelectedIndex = -1;

            cmbFileType.SelectedIndexChanged += new System.EventHandler(comboBox1_SelectedIndexChanged);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string message;
            // With no type chosen there is no panel to validate, and the dialog stays open.
            if (_control == null)
                return;
            // Validation reports the reason in message when it fails; the dialog then stays open
            // and shows that reason.
            if (_control.Validation(out message))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show(message);
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            _UpdateUI();
        }

        private void _UpdateUI()
        {
            // SelectedValue is null while nothing is selected, for example at index -1, so no
            // panel is built.
            if (cmbFileType.SelectedValue == null)
                return;

            // Removes and releases the previous panel before the new one is created and added.
            panelContainer.Controls.Clear();
            if (_control != null)
                _control.Dispose();
            CustomerLayerCatogary catogary = (CustomerLayerCatogary)cmbFileType.SelectedValue;
            switch (catogary)
            {
                case CustomerLayerCatogary.FeatureFile:
                    _control = new FeatureLayerFilePropControl()
                    {
                        SymbologyProperty = new FeatureFileLayerSymbologyData(),
                        EnableFileNameBtn = true
                    };
                    break;
                case CustomerLayerCatogary.MzChartRaster:
                    _control = new MzChartRasterPropControl()
                    {
                        SymbologyProperty = new MzChartRasterSymbologyData() { ItemNo = 1 },
                        EnableFileNameBtn = true
                    };
                    break;
                case CustomerLayerCatogary.Image:
                    _control = new ImagePropControl()
                    {
                        SymbologyProperty = new ImageLayerSymbologyData(),
                        Dock = DockStyle.Fill,
                        EnableFileNameBtn = true
                    };
                    break;
                case CustomerLayerCatogary.ThinkGeoRaster:
                    _control = new LANNOLOR.MapSuite.UserControls.Symbology.Customized.RasterColorControl()
                    {
                        SymbologyProperty = new ThinkGeoRasterSymbologyData(),
                        Dock = DockStyle.Fill,
                        EnableFileNameBtn = true
                    };
                    break;
            }

            // The layout is reset to its base size on every change so the Image enlargement below
            // is never applied twice. For example, picking Image gives height 283 + 145 = 428,
            // panel 128 + 145 = 273 and buttons at y 214 + 145 = 359, and switching to another
            // type restores 283, 128 and 214.
            this.Height = 283;
            panelContainer.Height = 128;
            buttonOK.Location = new Point(377, 214);
            buttonCancel.Location = new Point(437, 214);

            if (catogary == CustomerLayerCatogary.Image)
            {
                this.Height += 145;
                panelContainer.Height += 145;
                buttonOK.Location = new Point(buttonOK.Location.X, buttonOK.Location.Y + 145);
                buttonCancel.Location = new Point(buttonCancel.Location.X, buttonCancel.Location.Y + 145);
            }

            if (_control != null)
            {
                panelContainer.Controls.Add(_control);
            }
        }

        /// <summary>
        /// Gets the symbology setting of the chosen layer
        /// </summary>
        public ISymbologyUIControlData SymbologySetting
        {
            get
            {
                // Returns the data object of the panel currently shown, so it reflects whatever
                // the user entered there; it is null before any type is chosen.
                if (_control != null)
                    return _control.SymbologyProperty;
                return null;
            }
        }

        /// <summary>
        /// Gets the chosen layer type
        /// </summary>
        public CustomerLayerCatogary CatogaryType
        {
            // Reads the enum from the Key of the selected combo item.
            get { return (CustomerLayerCatogary)cmbFileType.SelectedValue; }
        }

        private void AddLayerForm_Load(object sender, EventArgs e)
        {
            // Rebuilds the combo list from the types registered since construction; selecting
            // index 0 then fires the reattached handler and shows the first type's panel.
            _Init();
            // With no registered types the selection stays at -1 and no panel is shown.
            if (ds.Count > 0)
            {
                cmbFileType.SelectedIndex = 0;
            }
        }
    }
}
