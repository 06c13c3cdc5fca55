/*
 * Hosts a modal editor for one feature style. A combo picks Normal or CustomSymbol, and the
 * matching property control is rebuilt inside panel1 each time the choice changes. The constructor
 * compacts the layout when the style has no type choice to make, then builds the first editor.
 * Later combo changes write the new style straight into the edited object and reload the editor
 * from it. OK writes the combo value into point styles, asks the editor to apply its UI changes
 * and closes the dialog, after which EditSymbol returns what the editor holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.MapSuite.UserControls.Symbology.Utility;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    internal class FormChangeSymbol : Form
    {
        /// <summary>
        /// Editor shown in panel1, recreated by _UpdateUI; it is null when no editor matches the
        /// style and feature type, so every caller checks it.
        /// </summary>
        private SymbologyUIControlBase _baseUiControl;
        /// <summary>
        /// Style object passed in by the caller; combo changes and the editor both write to this
        /// same instance.
        /// </summary>
        private ISymbologyFeatureStyle _symbolData;
        /// <summary>
        /// Style read from the edited object; it keeps its default value for features other than
        /// points and image polylines.
        /// </summary>
        private SymbolStyle _symbolStyle;
        /// <summary>
        /// Passed along with every DisableControl call made on the editor.
        /// </summary>
        private BasicSymbolControlFlags _disableControlFlags;

        private int _formWidth;

        private IContainer components;
        private Button buttonCancel;
        private Button buttonOK;
        private Panel panel1;
        private Panel panel2;
        private ComboBox cmbSymbolType;
        private Label label1;

        /// <summary>
        /// _symbolData must be assigned before _Initialize runs, because _UpdateUI picks the editor
        /// type from it.
        /// </summary>
        internal FormChangeSymbol(ISymbologyFeatureStyle symbolEdited, BasicSymbolControlFlags disableControlFlags)
        {
            InitializeComponent();
            _symbolData = symbolEdited;
            _disableControlFlags = disableControlFlags;
            _ReorderUIControl(symbolEdited);
            _Initialize(symbolEdited);
        }

        /// <summary>
        /// Only points and image polylines offer a symbol-type choice. For any other style the
        /// selector panel is hidden, panel1 moves into its spot at (2, 4), and the form height
        /// shrinks by 57 pixels; the bottom-anchored buttons move up with it.
        /// </summary>
        private void _ReorderUIControl(ISymbologyFeatureStyle symbolEdited)
        {
            if (!((symbolEdited is ISymbologyPointFeatureStyle) || (symbolEdited is ISymbologyImagePolylineFeatureStyle)))
            {
                panel2.Visible = false;
                panel1.Location = panel2.Location;
                this.Size = new Size(this.Size.Width,this.Size.Height-57);
            }

        }

        /// <summary>
        /// Does nothing until an editor exists.
        /// </summary>
        internal void DisableControl(DisableControlElement control)
        {
            if (_baseUiControl != null)
            {
                _baseUiControl.DisableControl(control, _disableControlFlags);
            }
        }

        private void _Initialize(ISymbologyFeatureStyle basicSymbol)
        {
            // The handler is detached while the combo is filled and set, so binding and selection
            // neither rebuild the editor nor write the style back; it is reattached at the end.
            cmbSymbolType.SelectedIndexChanged -= new EventHandler(cmbSymbolType_SelectedIndexChanged);
            if ((basicSymbol is ISymbologyPointFeatureStyle)|| (basicSymbol is ISymbologyImagePolylineFeatureStyle))
            {
               
                cmbSymbolType.DataSource = EnumHelper.ToList(typeof(SymbolStyle));
                cmbSymbolType.DisplayMember = "Value";
                // With Key as the value member, assigning SelectedValue below selects the item
                // whose Key equals _symbolStyle.
                cmbSymbolType.ValueMember = "Key";
                if (basicSymbol is ISymbologyPointFeatureStyle)
                {
                    _symbolStyle = (basicSymbol as
                        ISymbologyPointFeatureStyle).SymbolStyle;
                }
                if (basicSymbol is ISymbologyImagePolylineFeatureStyle )
                {
                    _symbolStyle = (basicSymbol as
                        ISymbologyImagePolylineFeatureStyle).SymbolStyle;
                }
                cmbSymbolType.SelectedValue = _symbolStyle;
            }
            _UpdateUI(_symbolStyle); 
            if (_baseUiControl != null)
            {
                // The new editor is reset first, then loaded with the edited style, then its Size
                // element is disabled per the flags; the combo handler repeats this same order.
                _baseUiControl.BindingMode = false;
                _baseUiControl.InitialControl();
                _baseUiControl.SymbologyProperty = basicSymbol;
                if (_baseUiControl != null)
                {
                    _baseUiControl.DisableControl(DisableControlElement.Size, _disableControlFlags);
                }
            }
            cmbSymbolType.SelectedIndexChanged += new EventHandler(cmbSymbolType_SelectedIndexChanged);
        }

        /// <summary>
        /// Releases the current editor and builds a new one from the style and the feature type,
        /// checking for a point first. Normal sets the width to 700. CustomSymbol gives points a
        /// bitmap editor at 700 and image polylines a polyline editor at 930. Any other combination
        /// leaves panel1 empty and _baseUiControl null.
        /// </summary>
        private void _UpdateUI(SymbolStyle symbolStyle)
        {
            panel1.Controls.Clear();
            if (_baseUiControl != null)
                _baseUiControl.Dispose();
            _baseUiControl = null;
            switch (symbolStyle)
            {
                case SymbolStyle.Normal:
                    if (_symbolData is ISymbologyPointFeatureStyle)
                    {
                        PointSymbolPropControl temp = new PointSymbolPropControl();
                        temp.Dock = DockStyle.Fill;
                        panel1.Controls.Add(temp);
                        _baseUiControl = temp;
                    }
                    else if (_symbolData is ISymbologyPolylineFeatureStyle)
                    {
                        PolylineSymbolPropControl temp = new PolylineSymbolPropControl();
                        temp.Dock = DockStyle.Fill;
                        panel1.Controls.Add(temp);
                        _baseUiControl = temp;
                    }
                    else if (_symbolData is ISymbologyPolygonFeatureStyle)
                    {
                        PolygonSymbolPropControl temp = new PolygonSymbolPropControl();
                        temp.Dock = DockStyle.Fill;
                        panel1.Controls.Add(temp);
                        _baseUiControl = temp;

                    }
                    this.Width = 700;
                    break;
                case SymbolStyle.CustomSymbol:
                    if (_symbolData is ISymbologyPointFeatureStyle)
                    {
                        BitmapSymbolPropControl temp = new BitmapSymbolPropControl(){Dock=DockStyle.Fill};
                        panel1.Controls.Add(temp);
                        _baseUiControl = temp;
                        this.Width = 700;
                    }
                    else if (_symbolData is ISymbologyImagePolylineFeatureStyle)
                    {
                        PolylineSymbolPropControl temp = new PolylineSymbolPropControl();
                        this.Width = 930;
                       
                        temp.Dock = DockStyle.Fill;
                        panel1.Controls.Add(temp);
                        _baseUiControl = temp;
                    }
                    
                    break;
                default:
                    break;
            }
           
        }

        /// <summary>
        /// Null when no editor is shown or when its SymbologyProperty is not an
        /// ISymbologyFeatureStyle.
        /// </summary>
        public ISymbologyFeatureStyle EditSymbol
        {
            get
            {
                if (_baseUiControl == null)
                {
                    return null;
                }
                return _baseUiControl.SymbologyProperty as ISymbologyFeatureStyle;
            }
        }

        /// <summary>
        /// ApplyUIChange runs before DialogResult is set, and setting DialogResult closes the modal
        /// dialog.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (_symbolData is ISymbologyPointFeatureStyle)
            {
                _symbolStyle = (SymbolStyle)cmbSymbolType.SelectedValue;
               (_symbolData as ISymbologyPointFeatureStyle).SymbolStyle = _symbolStyle;
            }
            if (_baseUiControl != null)
            {
                _baseUiControl.ApplyUIChange();
            }
            DialogResult = DialogResult.OK;
        }

        private void cmbSymbolType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue holds the Key of the chosen item, which is cast to SymbolStyle.
            SymbolStyle symbolStyle = (SymbolStyle)cmbSymbolType.SelectedValue;
            _UpdateUI(symbolStyle);
            // The new style is written into the edited object right away, so the rebuilt editor
            // below is loaded with it.
            if (_symbolData != null)
            {
                if (_symbolData is ISymbologyPointFeatureStyle)
                {
                    (_symbolData as ISymbologyPointFeatureStyle).SymbolStyle = symbolStyle;
                }
                if (_symbolData is ISymbologyImagePolylineFeatureStyle)
                {
                    (_symbolData as ISymbologyImagePolylineFeatureStyle).SymbolStyle = symbolStyle;
                }
            }

            if (_baseUiControl != null)
            {
                _baseUiControl.InitialControl();
                _baseUiControl.SymbologyProperty = _symbolData;
                if (_baseUiControl != null)
                {
                    _baseUiControl.DisableControl(DisableControlElement.Size, _disableControlFlags);
                }
            }
            
        }

        /// <summary>
        /// Disposes the designer component container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixed layout: panel2 at the top holds the type label and combo, panel1 below hosts the
        /// editor, and OK and Cancel sit at the bottom right. Cancel's DialogResult closes the form
        /// without running the OK handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.cmbSymbolType = new ComboBox();
            this.label1 = new Label();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(728, 171);
            this.buttonCancel.Margin = new Padding(2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(62, 27);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.Location = new Point(794, 171);
            this.buttonOK.Margin = new Padding(2);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(62, 27);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.Location = new Point(2, 55);
            this.panel1.Margin = new Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(854, 110);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.Controls.Add(this.cmbSymbolType);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new Point(2, 4);
            this.panel2.Margin = new Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(854, 46);
            this.panel2.TabIndex = 3;
            // 
            // cmbSymbolType
            // 
            this.cmbSymbolType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSymbolType.FormattingEnabled = true;
            this.cmbSymbolType.Location = new Point(100, 12);
            this.cmbSymbolType.Margin = new Padding(2);
            this.cmbSymbolType.Name = "cmbSymbolType";
            this.cmbSymbolType.Size = new Size(124, 21);
            this.cmbSymbolType.TabIndex = 1;
            this.cmbSymbolType.SelectedIndexChanged += new EventHandler(this.cmbSymbolType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 15);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Symbol type:";
            // 
            // FormChangeSymbol
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(859, 204);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChangeSymbol";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Change Symbol";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
