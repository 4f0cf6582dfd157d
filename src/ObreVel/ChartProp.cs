/*
 * Provides a chart properties dialog where the user picks colours, line types, line widths, grid
 * visibility and a font for the plotted series. The dialog applies these choices to GLines.Plot
 * and persists them through WMFileManagerSettings. The constructor fills the controls from stored
 * user settings once an earlier Apply has written "Initialized" as "True". Otherwise it fills them
 * from a copy of GLines.Plot, with every width at 1 and every line type at Solid. Each colour
 * button's BackColor is the store for its chosen colour. On Apply, the selections move into
 * GLines.Plot and each setting control is written back as a string before SaveUserData runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ObreVel
{
    public class ChartProp : Form
    {
        /// <summary>
        /// Static, so all instances of the dialog share it, and the most recently constructed one
        /// wins. It holds the constructor's sender, which BTPreview_Click casts to Form and
        /// repaints.
        /// </summary>
        private static Object PaintObj;
        /// <summary>
        /// Per-instance settings store. The constructor reads it and Apply writes to it; it is
        /// disposed in ReleaseResources.
        /// </summary>
        private WMFileManagerSettings formSettings = new WMFileManagerSettings();
        private ComboBox CBPressureLType2;
        private Label label6;
        private Button BTPressure2;
        private ComboBox CBPressureLType3;
        private Label label8;
        private Button BTPressure3;
        private ComboBox CBPressureLType4;
        private Label label9;
        private Button BTPressure4;
        private ComboBox CBTemperatureLType1;
        private Label label10;
        private Button BTTemperature1;
        private ComboBox CBTemperatureLType2;
        private Label label11;
        private Button BTTemperature2;
        private ComboBox CBTemperatureLType3;
        private Label label12;
        private Button BTTemperature3;
        private ComboBox CBTemperatureLType4;
        private Label label13;
        private Button BTTemperature4;
        private ComboBox CBVolumeLType1;
        private Label label14;
        private Button BTVolume;
        private ComboBox CBUnknownLType1;
        private Label label15;
        private Button BTUnknown1;
        private Label label16;
        private NumericUpDown UDPressureWidth1;
        private NumericUpDown UDPressureWidth2;
        private NumericUpDown UDPressureWidth3;
        private NumericUpDown UDPressureWidth4;
        private NumericUpDown UDTemperatureWidth1;
        private NumericUpDown UDTemperatureWidth2;
        private NumericUpDown UDTemperatureWidth3;
        private NumericUpDown UDTemperatureWidth4;
        private NumericUpDown UDVolumeWidth;
        private NumericUpDown UDUnKnownWidth;
        private NumericUpDown UDVertGridWidth;
        private NumericUpDown UDHorzGridWidth;
        private GroupBox groupBox1;
        private TextBox TBFont;
        private Button BTFont;

        /// <summary>
        /// Disposed in ReleaseResources when not null. The constructor and BTOK_Click each declare
        /// a local of the same name, so they leave this field untouched.
        /// </summary>
        private PlotObjects P;
        private Panel panel1;
        private Button BTBackground;
        private Button BTPressure1;
        private Button BTTime;
        private Button BTScaling;
        private Button BTVertGrid;
        private Button BTHorzGrid;
        private Button BTOK;
        private Button BTCancel;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label7;
        private CheckBox CBXVertGrid;
        private CheckBox CBXHorzGrid;
        private ComboBox CBPressureLType1;
        private Label label5;
        private ComboBox CBVertGridLineType;
        private ComboBox CBHorzGridLineType;
        /// <summary>
        /// Disposed in ReleaseResources when not null.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Builds the dialog in a fixed order: load stored settings, create the controls, remember
        /// the sender, then fill the controls from one of two sources. The controls must exist
        /// before either branch assigns to them, which is why InitializeComponent runs before the
        /// fill.
        /// </summary>
        public ChartProp(Object sender)
        {
            string ss;

            // ReadUserData must run before any get_UserSetting call, or the lookups below see
            // nothing loaded.
            formSettings.ReadUserData();
            ss = (String)formSettings.get_UserSetting("Initialized");

            InitializeComponent();

            PaintObj = sender;

            // String.Compare is case-sensitive here, and a null or missing "Initialized" value is
            // non-zero, so it falls to the default branch. Only BTOK_Click writes "True", so a
            // first run always takes the default branch.
            if (String.Compare(ss, "True") == 0)
            {
                // Colours are stored as the signed int from Color.ToArgb, so the text must parse
                // as Int32. For example, opaque white is stored as "-1", and FromArgb(-1) gives
                // alpha 255 with red, green and blue 255. A missing key converts to 0, which is
                // fully transparent black.
                BTBackground.BackColor = Color.FromArgb(Convert.ToInt32((String)formSettings.get_UserSetting("BackGround")));
                BTUnknown1.BackColor = Color.FromArgb(Convert.ToInt32((String)formSettings.get_UserSetting("Unknown1")));
                BTHorzGrid.BackColor = Color.FromArgb(Convert.ToInt32((String)formSettings.get_UserSetting("HorzGridColor")));
                BTVertGrid.BackColor = Color.FromArgb(Convert.ToInt32((String)formSettings.get_UserSetting("VertGridColor")));
                BTPressure1.BackColor = Color.FromArgb(Convert.ToInt32((String)formSettings.get_UserSetting("PressureColor1")));
                BTPressure2.BackColor = Color.FromArgb(Convert.ToInt32((String)formSettings.get_UserSetting("PressureColor2")));
                BTPressure3.BackColor = Color.FromArgb(Convert.ToInt32((String)formSettings.get_UserSetting("PressureColor3")));
                BTPressure4.BackColor = Color.FromArgb(Convert.ToInt32((String)formSettings.get_UserSetting("PressureColor4")));
                BTTemperature1.BackColor = Color.FromArgb(Convert.ToInt32((String)formSettings.get_UserSetting("TemperatureColor1")));
                BTTemperature2.BackColor = Color.FromArgb(Convert.ToInt32((String)formSettings.get_UserSetting("TemperatureColor2")));
                BTTemperature3.BackColor = Color.FromArgb(Convert.ToInt32((String)formSettings.get_UserSetting("TemperatureColor3")));
                BTTemperature4.BackColor = Color.FromArgb(Convert.ToInt32((String)formSettings.get_UserSetting("TemperatureColor4")));
                BTTime.BackColor = Color.FromArgb(Convert.ToInt32((String)formSettings.get_UserSetting("TimeColor")));
                BTScaling.BackColor = Color.FromArgb(Convert.ToInt32((String)formSettings.get_UserSetting("ScaleColor")));
                BTVolume.BackColor = Color.FromArgb(Convert.ToInt32((String)formSettings.get_UserSetting("VolumeColor")));
                // Reads back the "True" or "False" strings that bool.ToString wrote in
                // SetUserGraphObjects.
                CBXHorzGrid.Checked = Convert.ToBoolean((String)formSettings.get_UserSetting("HorzGridChecked"));
                CBXVertGrid.Checked = Convert.ToBoolean((String)formSettings.get_UserSetting("VertGridChecked"));

                // The stored index must be -1 to 3 to match the four items each line-type combo
                // holds. Any other value makes the SelectedIndex setter throw
                // ArgumentOutOfRangeException.
                CBPressureLType1.SelectedIndex = Convert.ToInt32((String)formSettings.get_UserSetting("PressureLType1"));
                CBPressureLType2.SelectedIndex = Convert.ToInt32((String)formSettings.get_UserSetting("PressureLType2"));
                CBPressureLType3.SelectedIndex = Convert.ToInt32((String)formSettings.get_UserSetting("PressureLType3"));
                CBPressureLType4.SelectedIndex = Convert.ToInt32((String)formSettings.get_UserSetting("PressureLType4"));
                CBTemperatureLType1.SelectedIndex = Convert.ToInt32((String)formSettings.get_UserSetting("TemperatureLType1"));
                CBTemperatureLType2.SelectedIndex = Convert.ToInt32((String)formSettings.get_UserSetting("TemperatureLType2"));
                CBTemperatureLType3.SelectedIndex = Convert.ToInt32((String)formSettings.get_UserSetting("TemperatureLType3"));
                CBTemperatureLType4.SelectedIndex = Convert.ToInt32((String)formSettings.get_UserSetting("TemperatureLType4"));
                CBVolumeLType1.SelectedIndex = Convert.ToInt32((String)formSettings.get_UserSetting("VolumeLType1"));
                CBUnknownLType1.SelectedIndex = Convert.ToInt32((String)formSettings.get_UserSetting("UnknownLType1"));
                CBHorzGridLineType.SelectedIndex = Convert.ToInt32((String)formSettings.get_UserSetting("HorzGridLineType"));
                CBVertGridLineType.SelectedIndex = Convert.ToInt32((String)formSettings.get_UserSetting("VertGridLineType"));

                // Each stored width must lie within the spinner range of 1 to 5 set in
                // InitializeComponent, or the Value setter throws. A missing key converts to 0,
                // which is below that range.
                UDPressureWidth1.Value = Convert.ToInt32((String)formSettings.get_UserSetting("PressureWidth1"));
                UDPressureWidth2.Value = Convert.ToInt32((String)formSettings.get_UserSetting("PressureWidth2"));
                UDPressureWidth3.Value = Convert.ToInt32((String)formSettings.get_UserSetting("PressureWidth3"));
                UDPressureWidth4.Value = Convert.ToInt32((String)formSettings.get_UserSetting("PressureWidth4"));
                UDTemperatureWidth1.Value = Convert.ToInt32((String)formSettings.get_UserSetting("TemperatureWidth1"));
                UDTemperatureWidth2.Value = Convert.ToInt32((String)formSettings.get_UserSetting("TemperatureWidth2"));
                UDTemperatureWidth3.Value = Convert.ToInt32((String)formSettings.get_UserSetting("TemperatureWidth3"));
                UDTemperatureWidth4.Value = Convert.ToInt32((String)formSettings.get_UserSetting("TemperatureWidth4"));
                UDVolumeWidth.Value = Convert.ToInt32((String)formSettings.get_UserSetting("VolumeWidth1"));
                UDVertGridWidth.Value = Convert.ToInt32((String)formSettings.get_UserSetting("VertGridWidth"));
                UDHorzGridWidth.Value = Convert.ToInt32((String)formSettings.get_UserSetting("HorzGridWidth"));
                UDUnKnownWidth.Value = Convert.ToInt32((String)formSettings.get_UserSetting("UnknownWidth1"));

                string FName;
                float FSize = 0;

                FontStyle TempStyle = FontStyle.Regular;

                // The font is restored only when a font name was stored; otherwise TBFont keeps
                // the font set by the designer.
                FName = (String)formSettings.get_UserSetting("FontName");
                if (FName != null)
                {
                    string ST;
                    
                    ST = (String)formSettings.get_UserSetting("FontStyle");
                    // A single style name, or the enum names of combined styles. Any other string
                    // keeps Regular.
                    if (String.Compare(ST, "Regular") == 0)
                        TempStyle = FontStyle.Regular;
                    else if (String.Compare(ST, "Bold") == 0)
                        TempStyle = FontStyle.Bold;
                    else if (String.Compare(ST, "Italic") == 0)
                        TempStyle = FontStyle.Italic;
                    else if (String.Compare(ST, "Strikeout") == 0)
                        TempStyle = FontStyle.Strikeout;
                    else if (String.Compare(ST, "Underline") == 0)
                        TempStyle = FontStyle.Underline;
                    else
                        Enum.TryParse(ST, out TempStyle);

                    FSize = (float)Convert.ToDouble((String)formSettings.get_UserSetting("FontSize"));

                    // TBFont's own Font is the record of the chosen chart font;
                    // SetUserGraphObjects saves it from here.
                    TBFont.Font = new Font(FName, FSize, TempStyle, GraphicsUnit.Point, 0);
                }
            }
            else
            {
                // A fresh object seeded from the live chart supplies the defaults, so the
                // first-run dialog shows the chart's current colours and grid flags.
                PlotObjects P = new PlotObjects();
                CopyPlot(GLines.Plot, P); //default

                BTBackground.BackColor = P.BackgroundColor;
                BTUnknown1.BackColor = P.ForegroundColor;
                BTHorzGrid.BackColor = P.HorzGridColor;
                BTVertGrid.BackColor = P.VertGridColor;
                BTPressure1.BackColor = P.PressureColor1;
                BTPressure2.BackColor = P.PressureColor2;
                BTPressure3.BackColor = P.PressureColor3;
                BTPressure4.BackColor = P.PressureColor4;
                BTTemperature1.BackColor = P.TemperatureColor1;
                BTTemperature2.BackColor = P.TemperatureColor2;
                BTTemperature3.BackColor = P.TemperatureColor3;
                BTTemperature4.BackColor = P.TemperatureColor4;
                BTVolume.BackColor = P.VolumeColor;
                BTUnknown1.BackColor = P.UnKnownColor;
                BTTime.BackColor = P.TimeColor;
                BTScaling.BackColor = P.ScaleColor;
                CBXHorzGrid.Checked = P.bDrawHorzGrid;
                CBXVertGrid.Checked = P.bDrawVertGrid;

                // First run starts every width at 1, the spinners' minimum.
                UDPressureWidth1.Value = 1;
                UDPressureWidth2.Value = 1;
                UDPressureWidth3.Value = 1;
                UDPressureWidth4.Value = 1;
                UDTemperatureWidth1.Value = 1;
                UDTemperatureWidth2.Value = 1;
                UDTemperatureWidth3.Value = 1;
                UDTemperatureWidth4.Value = 1;
                UDVolumeWidth.Value = 1;
                UDHorzGridWidth.Value = 1;
                UDVertGridWidth.Value = 1;
                UDUnKnownWidth.Value = 1;

                // Index 0 is "Solid", which ConvertToStyle maps to DashStyle.Solid.
                CBPressureLType1.SelectedIndex = 0;
                CBPressureLType2.SelectedIndex = 0;
                CBPressureLType3.SelectedIndex = 0;
                CBPressureLType4.SelectedIndex = 0;
                CBTemperatureLType1.SelectedIndex = 0;
                CBTemperatureLType2.SelectedIndex = 0;
                CBTemperatureLType3.SelectedIndex = 0;
                CBTemperatureLType4.SelectedIndex = 0;
                CBVolumeLType1.SelectedIndex = 0;
                CBHorzGridLineType.SelectedIndex = 0;
                CBVertGridLineType.SelectedIndex = 0;
                CBUnknownLType1.SelectedIndex = 0;
                // The temporary is disposed here because only its values were needed; the buttons
                // hold copies of the Color structs.
                if (P != null) P.Dispose();

            }
        }

        /// <summary>
        /// This maps a stored style name to a FontStyle, with the same rules the constructor
        /// applies inline. Combined styles are read from their enum names; unrecognised names
        /// and null both give Regular.
        /// </summary>
        public static FontStyle GetFontStyle(String sStyle)
        {
            FontStyle FS;

            if (String.Compare(sStyle, "Regular") == 0)
                FS = FontStyle.Regular;
            else if (String.Compare(sStyle, "Bold") == 0)
                FS = FontStyle.Bold;
            else if (String.Compare(sStyle, "Italic") == 0)
                FS = FontStyle.Italic;
            else if (String.Compare(sStyle, "Strikeout") == 0)
                FS = FontStyle.Strikeout;
            else if (String.Compare(sStyle, "Underline") == 0)
                FS = FontStyle.Underline;
            else
                Enum.TryParse(sStyle, out FS);

            return FS;
        }

        /// <summary>
        /// Called from Dispose(true). Each member is checked for null, so members never assigned
        /// are skipped.
        /// </summary>
        private void ReleaseResources()
        {
            if (components != null) components.Dispose();
            if (formSettings != null) formSettings.Dispose();
            if (P != null) P.Dispose();
        }

        /// <summary>
        /// Maps a combo index to a DashStyle in the same order as the combo items "Solid", "Dot",
        /// "Dash", "Dash Dot". For example, index 3 gives DashDot. Index -1 (no selection) and any
        /// other out-of-range value fall to Solid.
        /// </summary>
        public static DashStyle ConvertToStyle(int iStyle)
        {
            DashStyle myStyle;
            switch (iStyle)
            {
                case 0:
                    myStyle = DashStyle.Solid;
                    break;

                case 1:
                    myStyle = DashStyle.Dot;
                    break;

                case 2:
                    myStyle = DashStyle.Dash;
                    break;

                case 3:
                    myStyle = DashStyle.DashDot;
                    break;

                default:
                    myStyle = DashStyle.Solid;
                    break;
            }
            return myStyle;
        }

        /// <summary>
        /// This copies colours, line styles, grid flags and iPenWidth field by field. Anything that
        /// PlotObjects holds outside this list is not transferred in either direction. The scale
        /// colour is among them, so the Scale Labels button starts with the chart's colour.
        /// </summary>
        private void CopyPlot(PlotObjects Source, PlotObjects Dest)
        {
            Dest.BackgroundColor = Source.BackgroundColor;
            Dest.bDrawHorzGrid = Source.bDrawHorzGrid;
            Dest.bDrawVertGrid = Source.bDrawVertGrid;
            Dest.ForegroundColor = Source.ForegroundColor;
            Dest.HorzGridColor = Source.HorzGridColor;
            Dest.HorzGridLType = Source.HorzGridLType;
            Dest.iPenWidth = Source.iPenWidth;

            Dest.PressureLType1 = Source.PressureLType1;
            Dest.PressureLType2 = Source.PressureLType2;
            Dest.PressureLType3 = Source.PressureLType3;
            Dest.PressureLType4 = Source.PressureLType4;
            Dest.TemperatureLType1 = Source.TemperatureLType1;
            Dest.TemperatureLType2 = Source.TemperatureLType2;
            Dest.TemperatureLType3 = Source.TemperatureLType3;
            Dest.TemperatureLType4 = Source.TemperatureLType4;
            Dest.VolumeLType1 = Source.VolumeLType1;
            Dest.VolumeLType2 = Source.VolumeLType2;
            Dest.VolumeLType3 = Source.VolumeLType3;
            Dest.VolumeLType4 = Source.VolumeLType4;
            Dest.UnKnownLType1 = Source.UnKnownLType1;
            Dest.UnKnownLType2 = Source.UnKnownLType2;
            Dest.UnKnownLType3 = Source.UnKnownLType3;
            Dest.UnKnownLType4 = Source.UnKnownLType4;

            Dest.PressureColor1 = Source.PressureColor1;
            Dest.PressureColor2 = Source.PressureColor2;
            Dest.PressureColor3 = Source.PressureColor3;
            Dest.PressureColor4 = Source.PressureColor4;
            Dest.TemperatureColor1 = Source.TemperatureColor1;
            Dest.TemperatureColor2 = Source.TemperatureColor2;
            Dest.TemperatureColor3 = Source.TemperatureColor3;
            Dest.TemperatureColor4 = Source.TemperatureColor4;
            Dest.VolumeColor = Source.VolumeColor;
            Dest.UnKnownColor = Source.UnKnownColor;
            Dest.TimeColor = Source.TimeColor;
            Dest.ScaleColor = Source.ScaleColor;
            Dest.VertGridColor = Source.VertGridColor;
            Dest.VertGridLType = Source.VertGridLType;
        }
        /// <summary>
        /// Copies the on-screen selections into PP. Colours come from the buttons' BackColor, and
        /// line types come from the combo indexes via ConvertToStyle. Fields not assigned here,
        /// such as ScaleColor, ForegroundColor, iPenWidth and the UnKnown and Volume 2 to 4 line
        /// types, keep whatever PP already held. Line widths and the font are not passed into PP;
        /// SetUserGraphObjects persists them.
        /// </summary>
        private void SetUserSelectedToPlotTypes(PlotObjects PP)
        {
            PP.BackgroundColor = BTBackground.BackColor;
            PP.UnKnownColor = BTUnknown1.BackColor;
            PP.HorzGridColor = BTHorzGrid.BackColor;
            PP.VertGridColor = BTVertGrid.BackColor;
            PP.TimeColor = BTTime.BackColor;

            PP.PressureColor1 = BTPressure1.BackColor;
            PP.PressureColor2 = BTPressure2.BackColor;
            PP.PressureColor3 = BTPressure3.BackColor;
            PP.PressureColor4 = BTPressure4.BackColor;
            PP.TemperatureColor1 = BTTemperature1.BackColor;
            PP.TemperatureColor2 = BTTemperature2.BackColor;
            PP.TemperatureColor3 = BTTemperature3.BackColor;
            PP.TemperatureColor4 = BTTemperature4.BackColor;
            PP.VolumeColor = BTVolume.BackColor;

            PP.bDrawHorzGrid = CBXHorzGrid.Checked;
            PP.bDrawVertGrid = CBXVertGrid.Checked;

            PP.PressureLType1 = ConvertToStyle(CBPressureLType1.SelectedIndex);
            PP.PressureLType2 = ConvertToStyle(CBPressureLType2.SelectedIndex);
            PP.PressureLType3 = ConvertToStyle(CBPressureLType3.SelectedIndex);
            PP.PressureLType4 = ConvertToStyle(CBPressureLType4.SelectedIndex);
            PP.TemperatureLType1 = ConvertToStyle(CBTemperatureLType1.SelectedIndex);
            PP.TemperatureLType2 = ConvertToStyle(CBTemperatureLType2.SelectedIndex);
            PP.TemperatureLType3 = ConvertToStyle(CBTemperatureLType3.SelectedIndex);
            PP.TemperatureLType4 = ConvertToStyle(CBTemperatureLType4.SelectedIndex);
            PP.VolumeLType1 = ConvertToStyle(CBVolumeLType1.SelectedIndex);
            PP.VertGridLType = ConvertToStyle(CBVertGridLineType.SelectedIndex);
            PP.HorzGridLType = ConvertToStyle(CBHorzGridLineType.SelectedIndex);
        }

        /// <summary>
        /// Writes each setting control into formSettings under the same keys the constructor reads,
        /// all as strings. Nothing reaches storage until BTOK_Click calls SaveUserData afterwards.
        /// </summary>
        private void SetUserGraphObjects()
        {
            string FName;
            float FSize = 0;
            FontStyle TempStyle = FontStyle.Regular;
            string szStyle = null;

            // ToArgb packs alpha, red, green and blue into one signed Int32. Fully opaque colours
            // therefore come out negative, for example opaque black is -16777216, and the
            // constructor's Convert.ToInt32 accepts that text.
            int iA = BTBackground.BackColor.ToArgb();
            formSettings.set_UserSetting("BackGround", iA.ToString());

            iA = BTPressure1.BackColor.ToArgb();
            formSettings.set_UserSetting("PressureColor1", iA.ToString());
            iA = BTPressure2.BackColor.ToArgb();
            formSettings.set_UserSetting("PressureColor2", iA.ToString());
            iA = BTPressure3.BackColor.ToArgb();
            formSettings.set_UserSetting("PressureColor3", iA.ToString());
            iA = BTPressure4.BackColor.ToArgb();
            formSettings.set_UserSetting("PressureColor4", iA.ToString());

            iA = BTTemperature1.BackColor.ToArgb();
            formSettings.set_UserSetting("TemperatureColor1", iA.ToString());
            iA = BTTemperature2.BackColor.ToArgb();
            formSettings.set_UserSetting("TemperatureColor2", iA.ToString());
            iA = BTTemperature3.BackColor.ToArgb();
            formSettings.set_UserSetting("TemperatureColor3", iA.ToString());
            iA = BTTemperature4.BackColor.ToArgb();
            formSettings.set_UserSetting("TemperatureColor4", iA.ToString());

            iA = BTUnknown1.BackColor.ToArgb();
            formSettings.set_UserSetting("Unknown1", iA.ToString());

            iA = BTHorzGrid.BackColor.ToArgb();
            formSettings.set_UserSetting("HorzGridColor", iA.ToString());
            iA = BTVertGrid.BackColor.ToArgb();
            formSettings.set_UserSetting("VertGridColor", iA.ToString());

            iA = BTTime.BackColor.ToArgb();
            formSettings.set_UserSetting("TimeColor", iA.ToString());

            iA = BTScaling.BackColor.ToArgb();
            formSettings.set_UserSetting("ScaleColor", iA.ToString());

            iA = BTVolume.BackColor.ToArgb();
            formSettings.set_UserSetting("VolumeColor", iA.ToString());

            // bool.ToString yields "True" or "False", the form Convert.ToBoolean reads back.
            bool bX;
            bX = CBXHorzGrid.Checked;
            formSettings.set_UserSetting("HorzGridChecked", bX.ToString());

            bX = CBXVertGrid.Checked;
            formSettings.set_UserSetting("VertGridChecked", bX.ToString());

            int X;

            // SelectedIndex is -1 when nothing is selected; that value is stored as "-1" and
            // restores as no selection.
            X = CBPressureLType1.SelectedIndex;
            formSettings.set_UserSetting("PressureLType1", X.ToString());

            X = CBPressureLType2.SelectedIndex;
            formSettings.set_UserSetting("PressureLType2", X.ToString());

            X = CBPressureLType3.SelectedIndex;
            formSettings.set_UserSetting("PressureLType3", X.ToString());

            X = CBPressureLType4.SelectedIndex;
            formSettings.set_UserSetting("PressureLType4", X.ToString());

            X = CBTemperatureLType1.SelectedIndex;
            formSettings.set_UserSetting("TemperatureLType1", X.ToString());

            X = CBTemperatureLType2.SelectedIndex;
            formSettings.set_UserSetting("TemperatureLType2", X.ToString());

            X = CBTemperatureLType3.SelectedIndex;
            formSettings.set_UserSetting("TemperatureLType3", X.ToString());

            X = CBTemperatureLType4.SelectedIndex;
            formSettings.set_UserSetting("TemperatureLType4", X.ToString());

            X = CBVolumeLType1.SelectedIndex;
            formSettings.set_UserSetting("VolumeLType1", X.ToString());

            X = CBUnknownLType1.SelectedIndex;
            formSettings.set_UserSetting("UnknownLType1", X.ToString());

            X = CBHorzGridLineType.SelectedIndex;
            formSettings.set_UserSetting("HorzGridLineType", X.ToString());

            X = CBVertGridLineType.SelectedIndex;
            formSettings.set_UserSetting("VertGridLineType", X.ToString());

            Decimal D;

            // The spinners have no decimal places, so a value such as 3 is stored as "3", which
            // Convert.ToInt32 parses back.
            D = UDPressureWidth1.Value;
            formSettings.set_UserSetting("PressureWidth1", D.ToString());

            D = UDPressureWidth2.Value;
            formSettings.set_UserSetting("PressureWidth2", D.ToString());

            D = UDPressureWidth3.Value;
            formSettings.set_UserSetting("PressureWidth3", D.ToString());

            D = UDPressureWidth4.Value;
            formSettings.set_UserSetting("PressureWidth4", D.ToString());

            D = UDTemperatureWidth1.Value;
            formSettings.set_UserSetting("TemperatureWidth1", D.ToString());

            D = UDTemperatureWidth2.Value;
            formSettings.set_UserSetting("TemperatureWidth2", D.ToString());

            D = UDTemperatureWidth3.Value;
            formSettings.set_UserSetting("TemperatureWidth3", D.ToString());

            D = UDTemperatureWidth4.Value;
            formSettings.set_UserSetting("TemperatureWidth4", D.ToString());

            D = UDVolumeWidth.Value;
            formSettings.set_UserSetting("VolumeWidth1", D.ToString());

            D = UDVertGridWidth.Value;
            formSettings.set_UserSetting("VertGridWidth", D.ToString());

            D = UDHorzGridWidth.Value;
            formSettings.set_UserSetting("HorzGridWidth", D.ToString());

            D = UDUnKnownWidth.Value;
            formSettings.set_UserSetting("UnknownWidth1", D.ToString());

            // Saves the font currently shown in TBFont, whether it came from storage, the designer
            // or the font dialog.
            FName = TBFont.Font.Name.ToString();
            formSettings.set_UserSetting("FontName", FName);

            FSize = TBFont.Font.Size;
            formSettings.set_UserSetting("FontSize", FSize.ToString());

            TempStyle = TBFont.Font.Style;
            // Single styles get their name; combined flags are stored by their enum names, such
            // as "Bold, Italic".
            switch (TempStyle)
            {
                case FontStyle.Regular:
                    szStyle = "Regular";
                    break;

                case FontStyle.Bold:
                    szStyle = "Bold";
                    break;

                case FontStyle.Italic:
                    szStyle = "Italic";
                    break;

                case FontStyle.Italic | FontStyle.Bold:
                    break;

                case FontStyle.Underline:
                    szStyle = "Underline";
                    break;

                case FontStyle.Underline | FontStyle.Bold:
                    break;

                case FontStyle.Italic | FontStyle.Underline:
                    break;

                case FontStyle.Italic | FontStyle.Underline | FontStyle.Bold:
                    break;

                case FontStyle.Strikeout:
                    szStyle = "Strikeout";
                    break;
            }
            // Combined flags skip every named case and leave szStyle null. They are then stored as
            // enum text, for example "Bold, Italic", which Enum.TryParse in the constructor and
            // GetFontStyle turns back into the same flags.
            if (szStyle == null)
                szStyle = TempStyle.ToString();
            formSettings.set_UserSetting("FontStyle", szStyle);
        }
        /// <summary>
        /// Creates and lays out the controls. Every width spinner is limited to 1..5 and starts at
        /// 1, both grid check boxes start checked, and each line-type combo is a DropDownList
        /// holding the four items in ConvertToStyle's order. All fifteen colour buttons route Click
        /// to BTPressure1_Click. The bottom panel carries Apply (BTOK), Change Font and Quit
        /// (BTCancel), and the form stays TopMost.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.BTFont = new System.Windows.Forms.Button();
            this.BTOK = new System.Windows.Forms.Button();
            this.BTCancel = new System.Windows.Forms.Button();
            this.BTBackground = new System.Windows.Forms.Button();
            this.BTPressure1 = new System.Windows.Forms.Button();
            this.BTTime = new System.Windows.Forms.Button();
            this.BTScaling = new System.Windows.Forms.Button();
            this.BTVertGrid = new System.Windows.Forms.Button();
            this.BTHorzGrid = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.CBXVertGrid = new System.Windows.Forms.CheckBox();
            this.CBXHorzGrid = new System.Windows.Forms.CheckBox();
            this.CBPressureLType1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.CBVertGridLineType = new System.Windows.Forms.ComboBox();
            this.CBHorzGridLineType = new System.Windows.Forms.ComboBox();
            this.CBPressureLType2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.BTPressure2 = new System.Windows.Forms.Button();
            this.CBPressureLType3 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.BTPressure3 = new System.Windows.Forms.Button();
            this.CBPressureLType4 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.BTPressure4 = new System.Windows.Forms.Button();
            this.CBTemperatureLType1 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.BTTemperature1 = new System.Windows.Forms.Button();
            this.CBTemperatureLType2 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.BTTemperature2 = new System.Windows.Forms.Button();
            this.CBTemperatureLType3 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.BTTemperature3 = new System.Windows.Forms.Button();
            this.CBTemperatureLType4 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.BTTemperature4 = new System.Windows.Forms.Button();
            this.CBVolumeLType1 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.BTVolume = new System.Windows.Forms.Button();
            this.CBUnknownLType1 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.BTUnknown1 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.UDPressureWidth1 = new System.Windows.Forms.NumericUpDown();
            this.UDPressureWidth2 = new System.Windows.Forms.NumericUpDown();
            this.UDPressureWidth3 = new System.Windows.Forms.NumericUpDown();
            this.UDPressureWidth4 = new System.Windows.Forms.NumericUpDown();
            this.UDTemperatureWidth1 = new System.Windows.Forms.NumericUpDown();
            this.UDTemperatureWidth2 = new System.Windows.Forms.NumericUpDown();
            this.UDTemperatureWidth3 = new System.Windows.Forms.NumericUpDown();
            this.UDTemperatureWidth4 = new System.Windows.Forms.NumericUpDown();
            this.UDVolumeWidth = new System.Windows.Forms.NumericUpDown();
            this.UDUnKnownWidth = new System.Windows.Forms.NumericUpDown();
            this.UDVertGridWidth = new System.Windows.Forms.NumericUpDown();
            this.UDHorzGridWidth = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TBFont = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UDPressureWidth1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDPressureWidth2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDPressureWidth3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDPressureWidth4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDTemperatureWidth1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDTemperatureWidth2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDTemperatureWidth3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDTemperatureWidth4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDVolumeWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDUnKnownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDVertGridWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDHorzGridWidth)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.BTFont);
            this.panel1.Controls.Add(this.BTOK);
            this.panel1.Controls.Add(this.BTCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 423);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(397, 49);
            this.panel1.TabIndex = 0;
            // 
            // BTFont
            // 
            this.BTFont.BackColor = System.Drawing.SystemColors.Control;
            this.BTFont.Location = new System.Drawing.Point(164, 14);
            this.BTFont.Name = "BTFont";
            this.BTFont.Size = new System.Drawing.Size(79, 23);
            this.BTFont.TabIndex = 78;
            this.BTFont.Text = "Change Font";
            this.BTFont.UseVisualStyleBackColor = false;
            this.BTFont.Click += new System.EventHandler(this.BTFont_Click);
            // 
            // BTOK
            // 
            this.BTOK.BackColor = System.Drawing.SystemColors.Control;
            this.BTOK.Location = new System.Drawing.Point(34, 14);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(75, 23);
            this.BTOK.TabIndex = 1;
            this.BTOK.Text = "Apply";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // 
            // BTCancel
            // 
            this.BTCancel.BackColor = System.Drawing.SystemColors.Control;
            this.BTCancel.Location = new System.Drawing.Point(287, 14);
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.Size = new System.Drawing.Size(75, 23);
            this.BTCancel.TabIndex = 0;
            this.BTCancel.Text = "Quit";
            this.BTCancel.UseVisualStyleBackColor = true;
            this.BTCancel.Click += new System.EventHandler(this.BTCancel_Click);
            // 
            // BTBackground
            // 
            this.BTBackground.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTBackground.Location = new System.Drawing.Point(130, 389);
            this.BTBackground.Name = "BTBackground";
            this.BTBackground.Size = new System.Drawing.Size(76, 18);
            this.BTBackground.TabIndex = 1;
            this.BTBackground.UseVisualStyleBackColor = true;
            this.BTBackground.Click += new System.EventHandler(this.BTPressure1_Click);
            // 
            // BTPressure1
            // 
            this.BTPressure1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTPressure1.Location = new System.Drawing.Point(130, 27);
            this.BTPressure1.Name = "BTPressure1";
            this.BTPressure1.Size = new System.Drawing.Size(76, 18);
            this.BTPressure1.TabIndex = 2;
            this.BTPressure1.UseVisualStyleBackColor = true;
            this.BTPressure1.Click += new System.EventHandler(this.BTPressure1_Click);
            // 
            // BTTime
            // 
            this.BTTime.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTTime.Location = new System.Drawing.Point(130, 341);
            this.BTTime.Name = "BTTime";
            this.BTTime.Size = new System.Drawing.Size(76, 18);
            this.BTTime.TabIndex = 3;
            this.BTTime.UseVisualStyleBackColor = true;
            this.BTTime.Click += new System.EventHandler(this.BTPressure1_Click);
            // 
            // BTScaling
            // 
            this.BTScaling.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTScaling.Location = new System.Drawing.Point(130, 365);
            this.BTScaling.Name = "BTScaling";
            this.BTScaling.Size = new System.Drawing.Size(76, 18);
            this.BTScaling.TabIndex = 4;
            this.BTScaling.UseVisualStyleBackColor = true;
            this.BTScaling.Click += new System.EventHandler(this.BTPressure1_Click);
            // 
            // BTVertGrid
            // 
            this.BTVertGrid.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTVertGrid.Location = new System.Drawing.Point(130, 283);
            this.BTVertGrid.Name = "BTVertGrid";
            this.BTVertGrid.Size = new System.Drawing.Size(76, 18);
            this.BTVertGrid.TabIndex = 5;
            this.BTVertGrid.UseVisualStyleBackColor = true;
            this.BTVertGrid.Click += new System.EventHandler(this.BTPressure1_Click);
            // 
            // BTHorzGrid
            // 
            this.BTHorzGrid.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTHorzGrid.Location = new System.Drawing.Point(130, 307);
            this.BTHorzGrid.Name = "BTHorzGrid";
            this.BTHorzGrid.Size = new System.Drawing.Size(76, 18);
            this.BTHorzGrid.TabIndex = 6;
            this.BTHorzGrid.UseVisualStyleBackColor = true;
            this.BTHorzGrid.Click += new System.EventHandler(this.BTPressure1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 392);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "  Background";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(53, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Pressure 1";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(39, 346);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "  Time Labels";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(42, 368);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Scale Labels";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label7.Location = new System.Drawing.Point(152, 9);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(36, 13);
            label7.TabIndex = 13;
            label7.Text = "Colors";
            // 
            // CBXVertGrid
            // 
            this.CBXVertGrid.AutoSize = true;
            this.CBXVertGrid.Checked = true;
            this.CBXVertGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CBXVertGrid.Location = new System.Drawing.Point(12, 283);
            this.CBXVertGrid.Name = "CBXVertGrid";
            this.CBXVertGrid.Size = new System.Drawing.Size(101, 17);
            this.CBXVertGrid.TabIndex = 14;
            this.CBXVertGrid.Text = "      Vertical Grid";
            this.CBXVertGrid.UseVisualStyleBackColor = true;
            // 
            // CBXHorzGrid
            // 
            this.CBXHorzGrid.AutoSize = true;
            this.CBXHorzGrid.Checked = true;
            this.CBXHorzGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CBXHorzGrid.Location = new System.Drawing.Point(12, 307);
            this.CBXHorzGrid.Name = "CBXHorzGrid";
            this.CBXHorzGrid.Size = new System.Drawing.Size(101, 17);
            this.CBXHorzGrid.TabIndex = 15;
            this.CBXHorzGrid.Text = "  Horizontal Grid";
            this.CBXHorzGrid.UseVisualStyleBackColor = true;
            // 
            // CBPressureLType1
            // 
            this.CBPressureLType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPressureLType1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBPressureLType1.FormattingEnabled = true;
            this.CBPressureLType1.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "Dash Dot"});
            this.CBPressureLType1.Location = new System.Drawing.Point(222, 26);
            this.CBPressureLType1.Name = "CBPressureLType1";
            this.CBPressureLType1.Size = new System.Drawing.Size(88, 21);
            this.CBPressureLType1.TabIndex = 16;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label5.Location = new System.Drawing.Point(235, 9);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(54, 13);
            label5.TabIndex = 17;
            label5.Text = "Line Type";
            // 
            // CBVertGridLineType
            // 
            this.CBVertGridLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBVertGridLineType.FormattingEnabled = true;
            this.CBVertGridLineType.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "Dash Dot"});
            this.CBVertGridLineType.Location = new System.Drawing.Point(222, 283);
            this.CBVertGridLineType.Name = "CBVertGridLineType";
            this.CBVertGridLineType.Size = new System.Drawing.Size(88, 21);
            this.CBVertGridLineType.TabIndex = 20;
            // 
            // CBHorzGridLineType
            // 
            this.CBHorzGridLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBHorzGridLineType.FormattingEnabled = true;
            this.CBHorzGridLineType.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "Dash Dot"});
            this.CBHorzGridLineType.Location = new System.Drawing.Point(222, 307);
            this.CBHorzGridLineType.Name = "CBHorzGridLineType";
            this.CBHorzGridLineType.Size = new System.Drawing.Size(88, 21);
            this.CBHorzGridLineType.TabIndex = 21;
            // 
            // CBPressureLType2
            // 
            this.CBPressureLType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPressureLType2.FormattingEnabled = true;
            this.CBPressureLType2.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "Dash Dot"});
            this.CBPressureLType2.Location = new System.Drawing.Point(222, 48);
            this.CBPressureLType2.Name = "CBPressureLType2";
            this.CBPressureLType2.Size = new System.Drawing.Size(88, 21);
            this.CBPressureLType2.TabIndex = 24;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(53, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "Pressure 2";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BTPressure2
            // 
            this.BTPressure2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTPressure2.Location = new System.Drawing.Point(130, 49);
            this.BTPressure2.Name = "BTPressure2";
            this.BTPressure2.Size = new System.Drawing.Size(76, 18);
            this.BTPressure2.TabIndex = 22;
            this.BTPressure2.UseVisualStyleBackColor = true;
            this.BTPressure2.Click += new System.EventHandler(this.BTPressure1_Click);
            // 
            // CBPressureLType3
            // 
            this.CBPressureLType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPressureLType3.FormattingEnabled = true;
            this.CBPressureLType3.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "Dash Dot"});
            this.CBPressureLType3.Location = new System.Drawing.Point(222, 70);
            this.CBPressureLType3.Name = "CBPressureLType3";
            this.CBPressureLType3.Size = new System.Drawing.Size(88, 21);
            this.CBPressureLType3.TabIndex = 27;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(53, 74);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 26;
            this.label8.Text = "Pressure 3";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BTPressure3
            // 
            this.BTPressure3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTPressure3.Location = new System.Drawing.Point(130, 71);
            this.BTPressure3.Name = "BTPressure3";
            this.BTPressure3.Size = new System.Drawing.Size(76, 18);
            this.BTPressure3.TabIndex = 25;
            this.BTPressure3.UseVisualStyleBackColor = true;
            this.BTPressure3.Click += new System.EventHandler(this.BTPressure1_Click);
            // 
            // CBPressureLType4
            // 
            this.CBPressureLType4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPressureLType4.FormattingEnabled = true;
            this.CBPressureLType4.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "Dash Dot"});
            this.CBPressureLType4.Location = new System.Drawing.Point(222, 92);
            this.CBPressureLType4.Name = "CBPressureLType4";
            this.CBPressureLType4.Size = new System.Drawing.Size(88, 21);
            this.CBPressureLType4.TabIndex = 30;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(53, 98);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 13);
            this.label9.TabIndex = 29;
            this.label9.Text = "Pressure 4";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BTPressure4
            // 
            this.BTPressure4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTPressure4.Location = new System.Drawing.Point(130, 95);
            this.BTPressure4.Name = "BTPressure4";
            this.BTPressure4.Size = new System.Drawing.Size(76, 18);
            this.BTPressure4.TabIndex = 28;
            this.BTPressure4.UseVisualStyleBackColor = true;
            this.BTPressure4.Click += new System.EventHandler(this.BTPressure1_Click);
            // 
            // CBTemperatureLType1
            // 
            this.CBTemperatureLType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBTemperatureLType1.FormattingEnabled = true;
            this.CBTemperatureLType1.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "Dash Dot"});
            this.CBTemperatureLType1.Location = new System.Drawing.Point(222, 128);
            this.CBTemperatureLType1.Name = "CBTemperatureLType1";
            this.CBTemperatureLType1.Size = new System.Drawing.Size(88, 21);
            this.CBTemperatureLType1.TabIndex = 33;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(34, 131);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(76, 13);
            this.label10.TabIndex = 32;
            this.label10.Text = "Temperature 1";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BTTemperature1
            // 
            this.BTTemperature1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTTemperature1.Location = new System.Drawing.Point(130, 128);
            this.BTTemperature1.Name = "BTTemperature1";
            this.BTTemperature1.Size = new System.Drawing.Size(76, 18);
            this.BTTemperature1.TabIndex = 31;
            this.BTTemperature1.UseVisualStyleBackColor = true;
            this.BTTemperature1.Click += new System.EventHandler(this.BTPressure1_Click);
            // 
            // CBTemperatureLType2
            // 
            this.CBTemperatureLType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBTemperatureLType2.FormattingEnabled = true;
            this.CBTemperatureLType2.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "Dash Dot"});
            this.CBTemperatureLType2.Location = new System.Drawing.Point(222, 152);
            this.CBTemperatureLType2.Name = "CBTemperatureLType2";
            this.CBTemperatureLType2.Size = new System.Drawing.Size(88, 21);
            this.CBTemperatureLType2.TabIndex = 36;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(34, 152);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(76, 13);
            this.label11.TabIndex = 35;
            this.label11.Text = "Temperature 2";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BTTemperature2
            // 
            this.BTTemperature2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTTemperature2.Location = new System.Drawing.Point(130, 150);
            this.BTTemperature2.Name = "BTTemperature2";
            this.BTTemperature2.Size = new System.Drawing.Size(76, 18);
            this.BTTemperature2.TabIndex = 34;
            this.BTTemperature2.UseVisualStyleBackColor = true;
            this.BTTemperature2.Click += new System.EventHandler(this.BTPressure1_Click);
            // 
            // CBTemperatureLType3
            // 
            this.CBTemperatureLType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBTemperatureLType3.FormattingEnabled = true;
            this.CBTemperatureLType3.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "Dash Dot"});
            this.CBTemperatureLType3.Location = new System.Drawing.Point(222, 174);
            this.CBTemperatureLType3.Name = "CBTemperatureLType3";
            this.CBTemperatureLType3.Size = new System.Drawing.Size(88, 21);
            this.CBTemperatureLType3.TabIndex = 39;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(34, 174);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(76, 13);
            this.label12.TabIndex = 38;
            this.label12.Text = "Temperature 3";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BTTemperature3
            // 
            this.BTTemperature3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTTemperature3.Location = new System.Drawing.Point(130, 172);
            this.BTTemperature3.Name = "BTTemperature3";
            this.BTTemperature3.Size = new System.Drawing.Size(76, 18);
            this.BTTemperature3.TabIndex = 37;
            this.BTTemperature3.UseVisualStyleBackColor = true;
            this.BTTemperature3.Click += new System.EventHandler(this.BTPressure1_Click);
            // 
            // CBTemperatureLType4
            // 
            this.CBTemperatureLType4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBTemperatureLType4.FormattingEnabled = true;
            this.CBTemperatureLType4.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "Dash Dot"});
            this.CBTemperatureLType4.Location = new System.Drawing.Point(222, 196);
            this.CBTemperatureLType4.Name = "CBTemperatureLType4";
            this.CBTemperatureLType4.Size = new System.Drawing.Size(88, 21);
            this.CBTemperatureLType4.TabIndex = 42;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(34, 196);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(76, 13);
            this.label13.TabIndex = 41;
            this.label13.Text = "Temperature 4";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BTTemperature4
            // 
            this.BTTemperature4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTTemperature4.Location = new System.Drawing.Point(130, 196);
            this.BTTemperature4.Name = "BTTemperature4";
            this.BTTemperature4.Size = new System.Drawing.Size(76, 18);
            this.BTTemperature4.TabIndex = 40;
            this.BTTemperature4.UseVisualStyleBackColor = true;
            this.BTTemperature4.Click += new System.EventHandler(this.BTPressure1_Click);
            // 
            // CBVolumeLType1
            // 
            this.CBVolumeLType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBVolumeLType1.FormattingEnabled = true;
            this.CBVolumeLType1.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "Dash Dot"});
            this.CBVolumeLType1.Location = new System.Drawing.Point(222, 232);
            this.CBVolumeLType1.Name = "CBVolumeLType1";
            this.CBVolumeLType1.Size = new System.Drawing.Size(88, 21);
            this.CBVolumeLType1.TabIndex = 45;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(68, 232);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(42, 13);
            this.label14.TabIndex = 44;
            this.label14.Text = "Volume";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BTVolume
            // 
            this.BTVolume.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTVolume.Location = new System.Drawing.Point(130, 232);
            this.BTVolume.Name = "BTVolume";
            this.BTVolume.Size = new System.Drawing.Size(76, 18);
            this.BTVolume.TabIndex = 43;
            this.BTVolume.UseVisualStyleBackColor = true;
            this.BTVolume.Click += new System.EventHandler(this.BTPressure1_Click);
            // 
            // CBUnknownLType1
            // 
            this.CBUnknownLType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBUnknownLType1.FormattingEnabled = true;
            this.CBUnknownLType1.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "Dash Dot"});
            this.CBUnknownLType1.Location = new System.Drawing.Point(222, 254);
            this.CBUnknownLType1.Name = "CBUnknownLType1";
            this.CBUnknownLType1.Size = new System.Drawing.Size(88, 21);
            this.CBUnknownLType1.TabIndex = 48;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(37, 254);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(73, 13);
            this.label15.TabIndex = 47;
            this.label15.Text = "Unknown API";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BTUnknown1
            // 
            this.BTUnknown1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTUnknown1.Location = new System.Drawing.Point(130, 254);
            this.BTUnknown1.Name = "BTUnknown1";
            this.BTUnknown1.Size = new System.Drawing.Size(76, 18);
            this.BTUnknown1.TabIndex = 46;
            this.BTUnknown1.UseVisualStyleBackColor = true;
            this.BTUnknown1.Click += new System.EventHandler(this.BTPressure1_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label16.Location = new System.Drawing.Point(304, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(58, 13);
            this.label16.TabIndex = 50;
            this.label16.Text = "Line Width";
            // 
            // UDPressureWidth1
            // 
            this.UDPressureWidth1.Location = new System.Drawing.Point(324, 25);
            this.UDPressureWidth1.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.UDPressureWidth1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UDPressureWidth1.Name = "UDPressureWidth1";
            this.UDPressureWidth1.Size = new System.Drawing.Size(38, 20);
            this.UDPressureWidth1.TabIndex = 62;
            this.UDPressureWidth1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // UDPressureWidth2
            // 
            this.UDPressureWidth2.Location = new System.Drawing.Point(324, 47);
            this.UDPressureWidth2.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.UDPressureWidth2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UDPressureWidth2.Name = "UDPressureWidth2";
            this.UDPressureWidth2.Size = new System.Drawing.Size(38, 20);
            this.UDPressureWidth2.TabIndex = 63;
            this.UDPressureWidth2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // UDPressureWidth3
            // 
            this.UDPressureWidth3.Location = new System.Drawing.Point(324, 70);
            this.UDPressureWidth3.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.UDPressureWidth3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UDPressureWidth3.Name = "UDPressureWidth3";
            this.UDPressureWidth3.Size = new System.Drawing.Size(38, 20);
            this.UDPressureWidth3.TabIndex = 64;
            this.UDPressureWidth3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // UDPressureWidth4
            // 
            this.UDPressureWidth4.Location = new System.Drawing.Point(324, 93);
            this.UDPressureWidth4.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.UDPressureWidth4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UDPressureWidth4.Name = "UDPressureWidth4";
            this.UDPressureWidth4.Size = new System.Drawing.Size(38, 20);
            this.UDPressureWidth4.TabIndex = 65;
            this.UDPressureWidth4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // UDTemperatureWidth1
            // 
            this.UDTemperatureWidth1.Location = new System.Drawing.Point(324, 131);
            this.UDTemperatureWidth1.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.UDTemperatureWidth1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UDTemperatureWidth1.Name = "UDTemperatureWidth1";
            this.UDTemperatureWidth1.Size = new System.Drawing.Size(38, 20);
            this.UDTemperatureWidth1.TabIndex = 66;
            this.UDTemperatureWidth1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // UDTemperatureWidth2
            // 
            this.UDTemperatureWidth2.Location = new System.Drawing.Point(324, 151);
            this.UDTemperatureWidth2.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.UDTemperatureWidth2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UDTemperatureWidth2.Name = "UDTemperatureWidth2";
            this.UDTemperatureWidth2.Size = new System.Drawing.Size(38, 20);
            this.UDTemperatureWidth2.TabIndex = 67;
            this.UDTemperatureWidth2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // UDTemperatureWidth3
            // 
            this.UDTemperatureWidth3.Location = new System.Drawing.Point(324, 174);
            this.UDTemperatureWidth3.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.UDTemperatureWidth3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UDTemperatureWidth3.Name = "UDTemperatureWidth3";
            this.UDTemperatureWidth3.Size = new System.Drawing.Size(38, 20);
            this.UDTemperatureWidth3.TabIndex = 68;
            this.UDTemperatureWidth3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // UDTemperatureWidth4
            // 
            this.UDTemperatureWidth4.Location = new System.Drawing.Point(324, 197);
            this.UDTemperatureWidth4.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.UDTemperatureWidth4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UDTemperatureWidth4.Name = "UDTemperatureWidth4";
            this.UDTemperatureWidth4.Size = new System.Drawing.Size(38, 20);
            this.UDTemperatureWidth4.TabIndex = 69;
            this.UDTemperatureWidth4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // UDVolumeWidth
            // 
            this.UDVolumeWidth.Location = new System.Drawing.Point(324, 233);
            this.UDVolumeWidth.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.UDVolumeWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UDVolumeWidth.Name = "UDVolumeWidth";
            this.UDVolumeWidth.Size = new System.Drawing.Size(38, 20);
            this.UDVolumeWidth.TabIndex = 70;
            this.UDVolumeWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // UDUnKnownWidth
            // 
            this.UDUnKnownWidth.Location = new System.Drawing.Point(324, 255);
            this.UDUnKnownWidth.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.UDUnKnownWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UDUnKnownWidth.Name = "UDUnKnownWidth";
            this.UDUnKnownWidth.Size = new System.Drawing.Size(38, 20);
            this.UDUnKnownWidth.TabIndex = 71;
            this.UDUnKnownWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // UDVertGridWidth
            // 
            this.UDVertGridWidth.Location = new System.Drawing.Point(324, 283);
            this.UDVertGridWidth.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.UDVertGridWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UDVertGridWidth.Name = "UDVertGridWidth";
            this.UDVertGridWidth.Size = new System.Drawing.Size(38, 20);
            this.UDVertGridWidth.TabIndex = 72;
            this.UDVertGridWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // UDHorzGridWidth
            // 
            this.UDHorzGridWidth.Location = new System.Drawing.Point(324, 308);
            this.UDHorzGridWidth.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.UDHorzGridWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UDHorzGridWidth.Name = "UDHorzGridWidth";
            this.UDHorzGridWidth.Size = new System.Drawing.Size(38, 20);
            this.UDHorzGridWidth.TabIndex = 73;
            this.UDHorzGridWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.TBFont);
            this.groupBox1.Location = new System.Drawing.Point(222, 341);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(140, 66);
            this.groupBox1.TabIndex = 76;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Graphic Font";
            // 
            // TBFont
            // 
            this.TBFont.Location = new System.Drawing.Point(34, 24);
            this.TBFont.Name = "TBFont";
            this.TBFont.ReadOnly = true;
            this.TBFont.Size = new System.Drawing.Size(76, 20);
            this.TBFont.TabIndex = 75;
            this.TBFont.Text = "Text";
            this.TBFont.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ChartProp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(397, 472);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.UDHorzGridWidth);
            this.Controls.Add(this.UDVertGridWidth);
            this.Controls.Add(this.UDUnKnownWidth);
            this.Controls.Add(this.UDVolumeWidth);
            this.Controls.Add(this.UDTemperatureWidth4);
            this.Controls.Add(this.UDTemperatureWidth3);
            this.Controls.Add(this.UDTemperatureWidth2);
            this.Controls.Add(this.UDTemperatureWidth1);
            this.Controls.Add(this.UDPressureWidth4);
            this.Controls.Add(this.UDPressureWidth3);
            this.Controls.Add(this.UDPressureWidth2);
            this.Controls.Add(this.UDPressureWidth1);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.CBUnknownLType1);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.BTUnknown1);
            this.Controls.Add(this.CBVolumeLType1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.BTVolume);
            this.Controls.Add(this.CBTemperatureLType4);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.BTTemperature4);
            this.Controls.Add(this.CBTemperatureLType3);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.BTTemperature3);
            this.Controls.Add(this.CBTemperatureLType2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.BTTemperature2);
            this.Controls.Add(this.CBTemperatureLType1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.BTTemperature1);
            this.Controls.Add(this.CBPressureLType4);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.BTPressure4);
            this.Controls.Add(this.CBPressureLType3);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.BTPressure3);
            this.Controls.Add(this.CBPressureLType2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.BTPressure2);
            this.Controls.Add(this.CBHorzGridLineType);
            this.Controls.Add(this.CBVertGridLineType);
            this.Controls.Add(label5);
            this.Controls.Add(this.CBPressureLType1);
            this.Controls.Add(this.CBXHorzGrid);
            this.Controls.Add(this.CBXVertGrid);
            this.Controls.Add(label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BTHorzGrid);
            this.Controls.Add(this.BTVertGrid);
            this.Controls.Add(this.BTScaling);
            this.Controls.Add(this.BTTime);
            this.Controls.Add(this.BTPressure1);
            this.Controls.Add(this.BTBackground);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "ChartProp";
            this.Text = "Chart Properties";
            this.TopMost = true;
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UDPressureWidth1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDPressureWidth2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDPressureWidth3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDPressureWidth4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDTemperatureWidth1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDTemperatureWidth2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDTemperatureWidth3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDTemperatureWidth4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDVolumeWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDUnKnownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDVertGridWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDHorzGridWidth)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Quit closes with DialogResult.Cancel. It writes no settings and does not touch
        /// GLines.Plot, so all changes made in the dialog are dropped.
        /// </summary>
        private void BTCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Apply pushes the selections into the chart, then saves every setting and marks storage
        /// as initialised, so the next dialog opens from stored values.
        /// </summary>
        private void BTOK_Click(object sender, EventArgs e)
        {
            PlotObjects P = null;
            // The dialog is hidden and the wait cursor set before the work. DoEvents lets the hide
            // and cursor change be processed before the copying and saving run.
            this.Hide();
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            // A temporary PlotObjects takes the shared GLines.Plot and the selections over it.
            // CopyPlot then pushes them into GLines.Plot before the temporary is disposed.
            P = new PlotObjects();
            // Seeding the temporary from the chart first means the fields
            // SetUserSelectedToPlotTypes leaves alone are carried back by the second CopyPlot
            // unchanged.
            CopyPlot(GLines.Plot, P);
            SetUserSelectedToPlotTypes(P);
            CopyPlot(P, GLines.Plot);
            if (P != null) P.Dispose();

            // The settings are written after the chart update and before the "Initialized" flag,
            // and all of them are saved together by SaveUserData.
            SetUserGraphObjects();

            formSettings.set_UserSetting("Initialized", "True");
            formSettings.SaveUserData();

            // DialogResult is set to OK only after Close.
            Close();
            this.Cursor = Cursors.Default;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Shows the standard font dialog; only an OK result replaces TBFont's font, which is what
        /// Apply later saves.
        /// </summary>
        private void BTFont_Click(object sender, EventArgs e)
        {
            FontDialog G = null;
            G = new FontDialog();
            if (G.ShowDialog() == DialogResult.OK)
            {
                this.TBFont.Font = G.Font;
            }
            if (G != null) G.Dispose();

        }

        /// <summary>
        /// Builds a PlotObjects from the selections and disposes it at once, then asks the form
        /// held in PaintObj to repaint. The cast throws InvalidCastException unless the
        /// constructor's sender was a Form.
        /// </summary>
        private void BTPreview_Click(object sender, EventArgs e)
        {
            PlotObjects PP = new PlotObjects();
            SetUserSelectedToPlotTypes(PP);
            if (PP != null) PP.Dispose();

            Form F = null;
            F = (Form)PaintObj;
            F.Invalidate();
        }

        /// <summary>
        /// Shared by every colour button, and sender identifies which one was clicked. The chosen
        /// colour is kept only as that button's BackColor; cancelling the colour dialog leaves it
        /// unchanged.
        /// </summary>
        private void BTPressure1_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = null;
            Button B = null;
            B = (Button)sender;

            dlg = new ColorDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Color c = dlg.Color;
                B.BackColor = c;
            }
            if (dlg != null) dlg.Dispose();
        }

        /// <summary>
        /// Owned resources are released only when disposing is true. base.Dispose runs in the
        /// finally block even if ReleaseResources throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(disposing);
        }
    }
}
