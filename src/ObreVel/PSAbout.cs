/*
 * A fixed-size about box that shows two version strings, passed in by reference, in bold labels
 * beside their captions. Its OK button closes it with DialogResult.OK and also answers the Enter
 * key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObreVel
{
    /// <summary>
    /// The modal about box: the security library's version and the program's version.
    /// </summary>
    public class PSAbout : Form
    {
        private Label label1;
        private Label label2;
        private Label LBSecLibVersion;
        private Label LBPSVersion;
        private Button BTOK;
        private Container components;

        public PSAbout(ref string SecLibVersion, ref string PSVersion)
        {
            InitializeComponent();
            // The labels can be set only after InitializeComponent, because the labels do not
            // exist before it runs.
            LBSecLibVersion.Text = SecLibVersion;
            LBPSVersion.Text = PSVersion;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            LBSecLibVersion = new Label();
            LBPSVersion = new Label();
            BTOK = new Button();
            SuspendLayout();
            //
            // label1
            //
            label1.Location = new Point(20, 20);
            label1.Name = "label1";
            label1.Size = new Size(150, 20);
            label1.TabIndex = 0;
            label1.Text = "Security Library Version";
            //
            // LBSecLibVersion
            //
            LBSecLibVersion.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            LBSecLibVersion.Location = new Point(175, 20);
            LBSecLibVersion.Name = "LBSecLibVersion";
            LBSecLibVersion.Size = new Size(120, 20);
            LBSecLibVersion.TabIndex = 1;
            //
            // label2
            //
            label2.Location = new Point(20, 50);
            label2.Name = "label2";
            label2.Size = new Size(150, 20);
            label2.TabIndex = 2;
            label2.Text = "Program Version";
            //
            // LBPSVersion
            //
            LBPSVersion.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            LBPSVersion.Location = new Point(175, 50);
            LBPSVersion.Name = "LBPSVersion";
            LBPSVersion.Size = new Size(120, 20);
            LBPSVersion.TabIndex = 3;
            //
            // BTOK
            //
            BTOK.DialogResult = DialogResult.OK;
            BTOK.Location = new Point(120, 85);
            BTOK.Name = "BTOK";
            BTOK.Size = new Size(75, 23);
            BTOK.TabIndex = 4;
            BTOK.Text = "OK";
            BTOK.UseVisualStyleBackColor = true;
            //
            // PSAbout
            //
            AcceptButton = BTOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(315, 125);
            Controls.Add(label1);
            Controls.Add(LBSecLibVersion);
            Controls.Add(label2);
            Controls.Add(LBPSVersion);
            Controls.Add(BTOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PSAbout";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "About";
            ResumeLayout(false);
        }
    }
}
