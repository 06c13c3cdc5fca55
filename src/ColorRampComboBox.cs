/*
 * Drop-down list of preset two-color ramps, each drawn as a horizontal gradient bar instead of
 * text. The constructor fixes owner drawing and list-only style, then, outside the designer, fills
 * in nine preset ramps and selects the first. OnDrawItem renders each entry from the ColorRamp
 * stored as its item, so every item put into the list must be a ColorRamp.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    public class ColorRampComboBox : ComboBox
    {
        private System.ComponentModel.IContainer components;

        public ColorRampComboBox()
        {

            InitializeComponent();
            // Owner drawing is what makes OnDrawItem run, and list-only style stops typed text,
            // which could not be drawn as a ramp. A host can still change the height set here, as
            // ColorPicker's designer sets it to 16.
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ItemHeight = 18;

            // The ComboBox is not part of a client application, 
            // Its in design-mode. All drawing calls will get us
            // into trouble. So we need to detect this and do nothing
            // if in design mode.
            bool bInDesignMode = (this.DesignMode || (LicenseManager.UsageMode == LicenseUsageMode.Designtime));

            if (!bInDesignMode)
            {
                fillList();
                // The list must be filled before an index can be selected; the grey-to-white ramp
                // becomes the default.
                this.SelectedIndex = 0;
            }
        }

        #region Private methodes

        /// <summary>
        /// Call this function to fill the ComboBox with cobminations
        /// of colors to fill in.
        /// This is where the 'sets' of colors are defined.
        /// </summary>
        private void fillList()
        {
            // Items are shown in the order they are added, so this first ramp is index 0 and the
            // default selection.
            Data.Interface.Utility.ColorRamp pair = new Data.Interface.Utility.ColorRamp()
            {
                FromColor = Color.FromArgb(128, 128, 128),
                ToColor = Color.FromArgb(255, 255, 255),
            };
            this.Items.Add(pair);

            pair = new Data.Interface.Utility.ColorRamp()
            {
                FromColor = Color.FromArgb(204, 204, 255),
                ToColor = Color.FromArgb(128, 128, 224)
            }; 
            
            this.Items.Add(pair);


            pair = new Data.Interface.Utility.ColorRamp()
            {
                FromColor = Color.FromArgb(64, 128, 128),
                ToColor = Color.FromArgb(255, 0, 0),
            };
         

            this.Items.Add(pair);


            pair = new Data.Interface.Utility.ColorRamp()
            {
                FromColor = Color.FromArgb(245, 0, 245),
                ToColor = Color.FromArgb(0, 245, 245),
            }; 
            this.Items.Add(pair);


            pair = new Data.Interface.Utility.ColorRamp()
            {
                FromColor = Color.FromArgb(204, 255, 204),
                ToColor = Color.FromArgb(14, 204, 14),
            };
            this.Items.Add(pair);

            pair = new Data.Interface.Utility.ColorRamp()
            {
                FromColor = Color.FromArgb(176, 226, 255),
                ToColor = Color.FromArgb(50, 50, 180),
            }; 
            this.Items.Add(pair);


            pair = new Data.Interface.Utility.ColorRamp()
            {
                FromColor = Color.FromArgb(192, 192, 192),
                ToColor = Color.FromArgb(255, 128, 0),
            };
            this.Items.Add(pair);

            pair = new Data.Interface.Utility.ColorRamp()
            {
                FromColor = Color.FromArgb(0, 0, 255),
                ToColor = Color.FromArgb(0, 128, 64),
            };
            this.Items.Add(pair);


            pair = new Data.Interface.Utility.ColorRamp()
            {
                FromColor = Color.FromArgb(0, 0, 255),
                ToColor = Color.FromArgb(255, 0, 0),
            };
            this.Items.Add(pair);
        }
        #endregion
        #region ComboBox overrides
        /// <summary>
        /// Overrides the drawings of the control
        /// With this the user can draw the selected item in a custom way
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Index -1 arrives when there is no selection to draw; nothing is painted then.
            if (this.Items.Count == 0 || e.Index == -1)
                return;

            //BackGround;
            Rectangle backGround;
            // Selected entries get a black outline and others a white one, so an outline left from
            // the selected state is painted over in white.
            if ((e.State & DrawItemState.Selected) != 0)
            {
                // The rectangle starts at x 2 and is 5 pixels narrower and 2 pixels shorter than
                // the item, leaving a margin around the bar.
                backGround = new Rectangle(2, e.Bounds.Y, e.Bounds.Width - 5, e.Bounds.Height - 2);
                Pen pen = new Pen(Color.FromArgb(0, 0, 0));
                e.Graphics.DrawRectangle(pen, backGround);
                pen.Dispose();
            }
            else
            {
                backGround = new Rectangle(2, e.Bounds.Y, e.Bounds.Width - 5, e.Bounds.Height - 2);
                Pen pen = new Pen(Color.FromArgb(255, 255, 255));
                e.Graphics.DrawRectangle(pen, backGround);
                pen.Dispose();
            }

            // Get the color and create a new gradient brush to fill
            // the color from,
            Data.Interface.Utility.ColorRamp colorPair = (Data.Interface.Utility.ColorRamp)this.Items[e.Index];

            // The gradient is laid out over the whole item bounds, while only the inset rectangle
            // below is filled.
            LinearGradientBrush brush =
                new LinearGradientBrush(e.Bounds,
                                        colorPair.FromColor,
                                        colorPair.ToColor,
                                        LinearGradientMode.Horizontal);

            backGround = new Rectangle(2, e.Bounds.Y, e.Bounds.Width - 5, e.Bounds.Height - 2);
            e.Graphics.FillRectangle(brush, backGround);
            // Pens and brush are released on each draw because this runs for every visible item on
            // every repaint.
            brush.Dispose();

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
        /// Creates the container that Dispose releases; nothing is added to it here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }


}
