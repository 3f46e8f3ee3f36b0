/*
 * Checks the UV driver parameter boxes on the form and, when the serial link is open and ready,
 * fills fifteen write commands into the form's shared cmd, addr and write arrays. Eleven of those
 * commands carry numeric settings and four carry the driver type text, packed two characters to a
 * word. A second handler fills the same arrays with a two-command write of zeros. Both handlers
 * require comok above 99 and set it to 101, and each overwrites whatever the other left in the
 * arrays and counters. Neither handler writes to the port itself; they only set the command state
 * and the busy indicators. Dispose releases the designer component container before the base Form
 * cleans up.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SydaLia
{
    public partial class Main : Form
    {
        /// <summary>
        /// Works in three stages, and each must pass before the next runs. First every box is
        /// checked for an empty string. Then each value is parsed and range-checked in a fixed
        /// order, stopping at the first bad one. Last come the link and driver type checks, and
        /// only then is the command state filled. Every failure path shows one message box and
        /// returns. None of them touches cmd, addr, write, comok or the busy status.
        /// </summary>
        private void ButtonUVpropara_Click(object sender, EventArgs e)
        {
            // The empty checks nest in this order: driver type, preheat frequency, preheat time,
            // min frequency, sweep time, max voltage, normal frequency, normal current, min
            // current, max EOL, min EOL, then coefficient. Only an exact empty string fails here.
            // A box holding only spaces passes this stage and is rejected later, when int.TryParse
            // fails on it.
            if (this.textBoxUVdrivertype.Text != "")
            {
                if (this.textBoxUVPreheatFrequeny.Text != "")
                {
                    if (this.textBoxUVpreheatTime.Text != "")
                    {
                        if (this.textBoxUVminFrequency.Text != "")
                        {
                            if (this.textBoxUVSweepFreOverTime.Text != "")
                            {
                                if (this.textBoxUVMaxvoltage.Text != "")
                                {
                                    if (this.textBoxUVNormal_frequency.Text != "")
                                    {
                                        if (this.textBoxUVNormalcurrent.Text != "")
                                        {
                                            if (this.textBoxUVMinCurrent.Text != "")
                                            {
                                                if (this.textBoxUVMaxEol.Text != "")
                                                {
                                                    if (this.textBoxUVMinEOL.Text != "")
                                                    {
                                                        if (this.textBoxUVCurrentCoefficient.Text != "")
                                                        {
                                                            // Each local starts at zero. int.TryParse sets its
                                                            // out value to zero when it fails, so a value is
                                                            // used only in the final branch, which is reached
                                                            // after every earlier test has passed.
                                                            int preheatFrequency = 0;
                                                            int preheatTime = 0;
                                                            int minFrequency = 0;
                                                            int sweepTime = 0;
                                                            int normalFrequency = 0;
                                                            int normalCurrent = 0;
                                                            int minCurrent = 0;
                                                            int maxEol = 0;
                                                            int minEol = 0;
                                                            int maxVoltage = 0;
                                                            int currentCoefficient = 0;
                                                            // Each test runs TryParse first, then the range
                                                            // check, and the else-if chain reports only the
                                                            // first failing field on a click. Only that box is
                                                            // cleared; the other boxes keep their text. Example:
                                                            // preheat frequency 250 and preheat time 100 show
                                                            // only the preheat frequency message, and the time
                                                            // error appears on the next click. Preheat frequency
                                                            // must be 70 to 200 inclusive. Text that is not a
                                                            // number, or that overflows an int, fails TryParse
                                                            // and gets the same message.
                                                            if (!int.TryParse(this.textBoxUVPreheatFrequeny.Text, out preheatFrequency) || (preheatFrequency > 200 || preheatFrequency < 70))
                                                            {
                                                                MessageBox.Show("The Preheat Frequency range can not exceed 200K or lower 70K, please check and input again!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                                this.textBoxUVPreheatFrequeny.Text = "";
                                                            }
                                                            else if (!int.TryParse(this.textBoxUVpreheatTime.Text, out preheatTime) || (preheatTime > 30000 || preheatTime < 500))
                                                            {
                                                                MessageBox.Show("The Preheat Time range can not exceed 30000ms or lower 500ms, please check and input again!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                                this.textBoxUVpreheatTime.Text = "";
                                                            }
                                                            else if (!int.TryParse(this.textBoxUVminFrequency.Text, out minFrequency) || (minFrequency > 60 || minFrequency < 40))
                                                            {
                                                                MessageBox.Show("The Min Frequency range can not exceed 60K or lower 40K, please check and input again!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                                this.textBoxUVminFrequency.Text = "";
                                                            }
                                                            else if (!int.TryParse(this.textBoxUVSweepFreOverTime.Text, out sweepTime) || (sweepTime > 1000 || sweepTime < 10))
                                                            {
                                                                MessageBox.Show("The SweepFrequency time range can not exceed 1000ms or lower 10ms, please check and input again!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                                this.textBoxUVSweepFreOverTime.Text = "";
                                                            }
                                                            else if (!int.TryParse(this.textBoxUVNormal_frequency.Text, out normalFrequency) || (normalFrequency > 100 || normalFrequency < 20))
                                                            {
                                                                MessageBox.Show("The Normal Frequency range can not exceed 100K or lower 20K, please check and input again!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                                this.textBoxUVNormal_frequency.Text = "";
                                                            }
                                                            else if (!int.TryParse(this.textBoxUVNormalcurrent.Text, out normalCurrent) || (normalCurrent > 7000 || normalCurrent < 100))
                                                            {
                                                                MessageBox.Show("The Normal Current range can not exceed 7000ma or lower 100ma, please check and input again!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                                this.textBoxUVNormalcurrent.Text = "";
                                                            }
                                                            else if (!int.TryParse(this.textBoxUVMinCurrent.Text, out minCurrent) || (minCurrent > 1023 || minCurrent < 10))
                                                            {
                                                                MessageBox.Show("The Mincurrent range can not exceed 1023 or lower 10, please check and input again!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                                this.textBoxUVMinCurrent.Text = "";
                                                            }
                                                            else if (!int.TryParse(this.textBoxUVMaxEol.Text, out maxEol) || (maxEol > 5000 || maxEol < 10))
                                                            {
                                                                MessageBox.Show("The MaxEOL range can not exceed 120K or lower 70K, please check and input again!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                                this.textBoxUVMaxEol.Text = "";
                                                            }
                                                            else if (!int.TryParse(this.textBoxUVMinEOL.Text, out minEol) || (minEol > 5000 || minEol < 10))
                                                            {
                                                                MessageBox.Show("The MinEOL range can not exceed 120K or lower 70K, please check and input again!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                                this.textBoxUVMinEOL.Text = "";
                                                            }
                                                            else if (!int.TryParse(this.textBoxUVMaxvoltage.Text, out maxVoltage) || (maxVoltage > 1023 || maxVoltage < 10))
                                                            {
                                                                MessageBox.Show("The max voltage range can not exceed 1023 or lower 10, please check and input again!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                                this.textBoxUVMaxvoltage.Text = "";
                                                            }
                                                            else if (!int.TryParse(this.textBoxUVCurrentCoefficient.Text, out currentCoefficient))
                                                            {
                                                                MessageBox.Show("Input UV data invalid, please check the values and input again!", "Input Data Check", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                                this.textBoxUVCurrentCoefficient.Text = "";
                                                            }
                                                            else
                                                            {
                                                                // The coefficient has no range check and goes into
                                                                // write slot 10 as parsed.
                                                                // Nothing is queued unless the port is open and the
                                                                // link is marked ready. Otherwise only a
                                                                // communication error is shown.
                                                                if (this.serialPort1.IsOpen && this.comok > 99)
                                                                {
                                                                    // The driver type length is counted in .NET chars,
                                                                    // not bytes. It must be 5 to 8, because the four
                                                                    // type words hold two characters each, so eight is
                                                                    // the most that fits. This check runs only after the
                                                                    // port test, so with a closed port a badly sized
                                                                    // type reports a communication error instead.
                                                                    char[] typeChars = this.textBoxUVdrivertype.Text.ToCharArray();
                                                                    int typeLength = typeChars.Length;
                                                                    if (typeLength <= 8 && typeLength >= 5)
                                                                    {
                                                                        // Disabling these boxes and the button stops a
                                                                        // second click from refilling the command arrays
                                                                        // while this set is pending. This handler never
                                                                        // re-enables them, so that must happen elsewhere
                                                                        // once the commands finish.
                                                                        this.textBoxUVdrivertype.Enabled = false;
                                                                        this.textBoxUVPreheatFrequeny.Enabled = false;
                                                                        this.textBoxUVpreheatTime.Enabled = false;
                                                                        this.textBoxUVminFrequency.Enabled = false;
                                                                        this.textBoxUVSweepFreOverTime.Enabled = false;
                                                                        this.textBoxUVMaxvoltage.Enabled = false;
                                                                        this.textBoxUVNormal_frequency.Enabled = false;
                                                                        this.textBoxUVNormalcurrent.Enabled = false;
                                                                        this.textBoxUVMinCurrent.Enabled = false;
                                                                        this.textBoxUVMaxEol.Enabled = false;
                                                                        this.textBoxUVMinEOL.Enabled = false;
                                                                        this.buttonUVpropara.Enabled = false;
                                                                        // The progress bar is shown with a starting value of
                                                                        // 6. Nothing in this handler advances it further.
                                                                        this.progressBarUVpara.Visible = true;
                                                                        this.progressBarUVpara.Value = 6;
                                                                        this.start_busy_status();
                                                                        // comok moves from its ready value, anything above
                                                                        // 99, to exactly 101. buttype records which
                                                                        // operation filled the arrays, so later handling of
                                                                        // the shared command state can tell this UV write
                                                                        // apart from the EEP probe write below.
                                                                        this.comok = 101;
                                                                        this.buttype = Main.ButType.Bu_ProgUVprar;
                                                                        // All fifteen command slots get the same code, 89.
                                                                        // The code itself is not interpreted anywhere in
                                                                        // this handler.
                                                                        for (int i = 0; i < 15; i++)
                                                                        {
                                                                            this.cmd[i] = 89;
                                                                        }
                                                                        // The write order differs from the parse order: max
                                                                        // voltage goes into slot 4, between sweep time and
                                                                        // normal frequency. Slot i pairs with addr[i] below,
                                                                        // so moving a value to another slot means moving its
                                                                        // address with it.
                                                                        this.write[0] = preheatFrequency;
                                                                        this.write[1] = preheatTime;
                                                                        this.write[2] = minFrequency;
                                                                        this.write[3] = sweepTime;
                                                                        this.write[4] = maxVoltage;
                                                                        this.write[5] = normalFrequency;
                                                                        this.write[6] = normalCurrent;
                                                                        this.write[7] = minCurrent;
                                                                        this.write[8] = maxEol;
                                                                        this.write[9] = minEol;
                                                                        this.write[10] = currentCoefficient;
                                                                        // Slots 11 to 14 hold the driver type two characters
                                                                        // per word, with the earlier character in the high
                                                                        // byte. Word w takes characters 2w and 2w+1. Example
                                                                        // with "AB12C", length 5: word 0 is 65*256+66 =
                                                                        // 16706 and word 1 is 49*256+50 = 12594. Word 2 has
                                                                        // only 'C', giving 67*256+32 = 17184. Word 3 is past
                                                                        // the end, giving 8224.
                                                                        for (int i = 11; i < 15; i++)
                                                                        {
                                                                            int word = i - 11;
                                                                            if (word * 2 + 1 < typeLength)
                                                                            {
                                                                                // Full pair case, where both characters exist. Only
                                                                                // the second character is masked to its low byte;
                                                                                // the first is shifted by 8 as it is. For characters
                                                                                // below 256 the word fits in 16 bits.
                                                                                this.write[i] = (typeChars[word * 2] << 8) + (typeChars[word * 2 + 1] & 255);
                                                                            }
                                                                            else if (word * 2 + 1 == typeLength)
                                                                            {
                                                                                // Odd-length tail: the last character takes the high
                                                                                // byte and 32 fills the low byte. This is reached
                                                                                // only when the length is 5 or 7.
                                                                                this.write[i] = (typeChars[word * 2] << 8) + 32;
                                                                            }
                                                                            else
                                                                            {
                                                                                // No characters are left for this word, so both
                                                                                // bytes get the same filler as the odd tail:
                                                                                // 32*256+32 = 8224. With 5 or 6 characters only slot
                                                                                // 14 gets this; with 7 or 8 characters no slot does.
                                                                                this.write[i] = 8224;
                                                                            }
                                                                        }
                                                                        // The addresses run from 256 in steps of 2, one per
                                                                        // slot, so slot i goes to 256 + 2i and slot 14 to
                                                                        // 284. The four driver type words therefore land at
                                                                        // 278 to 284, after the eleven numeric settings at
                                                                        // 256 to 276.
                                                                        this.addr[0] = 256;
                                                                        this.addr[1] = 258;
                                                                        this.addr[2] = 260;
                                                                        this.addr[3] = 262;
                                                                        this.addr[4] = 264;
                                                                        this.addr[5] = 266;
                                                                        this.addr[6] = 268;
                                                                        this.addr[7] = 270;
                                                                        this.addr[8] = 272;
                                                                        this.addr[9] = 274;
                                                                        this.addr[10] = 276;
                                                                        this.addr[11] = 278;
                                                                        this.addr[12] = 280;
                                                                        this.addr[13] = 282;
                                                                        this.addr[14] = 284;
                                                                        // cmdtotal matches the fifteen filled slots and
                                                                        // cmdptr restarts at slot 0. mode, lastmode, count
                                                                        // and ErrorCount are zeroed, so no progress or error
                                                                        // count carries over from an earlier operation on
                                                                        // the same arrays.
                                                                        this.cmdtotal = 15;
                                                                        this.cmdptr = 0;
                                                                        this.mode = 0;
                                                                        this.lastmode = 0;
                                                                        this.count = 0;
                                                                        this.ErrorCount = 0;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Wrong type length: only the driver type box is
                                                                        // cleared and given focus. comok has not been
                                                                        // changed yet, and the boxes are still enabled, so
                                                                        // the user can retype the type and click again at
                                                                        // once.
                                                                        MessageBox.Show("The Input SNID data length overceeds or too short!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                                        this.textBoxUVdrivertype.Text = "";
                                                                        this.textBoxUVdrivertype.Focus();
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Reached when the port is closed or comok is 99 or
                                                                    // less. No box is cleared, so all the checked values
                                                                    // stay in place for a retry once the link is ready.
                                                                    MessageBox.Show("COM port communication failed!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Reached when only the coefficient box is empty.
                                                            // Like every branch of the empty check, it clears
                                                            // all twelve boxes, not just the blank one, so one
                                                            // missing field discards everything typed so far.
                                                            MessageBox.Show("Input UV data invalid, please check the values and input again!", "Input Data Check", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                            this.textBoxUVdrivertype.Text = "";
                                                            this.textBoxUVPreheatFrequeny.Text = "";
                                                            this.textBoxUVpreheatTime.Text = "";
                                                            this.textBoxUVminFrequency.Text = "";
                                                            this.textBoxUVSweepFreOverTime.Text = "";
                                                            this.textBoxUVMaxvoltage.Text = "";
                                                            this.textBoxUVNormal_frequency.Text = "";
                                                            this.textBoxUVNormalcurrent.Text = "";
                                                            this.textBoxUVMinCurrent.Text = "";
                                                            this.textBoxUVMaxEol.Text = "";
                                                            this.textBoxUVMinEOL.Text = "";
                                                            this.textBoxUVCurrentCoefficient.Text = "";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The min EOL box is empty. All twelve boxes are
                                                        // cleared, the same as the other empty-check
                                                        // branches.
                                                        MessageBox.Show("Input UV data invalid, please check the values and input again!", "Input Data Check", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                        this.textBoxUVdrivertype.Text = "";
                                                        this.textBoxUVPreheatFrequeny.Text = "";
                                                        this.textBoxUVpreheatTime.Text = "";
                                                        this.textBoxUVminFrequency.Text = "";
                                                        this.textBoxUVSweepFreOverTime.Text = "";
                                                        this.textBoxUVMaxvoltage.Text = "";
                                                        this.textBoxUVNormal_frequency.Text = "";
                                                        this.textBoxUVNormalcurrent.Text = "";
                                                        this.textBoxUVMinCurrent.Text = "";
                                                        this.textBoxUVMaxEol.Text = "";
                                                        this.textBoxUVMinEOL.Text = "";
                                                        this.textBoxUVCurrentCoefficient.Text = "";
                                                    }
                                                }
                                                else
                                                {
                                                    // The max EOL box is empty. The message and the full
                                                    // clear are identical to the branches above.
                                                    MessageBox.Show("Input UV data invalid, please check the values and input again!", "Input Data Check", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                    this.textBoxUVdrivertype.Text = "";
                                                    this.textBoxUVPreheatFrequeny.Text = "";
                                                    this.textBoxUVpreheatTime.Text = "";
                                                    this.textBoxUVminFrequency.Text = "";
                                                    this.textBoxUVSweepFreOverTime.Text = "";
                                                    this.textBoxUVMaxvoltage.Text = "";
                                                    this.textBoxUVNormal_frequency.Text = "";
                                                    this.textBoxUVNormalcurrent.Text = "";
                                                    this.textBoxUVMinCurrent.Text = "";
                                                    this.textBoxUVMaxEol.Text = "";
                                                    this.textBoxUVMinEOL.Text = "";
                                                    this.textBoxUVCurrentCoefficient.Text = "";
                                                }
                                            }
                                            else
                                            {
                                                // The min current box is empty. All twelve boxes are
                                                // cleared.
                                                MessageBox.Show("Input UV data invalid, please check the values and input again!", "Input Data Check", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                this.textBoxUVdrivertype.Text = "";
                                                this.textBoxUVPreheatFrequeny.Text = "";
                                                this.textBoxUVpreheatTime.Text = "";
                                                this.textBoxUVminFrequency.Text = "";
                                                this.textBoxUVSweepFreOverTime.Text = "";
                                                this.textBoxUVMaxvoltage.Text = "";
                                                this.textBoxUVNormal_frequency.Text = "";
                                                this.textBoxUVNormalcurrent.Text = "";
                                                this.textBoxUVMinCurrent.Text = "";
                                                this.textBoxUVMaxEol.Text = "";
                                                this.textBoxUVMinEOL.Text = "";
                                                this.textBoxUVCurrentCoefficient.Text = "";
                                            }
                                        }
                                        else
                                        {
                                            // The normal current box is empty. All twelve boxes
                                            // are cleared.
                                            MessageBox.Show("Input UV data invalid, please check the values and input again!", "Input Data Check", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            this.textBoxUVdrivertype.Text = "";
                                            this.textBoxUVPreheatFrequeny.Text = "";
                                            this.textBoxUVpreheatTime.Text = "";
                                            this.textBoxUVminFrequency.Text = "";
                                            this.textBoxUVSweepFreOverTime.Text = "";
                                            this.textBoxUVMaxvoltage.Text = "";
                                            this.textBoxUVNormal_frequency.Text = "";
                                            this.textBoxUVNormalcurrent.Text = "";
                                            this.textBoxUVMinCurrent.Text = "";
                                            this.textBoxUVMaxEol.Text = "";
                                            this.textBoxUVMinEOL.Text = "";
                                            this.textBoxUVCurrentCoefficient.Text = "";
                                        }
                                    }
                                    else
                                    {
                                        // The normal frequency box is empty. All twelve boxes are
                                        // cleared.
                                        MessageBox.Show("Input UV data invalid, please check the values and input again!", "Input Data Check", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        this.textBoxUVdrivertype.Text = "";
                                        this.textBoxUVPreheatFrequeny.Text = "";
                                        this.textBoxUVpreheatTime.Text = "";
                                        this.textBoxUVminFrequency.Text = "";
                                        this.textBoxUVSweepFreOverTime.Text = "";
                                        this.textBoxUVMaxvoltage.Text = "";
                                        this.textBoxUVNormal_frequency.Text = "";
                                        this.textBoxUVNormalcurrent.Text = "";
                                        this.textBoxUVMinCurrent.Text = "";
                                        this.textBoxUVMaxEol.Text = "";
                                        this.textBoxUVMinEOL.Text = "";
                                        this.textBoxUVCurrentCoefficient.Text = "";
                                    }
                                }
                                else
                                {
                                    // The max voltage box is empty. It is the sixth box checked
                                    // here, although its range is tested last among the bounded
                                    // values.
                                    MessageBox.Show("Input UV data invalid, please check the values and input again!", "Input Data Check", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    this.textBoxUVdrivertype.Text = "";
                                    this.textBoxUVPreheatFrequeny.Text = "";
                                    this.textBoxUVpreheatTime.Text = "";
                                    this.textBoxUVminFrequency.Text = "";
                                    this.textBoxUVSweepFreOverTime.Text = "";
                                    this.textBoxUVMaxvoltage.Text = "";
                                    this.textBoxUVNormal_frequency.Text = "";
                                    this.textBoxUVNormalcurrent.Text = "";
                                    this.textBoxUVMinCurrent.Text = "";
                                    this.textBoxUVMaxEol.Text = "";
                                    this.textBoxUVMinEOL.Text = "";
                                    this.textBoxUVCurrentCoefficient.Text = "";
                                }
                            }
                            else
                            {
                                // The sweep time box is empty. All twelve boxes are cleared.
                                MessageBox.Show("Input UV data invalid, please check the values and input again!", "Input Data Check", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                this.textBoxUVdrivertype.Text = "";
                                this.textBoxUVPreheatFrequeny.Text = "";
                                this.textBoxUVpreheatTime.Text = "";
                                this.textBoxUVminFrequency.Text = "";
                                this.textBoxUVSweepFreOverTime.Text = "";
                                this.textBoxUVMaxvoltage.Text = "";
                                this.textBoxUVNormal_frequency.Text = "";
                                this.textBoxUVNormalcurrent.Text = "";
                                this.textBoxUVMinCurrent.Text = "";
                                this.textBoxUVMaxEol.Text = "";
                                this.textBoxUVMinEOL.Text = "";
                                this.textBoxUVCurrentCoefficient.Text = "";
                            }
                        }
                        else
                        {
                            // The min frequency box is empty. All twelve boxes are cleared.
                            MessageBox.Show("Input UV data invalid, please check the values and input again!", "Input Data Check", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.textBoxUVdrivertype.Text = "";
                            this.textBoxUVPreheatFrequeny.Text = "";
                            this.textBoxUVpreheatTime.Text = "";
                            this.textBoxUVminFrequency.Text = "";
                            this.textBoxUVSweepFreOverTime.Text = "";
                            this.textBoxUVMaxvoltage.Text = "";
                            this.textBoxUVNormal_frequency.Text = "";
                            this.textBoxUVNormalcurrent.Text = "";
                            this.textBoxUVMinCurrent.Text = "";
                            this.textBoxUVMaxEol.Text = "";
                            this.textBoxUVMinEOL.Text = "";
                            this.textBoxUVCurrentCoefficient.Text = "";
                        }
                    }
                    else
                    {
                        // The preheat time box is empty. All twelve boxes are cleared.
                        MessageBox.Show("Input UV data invalid, please check the values and input again!", "Input Data Check", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.textBoxUVdrivertype.Text = "";
                        this.textBoxUVPreheatFrequeny.Text = "";
                        this.textBoxUVpreheatTime.Text = "";
                        this.textBoxUVminFrequency.Text = "";
                        this.textBoxUVSweepFreOverTime.Text = "";
                        this.textBoxUVMaxvoltage.Text = "";
                        this.textBoxUVNormal_frequency.Text = "";
                        this.textBoxUVNormalcurrent.Text = "";
                        this.textBoxUVMinCurrent.Text = "";
                        this.textBoxUVMaxEol.Text = "";
                        this.textBoxUVMinEOL.Text = "";
                        this.textBoxUVCurrentCoefficient.Text = "";
                    }
                }
                else
                {
                    // The preheat frequency box is empty. All twelve boxes are cleared.
                    MessageBox.Show("Input UV data invalid, please check the values and input again!", "Input Data Check", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.textBoxUVdrivertype.Text = "";
                    this.textBoxUVPreheatFrequeny.Text = "";
                    this.textBoxUVpreheatTime.Text = "";
                    this.textBoxUVminFrequency.Text = "";
                    this.textBoxUVSweepFreOverTime.Text = "";
                    this.textBoxUVMaxvoltage.Text = "";
                    this.textBoxUVNormal_frequency.Text = "";
                    this.textBoxUVNormalcurrent.Text = "";
                    this.textBoxUVMinCurrent.Text = "";
                    this.textBoxUVMaxEol.Text = "";
                    this.textBoxUVMinEOL.Text = "";
                    this.textBoxUVCurrentCoefficient.Text = "";
                }
            }
            else
            {
                // The outermost test: the driver type box is empty. None of the other boxes are
                // examined before everything is cleared.
                MessageBox.Show("Input UV data invalid, please check the values and input again!", "Input Data Check", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.textBoxUVdrivertype.Text = "";
                this.textBoxUVPreheatFrequeny.Text = "";
                this.textBoxUVpreheatTime.Text = "";
                this.textBoxUVminFrequency.Text = "";
                this.textBoxUVSweepFreOverTime.Text = "";
                this.textBoxUVMaxvoltage.Text = "";
                this.textBoxUVNormal_frequency.Text = "";
                this.textBoxUVNormalcurrent.Text = "";
                this.textBoxUVMinCurrent.Text = "";
                this.textBoxUVMaxEol.Text = "";
                this.textBoxUVMinEOL.Text = "";
                this.textBoxUVCurrentCoefficient.Text = "";
            }
        }
        /// <summary>
        /// Uses the same readiness test as the UV handler and fills the shared arrays with two
        /// writes of zero. The message on the failure path asks the user to connect the controller
        /// first. No input is read, so the only failure case is the link test.
        /// </summary>
        private void buttonEMClr_Click(object sender, EventArgs e)
        {
            if (this.serialPort1.IsOpen && this.comok > 99)
            {
                // Sets comok to 101 and records the probe operation in buttype, in the same way
                // the UV handler marks its own write set.
                this.comok = 101;
                this.buttype = Main.ButType.Bu_Prog_EEP_Probe;
                // Both slots get code 89, the same code the UV handler uses.
                this.cmd[0] = 89;
                this.cmd[1] = 89;
                // The two target addresses are 2 apart, like the UV address table. Each one is
                // paired with a zero value below.
                this.addr[0] = 16480;
                this.addr[1] = 16482;
                this.write[0] = 0;
                this.write[1] = 0;
                // cmdtotal is 2, and only slots 0 and 1 are rewritten; any higher slots keep what
                // an earlier operation left there. Unlike the UV handler, this one leaves count
                // and ErrorCount unchanged.
                this.cmdtotal = 2;
                this.cmdptr = 0;
                this.mode = 0;
                this.lastmode = 0;
                // The status text is set before start_busy_status is called, so the busy state
                // begins with "Clearing..." shown.
                this.Program1_Status.Text = "Clearing...";
                this.start_busy_status();
            }
            else
            {
                // On the failure path the busy status is stopped before the message box. The
                // command arrays and comok are left untouched.
                this.stop_busy_status();
                MessageBox.Show("Please connect the TPSB-100 Setting Controller first!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Follows the usual Form dispose pattern. The designer components container is disposed
        /// only when disposing is true and the container exists. base.Dispose runs in both cases,
        /// so the Form still releases its own resources during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
