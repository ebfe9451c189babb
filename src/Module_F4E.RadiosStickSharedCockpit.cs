/*
 * Loads and saves three groups of F4E settings under Configurations\F4E, relative to the process
 * working directory, and pushes the values into this control's fields and widgets. Radio presets
 * (fradio, rradio) and CSS tuning (css) are stored as fixed-order binary streams. Each Load method
 * replaces the values with built-in defaults on any exception and then calls the matching Save
 * method to write them, so every Load/Save pair must read and write fields in the same order. The
 * shared-cockpit address list is kept in an INI file through the Win32 profile-string functions,
 * and LoadIP calls SaveIP when that file does not exist yet.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit;
using System.Net.Sockets;

namespace F4E
{
    ///<summary>
    /// Interaction logic for Module_F4E.xaml
    ///</summary>
    public partial class Module_F4E : UserControl
    {

        /// <summary>
        /// Fills fradio and rradio from two parallel files, reading the same field from each in
        /// lockstep, then points the COM and ADF displays at the first channel. Each file holds 80
        /// four-byte values: 18 floats, 18 uints, 20 floats, 20 uints, then four scalars, 320 bytes
        /// in all, in exactly the order SaveRadios writes them.
        /// </summary>
        public void LoadRadios()
        {
            // The relative path resolves against the working directory, so the folder is created
            // wherever the process was started from.
            string dir = @"Configurations\F4E";
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            BinaryReader readerf = null;
            BinaryReader readerr = null;
            // Any exception in this block sends control to the catch, which then overwrites the
            // arrays and scalars with defaults. That covers a missing file, a file shorter than
            // 320 bytes raising EndOfStreamException, and a failure while setting a control.
            try
            {
                // FileMode.Open throws FileNotFoundException when the file is absent, which is how
                // a first run reaches the defaults.
                readerf = new BinaryReader(File.Open(@"Configurations\F4E\radioF.mlvz", FileMode.Open));
                readerr = new BinaryReader(File.Open(@"Configurations\F4E\radioR.mlvz", FileMode.Open));

                // The two readers are interleaved, but each one advances only through its own
                // stream, so it is the per-file order that has to match SaveRadios.
                for (short u = 0; u < 18; u++)
                {
                    fradio.c_ch[u] = readerf.ReadSingle();
                    rradio.c_ch[u] = readerr.ReadSingle();
                }

                for (short u = 0; u < 18; u++)
                {
                    fradio.adf_ch[u] = readerf.ReadUInt32();
                    rradio.adf_ch[u] = readerr.ReadUInt32();
                }

                for (short u = 0; u < 20; u++)
                {
                    fradio.ac_ch[u] = readerf.ReadSingle();
                    rradio.ac_ch[u] = readerr.ReadSingle();
                }

                for (short u = 0; u < 20; u++)
                {
                    fradio.aadf_ch[u] = readerf.ReadUInt32();
                    rradio.aadf_ch[u] = readerr.ReadUInt32();
                }

                fradio.c_manf = readerf.ReadSingle();
                rradio.c_manf = readerr.ReadSingle();
                
                fradio.adf_manf = readerf.ReadUInt32();
                rradio.adf_manf = readerr.ReadUInt32();

                fradio.g_freq = readerf.ReadSingle();
                rradio.g_freq = readerr.ReadSingle();

                // tcn is the last field read; any bytes after it are ignored.
                fradio.tcn = readerf.ReadUInt32();
                rradio.tcn = readerr.ReadUInt32();

                // Both channel selectors restart at 1 and both flags are set to true on every
                // load, whatever was in use when the values were saved.
                comch = 1;
                adfch = 1;
                comfr = true;
                adffr = true;
                // Stored values are scaled for display: an ac_ch value of 11850 shows as 118.5
                // (×0.01), and an aadf_ch value of 1000 shows as 100.0 (×0.1). Only fradio's
                // entries are shown.
                COMFREQ.Value = fradio.ac_ch[0] * 0.01f;
                ADFFREQ.Value = (float)fradio.aadf_ch[0]*0.1f;
                COMAUXCH.SelectedIndex = 1;
                ADFAUXCH.SelectedIndex = 1;
                COMFREQCH.Value = comch;
                ADFFREQCH.Value = adfch;
                // These Close/Dispose calls run only when every read and control update succeeded.
                readerf.Close();
                readerf.Dispose();
                readerr.Close();
                readerr.Dispose();
            }
            catch
            {
                // A failed read leaves the files open, and SaveRadios below reopens them.
                if (readerf != null) readerf.Dispose();
                if (readerr != null) readerr.Dispose();
                // One pass over 20 indices fills the 18-entry arrays only while u < 18 and fills
                // the 20-entry arrays for every u. Both radios receive identical presets.
                for (short u = 0; u < 20; u++)
                {
                    if (u < 18)
                    {
                        // c_ch climbs and then falls back: u=0..8 gives 11850 up to 13450 in steps
                        // of 200, and u=9..17 gives 13550 down to 11950.
                        if (u < 9)
                        {
                            fradio.c_ch[u] = 11850f + u * 200f;
                            rradio.c_ch[u] = 11850f + u * 200f;
                        }
                        else
                        {
                            fradio.c_ch[u] = 13550f + (u - 9) * -200f;
                            rradio.c_ch[u] = 13550f + (u - 9) * -200f;
                        }
                        // adf_ch is 1000 + 500u, so u=0 gives 1000 and u=17 gives 9500.
                        fradio.adf_ch[u] = 1000 + (uint)u * 500;
                        rradio.adf_ch[u] = 1000 + (uint)u * 500;
                    }
                    // ac_ch rises from 11850 to 13650 for u=0..9, then falls from 11850 to 10250
                    // for u=10..18. The u=19 entry is computed here but replaced with 11900 just
                    // below.
                    if (u < 10)
                    {
                        fradio.ac_ch[u] = 11850f + u * 200f;
                        rradio.ac_ch[u] = 11850f + u * 200f;
                    }
                    else
                    {
                        fradio.ac_ch[u] = 11850f + (u - 10) * -200f;
                        rradio.ac_ch[u] = 11850f + (u - 10) * -200f;
                    }
                    if (u == 19)
                    {
                        fradio.ac_ch[u] = 11900f;
                        rradio.ac_ch[u] = 11900f;
                    }
                    // aadf_ch covers all 20 indices, reaching 1000 + 19×500 = 10500.
                    fradio.aadf_ch[u] = 1000 + (uint)u * 500;
                    rradio.aadf_ch[u] = 1000 + (uint)u * 500;
                }

                // tcn is not assigned on this path. SaveRadios therefore writes whatever
                // fradio.tcn and rradio.tcn already hold, including values read before a later
                // step threw.
                fradio.g_freq = 12150f;

                fradio.c_manf = 12280f;
                
                fradio.adf_manf = 2000;

                rradio.g_freq = 12150f;

                rradio.c_manf = 12280f;

                rradio.adf_manf = 2000;

                // The display setup repeats the success path, so the UI shows the defaults: 118.5
                // and 100.0 on channel 1.
                comch = 1;
                adfch = 1;
                comfr = true;
                adffr = true;
                COMFREQ.Value = fradio.ac_ch[0] * 0.01f;
                ADFFREQ.Value = (float)fradio.aadf_ch[0] * 0.1f;
                COMAUXCH.SelectedIndex = 1;
                ADFAUXCH.SelectedIndex = 1;
                COMFREQCH.Value = comch;
                ADFFREQCH.Value = adfch;
                // Writing the defaults lets the next LoadRadios read them back from disk instead
                // of regenerating them.
                SaveRadios();
            }
        }

        /// <summary>
        /// Writes both radios in the layout LoadRadios expects. Adding, removing or reordering a
        /// field here without the same change there shifts every later value read back.
        /// BinaryWriter writes each float and uint as four little-endian bytes.
        /// </summary>
        public void SaveRadios()
        {
            string dir = @"Configurations\F4E";
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            // OpenOrCreate opens an existing file without truncating it. Because the layout is a
            // fixed 320 bytes, each save overwrites the same byte range.
            BinaryWriter writerf = new BinaryWriter(File.Open(@"Configurations\F4E\radioF.mlvz", FileMode.OpenOrCreate));
            BinaryWriter writerr = new BinaryWriter(File.Open(@"Configurations\F4E\radioR.mlvz", FileMode.OpenOrCreate));

            for (short u = 0; u < 18; u++)
            {
                writerf.Write(fradio.c_ch[u]);
                writerr.Write(rradio.c_ch[u]);
            }

            for (short u = 0; u < 18; u++)
            {
                writerf.Write(fradio.adf_ch[u]);
                writerr.Write(rradio.adf_ch[u]);
            }

            for (short u = 0; u < 20; u++)
            {
                writerf.Write(fradio.ac_ch[u]);
                writerr.Write(rradio.ac_ch[u]);
            }

            for (short u = 0; u < 20; u++)
            {
                writerf.Write(fradio.aadf_ch[u]);
                writerr.Write(rradio.aadf_ch[u]);
            }

            writerf.Write(fradio.c_manf);
            writerr.Write(rradio.c_manf);

            writerf.Write(fradio.adf_manf);
            writerr.Write(rradio.adf_manf);

            writerf.Write(fradio.g_freq);
            writerr.Write(rradio.g_freq);

            writerf.Write(fradio.tcn);
            writerr.Write(rradio.tcn);
            // Closing each writer flushes its buffered bytes to the file.
            writerf.Close();
            writerf.Dispose();
            writerr.Close();
            writerr.Dispose();
        }

        //CSS
        public void LoadCSS()
        {
            // Restores four CSS floats from a 16-byte file, in the order pitch deadzone, roll
            // deadzone, pitch dampening, roll dampening, and mirrors them into sliders and labels.
            // Any exception switches to defaults, which are then written by SaveCSS.
            string dir = @"Configurations\F4E";
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            BinaryReader reader = null;
            try
            {
                reader = new BinaryReader(File.Open(@"Configurations\F4E\css.mlvz", FileMode.Open));
                
                css.pdz = reader.ReadSingle();
                css.rdz = reader.ReadSingle();
                css.pdp = reader.ReadSingle();
                css.rdp = reader.ReadSingle();

                // Slider scaling: a deadzone value is multiplied by 0.0125, so 3000 becomes 37.5;
                // a dampening value is multiplied by 100, so 0.5 becomes 50.
                sld_general_css_pitchdeadzone.Value = css.pdz * 0.0125f;
                sld_general_css_rolldeadzone.Value = css.rdz * 0.0125f;
                sld_general_css_pitchdampening.Value = css.pdp * 100;
                sld_general_css_rolldampening.Value = css.rdp * 100;

                PDPTEXT.Text = "Pitch Dampening: " + css.pdp.ToString("F2");
                // Dividing by 163.83 is the same as value×100/16383, so 16383 reads as 100% and
                // 3000 reads as 18.31, shown as "18%" by the F0 format.
                PDZTEXT.Text = "Pitch Deadzone: " + (css.pdz / 163.83f).ToString("F0") + "%";

                RDPTEXT.Text = "Roll Dampening: " + css.rdp.ToString("F2");
                RDZTEXT.Text = "Roll Deadzone: " + (css.rdz/ 163.83f).ToString("F0") + "%";

                reader.Close();
                reader.Dispose();
            }
            catch
            {
                // A failed read leaves the file open, and SaveCSS below reopens it.
                if (reader != null) reader.Dispose();
                // These defaults go through the same slider and label scaling and are then saved,
                // so the next load finds a complete file.
                css.pdz = 3000;
                css.rdz = 3000;
                css.pdp = 0.5f;
                css.rdp = 0.5f;

                sld_general_css_pitchdeadzone.Value = css.pdz * 0.0125f;
                sld_general_css_rolldeadzone.Value = css.rdz * 0.0125f;
                sld_general_css_pitchdampening.Value = css.pdp * 100;
                sld_general_css_rolldampening.Value = css.rdp * 100;

                PDPTEXT.Text = "Pitch Dampening: " + css.pdp.ToString("F2");
                PDZTEXT.Text = "Pitch Deadzone: " + (css.pdz / 163.83f).ToString("F0") + "%";

                RDPTEXT.Text = "Roll Dampening: " + css.rdp.ToString("F2");
                RDZTEXT.Text = "Roll Deadzone: " + (css.rdz / 163.83f).ToString("F0") + "%";

                SaveCSS();
            }
        }

        /// <summary>
        /// Writes the four CSS floats in the order LoadCSS reads them, 16 bytes in all.
        /// OpenOrCreate with a fixed size rewrites the same bytes on each save.
        /// </summary>
        public void SaveCSS()
        {
            string dir = @"Configurations\F4E";
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            BinaryWriter writer = new BinaryWriter(File.Open(@"Configurations\F4E\css.mlvz", FileMode.OpenOrCreate));

            writer.Write(css.pdz);
            writer.Write(css.rdz);
            writer.Write(css.pdp);
            writer.Write(css.rdp);
            writer.Close();
            writer.Dispose();
        }

        //Shared Cockpit
        //Get/Load IPs
        public void LoadIP()
        {
            StringBuilder sb = new StringBuilder(20);
            StringBuilder sbn = new StringBuilder(255);
            GetPrivateProfileString("IP", "IP1", "127.0.0.1", sb, 20, @"Configurations\F4E\SharedCockpit.ini");
            // Each address is split on dots into four parts, one per spinner. Fewer than four
            // parts throws IndexOutOfRangeException at str[3], and a non-numeric part throws
            // FormatException from Convert.ToInt16. Neither exception is caught in this method.
            string[] str = sb.ToString().Split('.');
            IP1_1.Value = Convert.ToInt16(str[0]);
            IP1_2.Value = Convert.ToInt16(str[1]);
            IP1_3.Value = Convert.ToInt16(str[2]);
            IP1_4.Value = Convert.ToInt16(str[3]);
            GetPrivateProfileString("IP", "IP1N", "IP#1", sbn, 255, @"Configurations\F4E\SharedCockpit.ini");
            tbIP1.Text = sbn.ToString();
            // The same sb and sbn buffers are reused for every entry; each call refills them
            // before they are read.
            GetPrivateProfileString("IP", "IP2", "127.0.0.1", sb, 20, @"Configurations\F4E\SharedCockpit.ini");
            str = sb.ToString().Split('.');
            IP2_1.Value = Convert.ToInt16(str[0]);
            IP2_2.Value = Convert.ToInt16(str[1]);
            IP2_3.Value = Convert.ToInt16(str[2]);
            IP2_4.Value = Convert.ToInt16(str[3]);
            GetPrivateProfileString("IP", "IP2N", "IP#2", sbn, 255, @"Configurations\F4E\SharedCockpit.ini");
            tbIP2.Text = sbn.ToString();
            GetPrivateProfileString("IP", "IP3", "127.0.0.1", sb, 20, @"Configurations\F4E\SharedCockpit.ini");
            str = sb.ToString().Split('.');
            IP3_1.Value = Convert.ToInt16(str[0]);
            IP3_2.Value = Convert.ToInt16(str[1]);
            IP3_3.Value = Convert.ToInt16(str[2]);
            IP3_4.Value = Convert.ToInt16(str[3]);
            GetPrivateProfileString("IP", "IP3N", "IP#3", sbn, 255, @"Configurations\F4E\SharedCockpit.ini");
            tbIP3.Text = sbn.ToString();
            GetPrivateProfileString("IP", "IP4", "127.0.0.1", sb, 20, @"Configurations\F4E\SharedCockpit.ini");
            str = sb.ToString().Split('.');
            IP4_1.Value = Convert.ToInt16(str[0]);
            IP4_2.Value = Convert.ToInt16(str[1]);
            IP4_3.Value = Convert.ToInt16(str[2]);
            IP4_4.Value = Convert.ToInt16(str[3]);
            GetPrivateProfileString("IP", "IP4N", "IP#4", sbn, 255, @"Configurations\F4E\SharedCockpit.ini");
            tbIP4.Text = sbn.ToString();

            GetPrivateProfileString("IP", "IP5", "127.0.0.1", sb, 20, @"Configurations\F4E\SharedCockpit.ini");
            str = sb.ToString().Split('.');
            IP5_1.Value = Convert.ToInt16(str[0]);
            IP5_2.Value = Convert.ToInt16(str[1]);
            IP5_3.Value = Convert.ToInt16(str[2]);
            IP5_4.Value = Convert.ToInt16(str[3]);
            GetPrivateProfileString("IP", "IP5N", "IP#5", sbn, 255, @"Configurations\F4E\SharedCockpit.ini");
            tbIP5.Text = sbn.ToString();
            GetPrivateProfileString("IP", "IP6", "127.0.0.1", sb, 20, @"Configurations\F4E\SharedCockpit.ini");
            str = sb.ToString().Split('.');
            IP6_1.Value = Convert.ToInt16(str[0]);
            IP6_2.Value = Convert.ToInt16(str[1]);
            IP6_3.Value = Convert.ToInt16(str[2]);
            IP6_4.Value = Convert.ToInt16(str[3]);
            GetPrivateProfileString("IP", "IP6N", "IP#6", sbn, 255, @"Configurations\F4E\SharedCockpit.ini");
            tbIP6.Text = sbn.ToString();
            GetPrivateProfileString("IP", "IP7", "127.0.0.1", sb, 20, @"Configurations\F4E\SharedCockpit.ini");
            str = sb.ToString().Split('.');
            IP7_1.Value = Convert.ToInt16(str[0]);
            IP7_2.Value = Convert.ToInt16(str[1]);
            IP7_3.Value = Convert.ToInt16(str[2]);
            IP7_4.Value = Convert.ToInt16(str[3]);
            GetPrivateProfileString("IP", "IP7N", "IP#7", sbn, 255, @"Configurations\F4E\SharedCockpit.ini");
            tbIP7.Text = sbn.ToString();
            GetPrivateProfileString("IP", "IP8", "127.0.0.1", sb, 20, @"Configurations\F4E\SharedCockpit.ini");
            str = sb.ToString().Split('.');
            IP8_1.Value = Convert.ToInt16(str[0]);
            IP8_2.Value = Convert.ToInt16(str[1]);
            IP8_3.Value = Convert.ToInt16(str[2]);
            IP8_4.Value = Convert.ToInt16(str[3]);
            GetPrivateProfileString("IP", "IP8N", "IP#8", sbn, 255, @"Configurations\F4E\SharedCockpit.ini");
            tbIP8.Text = sbn.ToString();
            GetPrivateProfileString("IP", "IP9", "127.0.0.1", sb, 20, @"Configurations\F4E\SharedCockpit.ini");
            str = sb.ToString().Split('.');
            IP9_1.Value = Convert.ToInt16(str[0]);
            IP9_2.Value = Convert.ToInt16(str[1]);
            IP9_3.Value = Convert.ToInt16(str[2]);
            IP9_4.Value = Convert.ToInt16(str[3]);
            GetPrivateProfileString("IP", "IP9N", "IP#9", sbn, 255, @"Configurations\F4E\SharedCockpit.ini");
            tbIP9.Text = sbn.ToString();
            GetPrivateProfileString("IP", "IP10", "127.0.0.1", sb, 20, @"Configurations\F4E\SharedCockpit.ini");
            str = sb.ToString().Split('.');
            IP10_1.Value = Convert.ToInt16(str[0]);
            IP10_2.Value = Convert.ToInt16(str[1]);
            IP10_3.Value = Convert.ToInt16(str[2]);
            IP10_4.Value = Convert.ToInt16(str[3]);
            GetPrivateProfileString("IP", "IP10N", "IP#10", sbn, 255, @"Configurations\F4E\SharedCockpit.ini");
            tbIP10.Text = sbn.ToString();
            // This check runs after all reads. When the file is absent, the default values just
            // placed in the controls are written out by SaveIP, which creates the file.
            if (!File.Exists(@"Configurations\F4E\SharedCockpit.ini"))
            {
                SaveIP();
            }
        }

        //Save IPs
        public void SaveIP()
        {
            // Deletes the existing file first, so the rewritten file holds only these twenty keys
            // under IP. WritePrivateProfileString creates the file on its first write.
            string dir = @"Configurations\F4E";
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            if (File.Exists(@"Configurations\F4E\SharedCockpit.ini"))
            {
                File.Delete(@"Configurations\F4E\SharedCockpit.ini");
            }
            // Each address is the four spinner values joined with dots. Value.Value unwraps the
            // spinner's nullable value and throws InvalidOperationException when a spinner is left
            // empty.
            WritePrivateProfileString("IP", "IP1", IP1_1.Value.Value.ToString() + "." + IP1_2.Value.Value.ToString() + "." + IP1_3.Value.Value.ToString() + "." + IP1_4.Value.Value.ToString(), @"Configurations\F4E\SharedCockpit.ini");
            WritePrivateProfileString("IP", "IP2", IP2_1.Value.Value.ToString() + "." + IP2_2.Value.Value.ToString() + "." + IP2_3.Value.Value.ToString() + "." + IP2_4.Value.Value.ToString(), @"Configurations\F4E\SharedCockpit.ini");
            WritePrivateProfileString("IP", "IP3", IP3_1.Value.Value.ToString() + "." + IP3_2.Value.Value.ToString() + "." + IP3_3.Value.Value.ToString() + "." + IP3_4.Value.Value.ToString(), @"Configurations\F4E\SharedCockpit.ini");
            WritePrivateProfileString("IP", "IP4", IP4_1.Value.Value.ToString() + "." + IP4_2.Value.Value.ToString() + "." + IP4_3.Value.Value.ToString() + "." + IP4_4.Value.Value.ToString(), @"Configurations\F4E\SharedCockpit.ini");
            WritePrivateProfileString("IP", "IP5", IP5_1.Value.Value.ToString() + "." + IP5_2.Value.Value.ToString() + "." + IP5_3.Value.Value.ToString() + "." + IP5_4.Value.Value.ToString(), @"Configurations\F4E\SharedCockpit.ini");
            WritePrivateProfileString("IP", "IP6", IP6_1.Value.Value.ToString() + "." + IP6_2.Value.Value.ToString() + "." + IP6_3.Value.Value.ToString() + "." + IP6_4.Value.Value.ToString(), @"Configurations\F4E\SharedCockpit.ini");
            WritePrivateProfileString("IP", "IP7", IP7_1.Value.Value.ToString() + "." + IP7_2.Value.Value.ToString() + "." + IP7_3.Value.Value.ToString() + "." + IP7_4.Value.Value.ToString(), @"Configurations\F4E\SharedCockpit.ini");
            WritePrivateProfileString("IP", "IP8", IP8_1.Value.Value.ToString() + "." + IP8_2.Value.Value.ToString() + "." + IP8_3.Value.Value.ToString() + "." + IP8_4.Value.Value.ToString(), @"Configurations\F4E\SharedCockpit.ini");
            WritePrivateProfileString("IP", "IP9", IP9_1.Value.Value.ToString() + "." + IP9_2.Value.Value.ToString() + "." + IP9_3.Value.Value.ToString() + "." + IP9_4.Value.Value.ToString(), @"Configurations\F4E\SharedCockpit.ini");
            WritePrivateProfileString("IP", "IP10", IP10_1.Value.Value.ToString() + "." + IP10_2.Value.Value.ToString() + "." + IP10_3.Value.Value.ToString() + "." + IP10_4.Value.Value.ToString(), @"Configurations\F4E\SharedCockpit.ini");

            // Names are written after the addresses. Key order in the file does not affect
            // GetPrivateProfileString lookups in LoadIP.
            WritePrivateProfileString("IP", "IP1N", tbIP1.Text, @"Configurations\F4E\SharedCockpit.ini");
            WritePrivateProfileString("IP", "IP2N", tbIP2.Text, @"Configurations\F4E\SharedCockpit.ini");
            WritePrivateProfileString("IP", "IP3N", tbIP3.Text, @"Configurations\F4E\SharedCockpit.ini");
            WritePrivateProfileString("IP", "IP4N", tbIP4.Text, @"Configurations\F4E\SharedCockpit.ini");
            WritePrivateProfileString("IP", "IP5N", tbIP5.Text, @"Configurations\F4E\SharedCockpit.ini");
            WritePrivateProfileString("IP", "IP6N", tbIP6.Text, @"Configurations\F4E\SharedCockpit.ini");
            WritePrivateProfileString("IP", "IP7N", tbIP7.Text, @"Configurations\F4E\SharedCockpit.ini");
            WritePrivateProfileString("IP", "IP8N", tbIP8.Text, @"Configurations\F4E\SharedCockpit.ini");
            WritePrivateProfileString("IP", "IP9N", tbIP9.Text, @"Configurations\F4E\SharedCockpit.ini");
            WritePrivateProfileString("IP", "IP10N", tbIP10.Text, @"Configurations\F4E\SharedCockpit.ini");
        }
    }
}
