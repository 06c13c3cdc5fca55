/*
 * STAND-IN for the two DevExpress editors the symbology library uses (DevExpress.XtraEditors), a UI
 * suite that is not available here: small Windows Forms controls with the members the library
 * calls. ColorEdit shows its colour and opens a ColorDialog when clicked; TextEdit is a text box
 * with a tool tip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Settings of an editor, taken in by the designers through ISupportInitialize.
    /// </summary>
    public class EditProperties : ISupportInitialize
    {
        private readonly Control _owner;

        internal EditProperties(Control owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// The user cannot type into a read-only text editor.
        /// </summary>
        public bool ReadOnly
        {
            get { return ((TextBoxBase)_owner).ReadOnly; }
            set { ((TextBoxBase)_owner).ReadOnly = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A button that shows a colour; clicking it lets the user choose another.
    /// </summary>
    public class ColorEdit : Button
    {
        private object _editValue = Color.Empty;

        public ColorEdit()
        {
            Properties = new EditProperties(this);
            TextAlign = ContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Raised when the colour changes, by the user or by code.
        /// </summary>
        public event EventHandler EditValueChanged;

        public EditProperties Properties { get; private set; }

        public object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(_editValue, value))
                    return;
                _editValue = value;
                Text = Color.IsEmpty ? string.Empty : ColorTranslator.ToHtml(Color);
                Invalidate();
                if (EditValueChanged != null)
                    EditValueChanged(this, EventArgs.Empty);
            }
        }

        public Color Color
        {
            get { return _editValue is Color ? (Color)_editValue : Color.Empty; }
            set { EditValue = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var dialog = new ColorDialog { Color = Color })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Color = dialog.Color;
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // The colour is a swatch at the left, the text at the right.
            using (var brush = new SolidBrush(Color))
            {
                var swatch = new Rectangle(4, 4, Height - 8, Height - 8);
                pevent.Graphics.FillRectangle(brush, swatch);
                pevent.Graphics.DrawRectangle(Pens.Black, swatch);
            }
        }
    }

    /// <summary>
    /// A text box with a tool tip.
    /// </summary>
    public class TextEdit : TextBox
    {
        private readonly ToolTip _toolTip = new ToolTip();

        public TextEdit()
        {
            Properties = new EditProperties(this);
        }

        public EditProperties Properties { get; private set; }

        public string ToolTip
        {
            get { return _toolTip.GetToolTip(this); }
            set { _toolTip.SetToolTip(this, value); }
        }
    }
}
