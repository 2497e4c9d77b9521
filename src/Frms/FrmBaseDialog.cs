/*
 * Provides a base dialog with shared helpers for building and filling DevComponents combo boxes
 * and filtering TextBox key presses. The constructor fills two per-instance maps keyed by
 * Gx.eFrequencyRange. dicFrequency holds generated frequency strings, and dicFrequencyRangeName
 * holds display labels. InitFrequencyRangeCombo lists the labels, and InitFrequencyCombo lists the
 * frequencies for one chosen range. The power combos are built from minPower and maxPower unless
 * explicit bounds are given. The KeyPress handlers are meant to be attached to TextBox controls,
 * because each one casts sender to TextBox.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DrataVel.Reader.Api.Protocol;
using Gx = DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Language;
namespace DrataVel.Reader.Demo.Frms
{
    public class FrmBaseDialog : BaseForm
    {        
        /// <summary>
        /// Places a control of a coded view on the parent (text left as it is when null).
        /// </summary>
        protected static T Put<T>(Control parent, T control, string text, int x, int y, int width) where T : Control
        {
            // A null text keeps the control's current Text, while an empty string clears it.
            if (text != null)
            {
                control.Text = text;
            }
            control.Location = new System.Drawing.Point(x, y);
            control.Width = width;
            parent.Controls.Add(control);
            // The same typed instance is returned, so the caller can keep a reference to the new
            // control in one expression.
            return control;
        }
        /// <summary>
        /// These are evaluated once, through RCL.Val, when the type is initialized.
        /// </summary>
        public static string GET_SUCCESS = RCL.Val("GET_SUCCESS");
        public static string GET_FAILURE = RCL.Val("GET_FAILURE");
        public static string SET_SUCCESS = RCL.Val("SET_SUCCESS");
        public static string SET_FAILURE = RCL.Val("SET_FAILURE");
        public static string OPTION_SUCCESS = RCL.Val("OPTION_SUCCESS");
        /// <summary>
        /// The parameterless InitPowerCombo uses these bounds. The defaults 0 and 36 produce 37
        /// items.
        /// </summary>
        public int minPower = 0;        
        public int maxPower = 36;        
        public Dictionary<Gx.eFrequencyRange, List<string>> dicFrequency = new Dictionary<Gx.eFrequencyRange, List<string>>();        
        public Dictionary<Gx.eFrequencyRange, string> dicFrequencyRangeName = new Dictionary<Gx.eFrequencyRange, string>();        
        /// <summary>
        /// Each entry is a frequency text followed by a value in parentheses. Unlike dicFrequency,
        /// this table is written out literally and is not produced by Add.
        /// </summary>
        public Dictionary<Gx.eFrequencyRange, List<string>> dicFrequencyRangeChild
            = new Dictionary<Gx.eFrequencyRange, List<string>>
            {
                //CN
                { Gx.eFrequencyRange.CHN, new List<string> { "920.625(80)","921.375(81)","922.125(82)","922.875(83)","923.625(84)","924.375(85)" } },
                //CN2
                { Gx.eFrequencyRange.CHN2, new List<string> { "840.625(14)" } },
                //CN3
                { Gx.eFrequencyRange.CHN3, new List<string> { "840.625(14)" } },
                //FCC
                { Gx.eFrequencyRange.FCC, new List<string> { "903(3)","905(5)","907(7)","909(9)","911(11)","913(13)","915(15)" } },
                //ETSI
                { Gx.eFrequencyRange.ETSI, new List<string> { "865.700(200)" } },
                //KOR
                { Gx.eFrequencyRange.KOR, new List<string> { "917.3(41)","918.5(43)","919.7(45)","920.9(47)" } },
                //KOR2
                { Gx.eFrequencyRange.KOR2, new List<string> { "917.1(47)" } },
                //JP
                { Gx.eFrequencyRange.JP, new List<string> { "916.8(38)" } },
                //JP2
                { Gx.eFrequencyRange.JP2, new List<string> { "917.0(39)" } },
                //JP3
                { Gx.eFrequencyRange.JP3, new List<string> {
                    "902.75(0)","903.75(2)","904.75(4)","905.75(6)","906.75(8)","907.75(10)","908.75(12)","909.75(14)","910.75(16)","911.75(18)",
                    "912.75(20)","913.75(22)","914.75(24)","915.75(26)","916.75(28)","917.75(30)","918.75(32)","919.75(34)","920.75(36)","921.75(38)"} },
                //NZ
                { Gx.eFrequencyRange.NZ, new List<string> { "917.3(41)","918.5(43)","919.7(45)","920.9(47)","864(9)","868(15)" } },
                //TW
                { Gx.eFrequencyRange.TW, new List<string> { "922.25(0)" } },
                //HK
                { Gx.eFrequencyRange.HK, new List<string> { "917.1(0)" } },
                //WRHT
                { Gx.eFrequencyRange.WRHT, new List<string> { "865.700(200)" } },
                  //THAI
                { Gx.eFrequencyRange.THAI, new List<string> { "920.625(80)" } },
            };
        private System.ComponentModel.IContainer components = null;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FrmBaseDialog()
        {
            InitializeComponent();
            // This runs once per instance. Calling it a second time would throw ArgumentException,
            // because Dictionary.Add rejects keys that are already in dicFrequencyRangeName.
            InitFrequencyRange();
        }

        #region Initialize comboBoxFreq
        //  frequency band_pass_the combination of the list       
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitFrequencyRange()
        {
            Initial_dicFrequency();
            Initial_dicFrequencyRangeName();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Initial_dicFrequencyRangeName()
        {
            dicFrequencyRangeName.Add(Gx.eFrequencyRange.CHN, "CHN-920MHz-(920.5-924.5)");
            dicFrequencyRangeName.Add(Gx.eFrequencyRange.CHN2, "CHN2-840MHz-(840.5-844.5)");
            dicFrequencyRangeName.Add(Gx.eFrequencyRange.CHN3, "CHN3-840MHz-(840.6-844.4)");
            dicFrequencyRangeName.Add(Gx.eFrequencyRange.FCC, "FCC- 902-928MHz-(902.75-927.25)");
            dicFrequencyRangeName.Add(Gx.eFrequencyRange.ETSI, "ETSI- 865.7-867.6MHz-(865.7-867.5)");
            dicFrequencyRangeName.Add(Gx.eFrequencyRange.KOR, "KOR- 917-920MHz-(917.1-920.3)");
            dicFrequencyRangeName.Add(Gx.eFrequencyRange.KOR2, "KOR2- 917-920MHz-(917.1-919.1)");
            dicFrequencyRangeName.Add(Gx.eFrequencyRange.JP, "JP- 916-921MHZ-(916.8-918.6)");
            dicFrequencyRangeName.Add(Gx.eFrequencyRange.JP2, "JP2- 916-921MHz-(917.0-918.6)");
            dicFrequencyRangeName.Add(Gx.eFrequencyRange.JP3, "JP3- 916-921MHz-(916.8-917.4)");
            dicFrequencyRangeName.Add(Gx.eFrequencyRange.NZ, "NZ- 864-868MHz-(864-868)");
            dicFrequencyRangeName.Add(Gx.eFrequencyRange.TW, "TW- 922-926MHz-(922.25-925.75)");
            dicFrequencyRangeName.Add(Gx.eFrequencyRange.HK, "HK- 917-924MHz-(917.1-923.3)");
            dicFrequencyRangeName.Add(Gx.eFrequencyRange.WRHT, "WRHT-  865.7-867.6MHz-(865.7-867.5)"); 
            dicFrequencyRangeName.Add(Gx.eFrequencyRange.THAI, "Thai- 920-925MHz-(920.625-924.375)");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Initial_dicFrequency()
        {
            #region CN:           
            Add(Gx.eFrequencyRange.CHN, 920.625f, 924.375f, 0.25f);
            #endregion
            #region CN2:            
            Add(Gx.eFrequencyRange.CHN2, 840.625f, 844.375f, 0.25f);
            #endregion
            #region CN3:            
            Add(Gx.eFrequencyRange.CHN3, 840.625f, 844.375f, 0.25f);
            // A second call for the same range appends to the existing list, so CHN3 ends up with
            // both 840 MHz and 920 MHz values. NZ below works the same way.
            Add(Gx.eFrequencyRange.CHN3, 920.625f, 924.375f, 0.25f);
            #endregion
            #region FCC:             
            Add(Gx.eFrequencyRange.FCC, 902.75f, 927.25f, 0.5F);
            #endregion
            #region ETSI:            
            Add(Gx.eFrequencyRange.ETSI, 865.7f, 868.1f, 0.6f);
            #endregion
            #region KOR:             
            Add(Gx.eFrequencyRange.KOR, 916.8f, 920.4f, 1.2f);
            #endregion
            #region KOR2:            
            Add(Gx.eFrequencyRange.KOR2, 922.25f, 927.75f, 0.5f);
            #endregion
            #region JP:          
            Add(Gx.eFrequencyRange.JP, 923.125f, 925.125f, 0.25F);
            #endregion
            #region JP2:
            Add(Gx.eFrequencyRange.JP2, 866.6f, 867.4f, 0.2f);
            #endregion
            #region JP3:    
            Add(Gx.eFrequencyRange.JP3, 802.75f, 998.75f, 1F);
            #endregion
            #region NZ:             
            Add(Gx.eFrequencyRange.NZ, 916.8f, 920.4F, 1.2F);
            Add(Gx.eFrequencyRange.NZ, 920.6f, 920.8f, 0.2F);
            #endregion
            #region TW:
            Add(Gx.eFrequencyRange.TW, 922.25f, 925.75f, 0.5F);
            #endregion
            #region HK:
            Add(Gx.eFrequencyRange.HK, 917.1f, 923.31f, 0.2f);
            #endregion
            #region WRHT:
            Add(Gx.eFrequencyRange.WRHT, 866.3f, 867.6f, 0.6f);
            #endregion
            #region THAI:
            Add(Gx.eFrequencyRange.THAI, 910.1f, 914.1f, 2f);
            #endregion
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Add(Gx.eFrequencyRange rang, float init, float end, float step)
        {
            // The loop advances the copied parameter init, so the caller's value is unchanged.
            // Example: CHN runs from 920.625 to 924.375 in steps of 0.25, which gives (924.375 -
            // 920.625) / 0.25 + 1 = 16 values. With steps that are not exact binary fractions,
            // such as 0.6, accumulated float rounding decides whether a value near end is
            // included.
            List<string> list = new List<string>();
            for (; init <= end; init += step)
            {
                // The "00.000" format always gives three decimals and uses the current culture's
                // separator, so 902.75f becomes "902.750".
                list.Add(init.ToString("00.000"));
            }
            if (!dicFrequency.ContainsKey(rang))
            {
                dicFrequency.Add(rang, list);
            }
            else
            {
                foreach (var f in list)
                {
                    dicFrequency[rang].Add(f);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitFrequencyRangeCombo(ComboBoxEx cmbEx)
        {
            try
            {
                if (cmbEx == null)
                {
                    return;
                }
                //Add items to combo
                if (dicFrequencyRangeName != null && dicFrequencyRangeName.Count > 0)
                {
                    cmbEx.Items.Clear();
                    foreach (var k in dicFrequencyRangeName)
                    {
                        // Each item is named with the combo's Name plus the enum member name, and
                        // it shows the label text.
                        cmbEx.Items.Add(new DevComponents.DotNetBar.ComboBoxItem(cmbEx.Name + k.Key.ToString(), k.Value));
                    }
                    if (cmbEx.Items.Count > 0)
                    {
                        // The first range is preselected. The frequency combo is not filled here,
                        // so the caller has to fill it for that range.
                        cmbEx.SelectedIndex = 0;
                    }
                }
            }
            catch
            { }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitFrequencyCombo(Gx.eFrequencyRange eFreqRange, ComboBoxEx cmbEx)
        {
            try
            {
                if (cmbEx == null)
                {
                    return;
                }
                //Add items to combo
                if (dicFrequency != null && dicFrequency.ContainsKey(eFreqRange))
                {
                    // The list is cleared only when the range is known. An unknown range leaves
                    // the combo's old items in place.
                    cmbEx.Items.Clear();
                    var freqList = dicFrequency[eFreqRange];
                    for (int index = 0; index < freqList.Count; index++)
                    {
                        // No item is selected here, unlike in the other fill methods, so the
                        // caller has to choose one.
                        cmbEx.Items.Add(freqList[index]);
                    }
                }
            }
            catch
            { }
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitPowerCombo(ComboBoxEx cmbEx, int min, int max)
        {
            // Invalid bounds, where max <= min or min is negative, return without touching the
            // combo. Equal bounds are also rejected.
            if (max <= min || min < 0)
            {
                return;
            }
            if (cmbEx != null)
            {
                //Add items to combo
                cmbEx.Items.Clear();
                for (int i = min; i <= max; i++)
                {
                    // Items are boxed ints, so a selected item has to be read back as an int, not
                    // a string.
                    cmbEx.Items.Add(i);
                }
                //Select first item
                if (cmbEx.Items.Count > 0)
                {
                    cmbEx.SelectedIndex = 0;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitPowerCombo(ComboBoxEx cmbEx)
        {
            InitPowerCombo(cmbEx, this.minPower, this.maxPower);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SelectComboItemByTag(ComboBoxEx cmbEx, object tag)
        {
            try
            {
                foreach (var item in cmbEx.Items)
                {
                    var acb = item as DevComponents.DotNetBar.ComboBoxItem;
                    // An item with a null Tag, or a null tag argument, throws here, and the catch
                    // ends the search silently. The loop does not break, so when several items
                    // match, the last one stays selected.
                    if (acb != null && acb.Tag.ToString().Equals(tag.ToString()))
                    {
                        cmbEx.SelectedItem = acb;
                    }
                }
            }
            catch
            { }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetRandomToHex(int wLen)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            Random r = new Random();
            for (int i = 0; i < wLen; i++)
            {
                // Each pass appends two bytes as four hex characters, so wLen 3 yields 12
                // characters. Next's upper bound is exclusive, so each byte lies in 0 to 254.
                sb.Append(string.Format("{0:X2}", (byte)r.Next(0, 255)) + string.Format("{0:X2}", (byte)r.Next(0, 255)));
            }
            return sb.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Only_Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting KeyChar to '\0' is how every handler here rejects a key.
            if (e.KeyChar == ' ')
                e.KeyChar = '\0';
            // A minus sign is let through only when the box is empty, so it can lead the number.
            if (e.KeyChar == '-' && ((TextBox)sender).Text.Length == 0)
                return;
            // Control keys such as backspace (8) are at or below 32 and pass unchecked. Only
            // printable keys are tested.
            if (e.KeyChar > 32)
            {
                // The key is tested as if it were appended at the end, whatever the caret
                // position. Example: "12" plus 'a' fails to parse and is rejected, while "12" plus
                // '5' gives 12.5's neighbour "125", which parses and is accepted.
                try { double.Parse(((TextBox)sender).Text + e.KeyChar.ToString()); }
                catch { e.KeyChar = '\0'; }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Only_Hex_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
                e.KeyChar = '\0';
            // This early return also skips the hex check, so a '-' typed into an empty box is
            // accepted.
            if (e.KeyChar == '-' && ((TextBox)sender).Text.Length == 0)
                return;
            if (e.KeyChar > 32)
            {
                try
                {
                    // The pattern allows an empty string and any mix of upper and lower case hex
                    // digits. A failed match is turned into an exception so the shared catch can
                    // reject the key.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(((TextBox)sender).Text + e.KeyChar.ToString(), "^[0-9A-Fa-f]*$"))
                        throw new Exception("Not Match");
                }
                catch { e.KeyChar = '\0'; }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Only_Hex_KeyPress_Null(object sender, KeyPressEventArgs e)
        {
            // Spaces are not blanked here, and since space is 32 they skip the check below, so
            // this variant accepts spaces.
            if (e.KeyChar == '-' && ((TextBox)sender).Text.Length == 0)
                return;
            if (e.KeyChar > 32)
            {
                try
                {
                    // Whitespace is removed before matching, so existing text like "AB CD"
                    // followed by 'E' is checked as "ABCDE" and accepted.
                    if (!System.Text.RegularExpressions.Regex
                        .IsMatch(System.Text.RegularExpressions.Regex.Replace(((TextBox)sender).Text + e.KeyChar.ToString(), @"\s+", ""), "^[0-9A-Fa-f]*$"))
                        throw new Exception("Not Match");
                }
                catch { e.KeyChar = '\0'; }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, not from
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 211);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmBaseDialog";
            this.ShowIcon = false;
            this.Text = "Dialog";
            this.ResumeLayout(false);
        }
    }
}
