/*
 * A Windows Forms dialog that lets the user give a unit to a curve whose unit was missing or
 * unrecognized. Picking a curve from a list shows its name and current unit, looked up by position
 * in the parallel lists WMPlotTPR.CurveNames and WMPlotTPR.CurveUnitNames. It also guesses a unit
 * category from words in the name. The radio buttons choose one category through
 * SetComboBoxDefault, which enables only that category's combo box, and each combo change copies
 * its text into the static sUserUnit. "Assign Unit" writes sUserUnit into CurveUnitNames for the
 * shown curve.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObreVel
{
    public class UserSetUnits : Form
    {
        private GroupBox groupBox2;
        private Label label3;
        private MenuStrip menuStrip1;
        internal ListBox LBOtherCurves;
        internal ListBox LBTPRCurves;
        internal TextBox TBCurveUnits;
        private Label label4;
        private Label label5;
        private Panel panel1;
        private Button BTCancel;
        private Button BTOK;
        private Panel panel2;
        private GroupBox groupBox1;
        internal RadioButton RBPressure;
        private Label label1;
        internal TextBox TBCurveDesc;
        private ComboBox CBLiqRate;
        private ComboBox CBVolume;
        private ComboBox CBTemperature;
        private ComboBox CBPressure;
        internal RadioButton RBLiqRate;
        internal RadioButton RBVolume;
        internal RadioButton RBTemperature;
        internal Container components;

        /// <summary>
        /// Static, so it is shared by every instance of the dialog and can still be read through
        /// GetUserUnit after the form is closed. It holds the text of whichever combo box changed
        /// last.
        /// </summary>
        public static string sUserUnit;

        public UserSetUnits()
        {
            InitializeComponent();

            // Lets the form's KeyUp handler see F1 even when a child control has the focus.
            KeyPreview = true;

            // SetComboBoxDefault(0) on the next line fires the combo change handlers, so sUserUnit
            // ends up as "psia" (pressure item 1), not this string.
            sUserUnit = "Test                       ";
            SetComboBoxDefault(0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal void InitializeComponent()
        {
            panel1 = new Panel();
            label5 = new Label();
            BTCancel = new Button();
            BTOK = new Button();
            panel2 = new Panel();
            TBCurveUnits = new TextBox();
            label4 = new Label();
            groupBox2 = new GroupBox();
            label3 = new Label();
            LBOtherCurves = new ListBox();
            LBTPRCurves = new ListBox();
            groupBox1 = new GroupBox();
            CBLiqRate = new ComboBox();
            CBVolume = new ComboBox();
            CBTemperature = new ComboBox();
            CBPressure = new ComboBox();
            RBLiqRate = new RadioButton();
            RBVolume = new RadioButton();
            RBTemperature = new RadioButton();
            RBPressure = new RadioButton();
            label1 = new Label();
            TBCurveDesc = new TextBox();
            menuStrip1 = new MenuStrip();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            //
            // panel1
            //
            panel1.BackColor = SystemColors.Control;
            panel1.Controls.Add(label5);
            panel1.Controls.Add(BTCancel);
            panel1.Controls.Add(BTOK);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 332);
            panel1.Name = "panel1";
            panel1.Size = new Size(647, 55);
            panel1.TabIndex = 0;
            //
            // label5
            //
            label5.BackColor = SystemColors.Control;
            label5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label5.ForeColor = SystemColors.ControlText;
            label5.Location = new Point(181, 5);
            label5.Name = "label5";
            label5.Size = new Size(285, 44);
            label5.TabIndex = 4;
            label5.Text = "You need only assign a unit to a P, T,  Vol or Rate curve that you intend to import";
            label5.TextAlign = ContentAlignment.MiddleCenter;
            //
            // BTCancel
            //
            BTCancel.BackColor = SystemColors.Control;
            BTCancel.Location = new Point(496, 12);
            BTCancel.Name = "BTCancel";
            BTCancel.Size = new Size(65, 35);
            BTCancel.TabIndex = 2;
            BTCancel.Text = "Close";
            BTCancel.UseVisualStyleBackColor = true;
            BTCancel.Click += new EventHandler(BTCancel_Click);
            //
            // BTOK
            //
            BTOK.BackColor = SystemColors.Control;
            BTOK.Location = new Point(87, 12);
            BTOK.Name = "BTOK";
            BTOK.Size = new Size(65, 35);
            BTOK.TabIndex = 0;
            BTOK.Text = "Assign Unit";
            BTOK.UseVisualStyleBackColor = true;
            BTOK.Click += new EventHandler(BTOK_Click);
            //
            // panel2
            //
            panel2.BackColor = SystemColors.Control;
            panel2.Controls.Add(TBCurveUnits);
            panel2.Controls.Add(label4);
            panel2.Controls.Add(groupBox2);
            panel2.Controls.Add(groupBox1);
            panel2.Controls.Add(label1);
            panel2.Controls.Add(TBCurveDesc);
            panel2.Controls.Add(menuStrip1);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(647, 332);
            panel2.TabIndex = 1;
            //
            // TBCurveUnits
            //
            TBCurveUnits.BackColor = SystemColors.Window;
            TBCurveUnits.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            TBCurveUnits.ForeColor = SystemColors.WindowText;
            TBCurveUnits.Location = new Point(353, 86);
            TBCurveUnits.Name = "TBCurveUnits";
            TBCurveUnits.ReadOnly = true;
            TBCurveUnits.Size = new Size(127, 21);
            TBCurveUnits.TabIndex = 5;
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label4.ForeColor = Color.Black;
            label4.Location = new Point(384, 68);
            label4.Name = "label4";
            label4.Size = new Size(69, 15);
            label4.TabIndex = 4;
            label4.Text = "Curve Units";
            //
            // groupBox2
            //
            groupBox2.BackColor = SystemColors.Control;
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(LBOtherCurves);
            groupBox2.Controls.Add(LBTPRCurves);
            groupBox2.Location = new Point(12, 12);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(319, 303);
            groupBox2.TabIndex = 3;
            groupBox2.TabStop = false;
            groupBox2.Text = "Curves";
            //
            // label3
            //
            label3.BackColor = SystemColors.Control;
            label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label3.ForeColor = SystemColors.ControlText;
            label3.Location = new Point(15, 16);
            label3.Name = "label3";
            label3.Size = new Size(285, 23);
            label3.TabIndex = 3;
            label3.Text = "Curves with missing or unrecognized units";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            //
            // LBOtherCurves
            //
            LBOtherCurves.FormattingEnabled = true;
            LBOtherCurves.Location = new Point(15, 39);
            LBOtherCurves.Name = "LBOtherCurves";
            LBOtherCurves.Size = new Size(285, 238);
            LBOtherCurves.TabIndex = 1;
            LBOtherCurves.SelectedIndexChanged += new EventHandler(LBOtherCurves_SelectedIndexChanged);
            //
            // LBTPRCurves
            //
            LBTPRCurves.FormattingEnabled = true;
            LBTPRCurves.Location = new Point(15, 254);
            LBTPRCurves.Name = "LBTPRCurves";
            LBTPRCurves.Size = new Size(65, 30);
            LBTPRCurves.TabIndex = 0;
            LBTPRCurves.Visible = false;
            LBTPRCurves.SelectedIndexChanged += new EventHandler(LBTPRCurves_SelectedIndexChanged);
            //
            // groupBox1
            //
            groupBox1.Controls.Add(CBLiqRate);
            groupBox1.Controls.Add(CBVolume);
            groupBox1.Controls.Add(CBTemperature);
            groupBox1.Controls.Add(CBPressure);
            groupBox1.Controls.Add(RBLiqRate);
            groupBox1.Controls.Add(RBVolume);
            groupBox1.Controls.Add(RBTemperature);
            groupBox1.Controls.Add(RBPressure);
            groupBox1.ForeColor = SystemColors.ControlText;
            groupBox1.Location = new Point(353, 131);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(271, 165);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            groupBox1.Text = "Available Units";
            //
            // CBLiqRate
            //
            CBLiqRate.DropDownStyle = ComboBoxStyle.DropDownList;
            CBLiqRate.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            CBLiqRate.FormattingEnabled = true;
            CBLiqRate.Items.AddRange(new object[] {
                "",
                "cc / sec",
                "STB / day",
                "m3 / day",
                "bbl / day",
                "m3 / h",
                "m3 / sec",
                "cm3 / sec",
                "MMscf / day",
                "Mscf / day"});
            CBLiqRate.Location = new Point(7, 128);
            CBLiqRate.Name = "CBLiqRate";
            CBLiqRate.Size = new Size(121, 23);
            CBLiqRate.TabIndex = 7;
            CBLiqRate.SelectedIndexChanged += new EventHandler(CBLiqRate_SelectedIndexChanged);
            //
            // CBVolume
            //
            CBVolume.DropDownStyle = ComboBoxStyle.DropDownList;
            CBVolume.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            CBVolume.FormattingEnabled = true;
            CBVolume.Items.AddRange(new object[] {
                "",
                "cc",
                "m3",
                "Ft3",
                "Gallons",
                "Barrels"});
            CBVolume.Location = new Point(143, 128);
            CBVolume.Name = "CBVolume";
            CBVolume.Size = new Size(121, 23);
            CBVolume.TabIndex = 6;
            CBVolume.SelectedIndexChanged += new EventHandler(CBVolume_SelectedIndexChanged);
            //
            // CBTemperature
            //
            CBTemperature.DropDownStyle = ComboBoxStyle.DropDownList;
            CBTemperature.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            CBTemperature.FormattingEnabled = true;
            CBTemperature.Items.AddRange(new object[] {
                "",
                "Degrees F",
                "Degrees C",
                "Degrees R",
                "Kelvin"});
            CBTemperature.Location = new Point(143, 51);
            CBTemperature.Name = "CBTemperature";
            CBTemperature.Size = new Size(121, 23);
            CBTemperature.TabIndex = 5;
            CBTemperature.SelectedIndexChanged += new EventHandler(CBTemperature_SelectedIndexChanged);
            //
            // CBPressure
            //
            CBPressure.DropDownStyle = ComboBoxStyle.DropDownList;
            CBPressure.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            CBPressure.FormattingEnabled = true;
            CBPressure.Items.AddRange(new object[] {
                "",
                "psia",
                "bar",
                "kPaa",
                "kPag",
                "psig"});
            CBPressure.Location = new Point(6, 51);
            CBPressure.Name = "CBPressure";
            CBPressure.Size = new Size(121, 23);
            CBPressure.TabIndex = 4;
            CBPressure.SelectedValueChanged += new EventHandler(CBPressure_SelectedValueChanged);
            //
            // RBLiqRate
            //
            RBLiqRate.AutoSize = true;
            RBLiqRate.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            RBLiqRate.ForeColor = Color.Black;
            RBLiqRate.Location = new Point(24, 105);
            RBLiqRate.Name = "RBLiqRate";
            RBLiqRate.Size = new Size(81, 19);
            RBLiqRate.TabIndex = 3;
            RBLiqRate.TabStop = true;
            RBLiqRate.Text = "Fluid Rate";
            RBLiqRate.UseVisualStyleBackColor = true;
            RBLiqRate.Click += new EventHandler(RBLiqRate_Click);
            //
            // RBVolume
            //
            RBVolume.AutoSize = true;
            RBVolume.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            RBVolume.ForeColor = Color.Black;
            RBVolume.Location = new Point(160, 105);
            RBVolume.Name = "RBVolume";
            RBVolume.Size = new Size(67, 19);
            RBVolume.TabIndex = 2;
            RBVolume.TabStop = true;
            RBVolume.Text = "Volume";
            RBVolume.UseVisualStyleBackColor = true;
            RBVolume.Click += new EventHandler(RBVolume_Click);
            //
            // RBTemperature
            //
            RBTemperature.AutoSize = true;
            RBTemperature.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            RBTemperature.ForeColor = Color.Black;
            RBTemperature.Location = new Point(159, 26);
            RBTemperature.Name = "RBTemperature";
            RBTemperature.Size = new Size(96, 19);
            RBTemperature.TabIndex = 1;
            RBTemperature.TabStop = true;
            RBTemperature.Text = "Temperature";
            RBTemperature.UseVisualStyleBackColor = true;
            RBTemperature.Click += new EventHandler(RBTemperature_Click);
            //
            // RBPressure
            //
            RBPressure.AutoSize = true;
            RBPressure.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            RBPressure.ForeColor = Color.Black;
            RBPressure.Location = new Point(23, 28);
            RBPressure.Name = "RBPressure";
            RBPressure.Size = new Size(74, 19);
            RBPressure.TabIndex = 0;
            RBPressure.TabStop = true;
            RBPressure.Text = "Pressure";
            RBPressure.UseVisualStyleBackColor = true;
            RBPressure.Click += new EventHandler(RBPressure_Click);
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label1.ForeColor = SystemColors.ControlText;
            label1.Location = new Point(384, 15);
            label1.Name = "label1";
            label1.Size = new Size(103, 15);
            label1.TabIndex = 1;
            label1.Text = "Curve Description";
            //
            // TBCurveDesc
            //
            TBCurveDesc.BackColor = SystemColors.Window;
            TBCurveDesc.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            TBCurveDesc.ForeColor = SystemColors.WindowText;
            TBCurveDesc.Location = new Point(353, 34);
            TBCurveDesc.Name = "TBCurveDesc";
            TBCurveDesc.ReadOnly = true;
            TBCurveDesc.Size = new Size(271, 21);
            TBCurveDesc.TabIndex = 0;
            //
            // menuStrip1
            //
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(647, 24);
            menuStrip1.TabIndex = 6;
            menuStrip1.Text = "menuStrip1";
            menuStrip1.Visible = false;
            //
            // UserSetUnits
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(647, 387);
            Controls.Add(panel2);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MainMenuStrip = menuStrip1;
            MaximizeBox = false;
            Name = "UserSetUnits";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Assign Units";
            KeyUp += new KeyEventHandler(UserSetUnits_KeyUp);
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        public static string GetUserUnit()
        {
            return(sUserUnit);
        }

        private void BTCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BTOK_Click(object sender, EventArgs e)
        {
            int i;

            // Searches CurveNames for the first exact, case-sensitive match with the shown
            // description. Only that entry and its parallel CurveUnitNames slot change, and
            // nothing happens if no name matches.
            for (i = 0; i != WMPlotTPR.CurveNames.Count; i++)
            {
                if (String.Compare(WMPlotTPR.CurveNames[i].ToString(), TBCurveDesc.Text) == 0)
                {
                    WMPlotTPR.CurveUnitNames[i] = sUserUnit;
                    TBCurveUnits.Text = sUserUnit;
                    int SelIndex = LBOtherCurves.SelectedIndex;
                    // Takes the curve out of the list of curves still lacking a usable unit.
                    if (SelIndex >= 0) LBOtherCurves.Items.RemoveAt(SelIndex);
                    break;
                }
            }
        }

        /// <summary>
        /// Takes a category index: 0 pressure, 1 temperature, 2 volume, 3 fluid rate. Any other
        /// value, such as the 4 passed by RBGasRate_Click, leaves every combo disabled on its blank
        /// item and every radio button unchecked.
        /// </summary>
        public void SetComboBoxDefault(int i )
        {
            // Each reset to blank item 0 can fire a change handler that writes "" into sUserUnit.
            // The chosen case sets its combo to item 1 last, so sUserUnit finishes as that combo's
            // first real unit. For example, i = 2 gives "cc".
            CBLiqRate.Enabled = false;
            CBLiqRate.SelectedIndex = 0;
            CBTemperature.Enabled = false;
            CBTemperature.SelectedIndex  = 0;
            CBVolume.Enabled = false;
            CBVolume.SelectedIndex = 0;
            CBPressure.Enabled = false;
            CBPressure.SelectedIndex = 0;
            RBPressure.Checked = false;
            RBTemperature.Checked = false;
            RBVolume.Checked = false;
            RBLiqRate.Checked = false;

            switch (i)
            {
                case 0:
                    CBPressure.Enabled = true;
                    CBPressure.SelectedIndex = 1;
                    RBPressure.Checked = true;
                    break;
                case 1:
                    CBTemperature.Enabled = true;
                    CBTemperature.SelectedIndex = 1;
                    RBTemperature.Checked = true;
                    break;
                case 2:
                    CBVolume.Enabled = true;
                    CBVolume.SelectedIndex = 1;
                    RBVolume.Checked = true;
                    break;
                case 3:
                    CBLiqRate.Enabled = true;
                    CBLiqRate.SelectedIndex = 1;
                    RBLiqRate.Checked = true;
                    break;
            }
        }

        private void RBPressure_Click(object sender, EventArgs e)
        {
            SetComboBoxDefault(0);
        }

        private void RBTemperature_Click(object sender, EventArgs e)
        {
            SetComboBoxDefault(1);
        }

        private void RBVolume_Click(object sender, EventArgs e)
        {
            SetComboBoxDefault(2);
        }

        private void RBLiqRate_Click(object sender, EventArgs e)
        {
            SetComboBoxDefault(3);
        }

        private void RBGasRate_Click(object sender, EventArgs e)
        {
            SetComboBoxDefault(4);
        }


        private void CBPressure_SelectedValueChanged(object sender, EventArgs e)
        {
            sUserUnit = CBPressure.Text;
        }

        private void CBTemperature_SelectedIndexChanged(object sender, EventArgs e)
        {
            sUserUnit = CBTemperature.Text;
        }

        private void CBVolume_SelectedIndexChanged(object sender, EventArgs e)
        {
            sUserUnit = CBVolume.Text;
        }

        private void CBLiqRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            sUserUnit = CBLiqRate.Text;
        }

        private void CBGasRate_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The checks run in order, and each match calls SetComboBoxDefault, so the last match
        /// wins. "GAS RATE VOLUME" ends on volume. A name with no keyword keeps the current
        /// category. Callers pass the name upper-cased, which makes the match ignore case.
        /// </summary>
        private void SetDefUnit(String S)
        {
            if (S.IndexOf("RATE") >= 0)
                SetComboBoxDefault(3);

            if (S.IndexOf("PRESSURE") >= 0)
                SetComboBoxDefault(0);

            if (S.IndexOf("TEMPERATURE") >= 0)
                SetComboBoxDefault(1);

            if (S.IndexOf("VOLUME") >= 0 || S.IndexOf(" VOL") >=0 )
                SetComboBoxDefault(2);
        }

        private void LBOtherCurves_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection of -1 comes from clearing the list, including the clearing done by the
            // other list's handler. Returning here stops the two handlers from undoing each other.
            if (LBOtherCurves.SelectedIndex < 0) return;

            TBCurveDesc.Text = LBOtherCurves.SelectedItem.ToString();
            // The list must hold only names present in CurveNames, since the index found here is
            // used directly on CurveUnitNames.
            int SelIndex = WMPlotTPR.CurveNames.IndexOf(TBCurveDesc.Text);
            String S = WMPlotTPR.CurveUnitNames[SelIndex].ToString();
            TBCurveUnits.Text  = S;
            SetDefUnit(TBCurveDesc.Text.ToUpper());
            // Clears the other list so only one curve appears selected.
            LBTPRCurves.SelectedIndex = -1;
        }

        private void LBTPRCurves_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LBTPRCurves.SelectedIndex < 0) return;

            TBCurveDesc.Text = LBTPRCurves.SelectedItem.ToString();
            int SelIndex = WMPlotTPR.CurveNames.IndexOf(TBCurveDesc.Text);
            String S = WMPlotTPR.CurveUnitNames[SelIndex].ToString();
            TBCurveUnits.Text = S;
            SetDefUnit(TBCurveDesc.Text.ToUpper());
            LBOtherCurves.SelectedIndex = -1;

        }

        private void UserSetUnits_KeyUp(object sender, KeyEventArgs e)
        {
            string HelpFileName = null;

            // F1 is detected by comparing the key name as text. The help page path is built under
            // WMPlotTPR.PanRunTimeFolder.
            if (String.Compare(e.KeyCode.ToString(), "F1") == 0)
            {
                string S = WMPlotTPR.PanRunTimeFolder;
                HelpFileName = S + "help\\BELRENO_ASSIGN_UNITS.htm";
                WMPlotTPR.ShowWMPlotTPRHelp(ref HelpFileName, 0);
            }
        }
    }
}
