/*
 * These tests open the label editor on a LabelSetting and drive its field, font size, font colour
 * and visibility controls. They check that each change is written to the data object and shown
 * again when the editor reopens. They also check that locks set with EnableBasicLabelControl and
 * EnableVisibility stay in place when visibility is toggled or new data is assigned.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;
using Xunit;

namespace LANNOLOR.MapSuite.UserControls.Symbology.Tests
{
    public class LabelEditorTests
    {
        /// <summary>
        /// Calls InitialControl before assigning the data, and both tests depend on this order.
        /// </summary>
        private static LabelPropControl Open(LabelSetting label)
        {
            var editor = Ui.Host(new LabelPropControl());
            editor.InitialControl();
            editor.SymbologyProperty = label;
            return editor;
        }

        [Fact]
        public void TheLabelsFieldFontAndVisibilityReachTheDataAndLoadBack()
        {
            var label = new LabelSetting();
            var editor = Open(label);
            var fields = Ui.Find<ComboBox>(editor, "cbLabelField");
            Assert.Equal("Population", fields.Text);

            // Index 0 is "Place name", so the stored key becomes "NAME".
            fields.SelectedIndex = 0;
            Ui.Find<NumericUpDown>(editor, "spinboxfontSize").Value = 14;
            Ui.Find<ColorEdit>(editor, "colorFont").Color = Color.Navy;
            Ui.Find<CheckBox>(editor, "cbShowLabel").Checked = false;

            Assert.Equal("NAME", label.LabelField);
            Assert.Equal(14, label.FontSize);
            Assert.Equal(Color.Navy, label.FontColor);
            Assert.False(label.LabelVisible);
            Assert.False(Ui.Find<Control>(editor, "groupBox").Enabled);

            // A second editor opened on the same data shows the stored key's description, not the
            // key itself.
            Assert.Equal("Place name", Ui.Find<ComboBox>(Open(label), "cbLabelField").Text);

            // A stored field that is not among the fields is kept when the editor applies its UI.
            var other = new LabelSetting { LabelField = "AREA" };
            Open(other).ApplyUIChange();
            Assert.Equal("AREA", other.LabelField);
        }

        [Fact]
        public void LockedEditorsStayLockedWhenTheLabelIsShownAgain()
        {
            var editor = Open(new LabelSetting());
            // Locks only font size and font colour; the field combo stays enabled.
            editor.EnableBasicLabelControl(BasicLabelControlFlags.FONTSIZE | BasicLabelControlFlags.FONTCOLOR, false);
            var visible = Ui.Find<CheckBox>(editor, "cbShowLabel");
            // Turning the label off and back on enables the group again, but not the editors that
            // were locked.
            visible.Checked = false;
            visible.Checked = true;
            Assert.True(Ui.Find<Control>(editor, "cbLabelField").Enabled);
            Assert.False(Ui.Find<Control>(editor, "spinboxfontSize").Enabled);
            Assert.False(Ui.Find<Control>(editor, "colorFont").Enabled);

            // Locking the visibility locks the whole label.
            editor.EnableVisibility(false);
            Assert.False(visible.Enabled);
            Assert.False(Ui.Find<Control>(editor, "cbLabelField").Enabled);
            // New data with a visible label does not undo the visibility lock.
            editor.SymbologyProperty = new LabelSetting { LabelVisible = true };
            Assert.False(Ui.Find<Control>(editor, "groupBox").Enabled);
        }
    }
}
