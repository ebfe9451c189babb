/*
 * Settings-page logic for the F4E module: it holds the state objects for `ins`, `insset` and
 * `enel`, writes them to fixed-layout binary files under Configurations\F4E, and switches which
 * tab and which controls group is visible. LoadINS and LoadENEL read those files field by field
 * and push the values into the page's sliders, check boxes and radio buttons. If any read throws,
 * both methods fall back to ready-to-fly defaults and call SaveINS or SaveENEL to rewrite the
 * files. INSState either resets the navigation state with random offsets `offx`/`offz` or puts it
 * straight into the ready state. LoadINS and SaveINS then turn those offsets into platform values
 * scaled by `ins.algntime`. Each Load method reads exactly the sequence and types its Save method
 * writes, so the two must change together.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.IO;

namespace F4E
{
    /// <summary>
    /// Interaction logic for Module_F4E.xaml
    /// </summary>
    public partial class Module_F4E : UserControl
    {
        /// <summary>
        /// These state objects are created once with the control and updated in place by the Load,
        /// Set and INSState methods, except that INSState(false) replaces `ins` and `insset` with
        /// fresh instances.
        /// </summary>
        ENEL enel = new ENEL();
        INSData ins = new INSData();
        INSStore insset = new INSStore();
        CSS css = new CSS();

        FRadios fradio;
        FRadios rradio;

        /// <summary>
        /// Random starting offsets drawn by INSState(false), each in the range -180 to 180. They
        /// are saved to eacm.mlvz and restored by LoadINS. The platform update in LoadINS and
        /// SaveINS runs only while both are non-zero.
        /// </summary>
        double offx = 0, offz = 0;

        int comch = 0;
        int adfch = 0;
        bool comfr = false;
        bool adffr = false;

        Int16 fscid;

        Button[] amsjb = { };
        Button[] amskb = { };
        Button[] amsjab = { };

        int aoatonedev = -1;
        int throttlegatedev = -1;
        int aim9tonedev = -1;
        int gunfiredev = -1;
        int rwralertdev = -1;

        #region DLL Imports
        /// <summary>
        /// Windows API call that reads one key from an INI-format file into `retVal`, writing at
        /// most `size` characters and falling back to `def` when the key is absent.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);
        
        /// <summary>
        /// Windows API call that writes one key/value pair into a section of an INI-format file.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        #endregion
        #region Helper Functions
        public void Cleanup()
        {
            AMS.InputMappingSystem2.CleanupInputMappingSystem();
        }
        public Module_F4E()
        {
            // InitializeComponent has to run first, because it creates the named elements that
            // SetTab and SetControlsGroup change.
            InitializeComponent();
            SetTab(Tabs.General);
            SetControlsGroup(ControlsGroup.Flight);
        }

        /// <summary>
        /// With `rdy` false this builds a fresh, unaligned navigation state; with `rdy` true it
        /// puts the current state straight into the aligned, ready-to-fly values.
        /// </summary>
        public void INSState(bool rdy)
        {
            if (!rdy)
            {
                // The alignment time and the two auto-option flags are saved before the objects
                // are replaced and copied back afterwards, so a reset keeps the user's settings.
                float algtime = ins.algntime;
                ins = new INSData();
                bool awpseq = insset.awpseq;
                bool appupd = insset.appupd;
                insset = new INSStore();
                // LoadINS and SaveINS index elements 0 and 1 of these four arrays, so each needs
                // at least two elements.
                insset.pla = new double[2];
                insset.plo = new double[2];
                insset.tla = new double[2];
                insset.tlo = new double[2];
                insset.awpseq = awpseq;
                insset.appupd = appupd;
                ins.algntime = algtime;
                Random random = new Random();
                // Next(32768) returns 0 to 32767, and dividing by 32767.0 maps that onto 0 to 1
                // inclusive, so the offset spans exactly -180 to 180.
                offx = (random.Next(32768) / 32767.0 * 360.0) - 180.0;
                // Linear blend from the offset toward ±0.1767 as `algntime` goes from 0 to 1. For
                // example, offx = -90 and algntime = 0.5 gives (89.8233 × 0.5) - 90 = -45.08835.
                // At algntime 0 the value is the raw offset; at 1 it is -0.1767 or +0.1767.
                ins.plat.x = offx < 0 ? (-0.1767 - offx) * ins.algntime + offx : offx - (offx - 0.1767) * ins.algntime;
                ins.plat.y = 0;
                offz = (random.Next(32768) / 32767.0 * 360.0) - 180.0;
                ins.plat.z = offz < 0 ? (-0.1767 - offz) * ins.algntime + offz : offz - (offz - 0.1767) * ins.algntime;
                ins.hdg_mode = false;
            }
            else
            {
                // Mode 3 also stops LoadINS and SaveINS from recomputing the platform values, so
                // the zeroed platform set here stays zero.
                ins.rtf = true;
                ins.mode = 3;
                ins.l_mode = 3;
                ins.status = 4;
                ins.plat.x = 0;
                ins.plat.y = 0;
                ins.plat.z = 0;
                insset.nav_pwr = 2;
            }
        }
        /// <summary>
        /// Reads ins.mlvz, then asn36.mlvz, then eacm.mlvz. Any exception, such as a missing or
        /// short file, jumps to the catch block. Fields already read from the earlier files keep
        /// their new values there, apart from those the catch block overwrites.
        /// </summary>
        public void LoadINS()
        {
            //Update platform positions using current alignment time
            if (ins.mode != 3 && offx != 0 && offz != 0)
            {
                // Same blend as in INSState, recomputed here so a changed `algntime` is applied.
                // It is skipped when mode is 3 or when either offset is exactly zero.
                ins.plat.x = offx < 0 ? (-0.1767 - offx) * ins.algntime + offx : offx - (offx - 0.1767) * ins.algntime;
                ins.plat.z = offz < 0 ? (-0.1767 - offz) * ins.algntime + offz : offz - (offz - 0.1767) * ins.algntime;
            }

            string configFolder = "Configurations\\F4E";

            if (!Directory.Exists(configFolder))
                Directory.CreateDirectory(configFolder);

            // Declared outside the try so that the catch block can dispose whichever reader was
            // open when a read failed.
            BinaryReader br = null;
            try
            {
                // FileMode.Open throws when the file does not exist. On first run that sends
                // control to the catch block, which creates the file through SaveINS.
                br = new BinaryReader(File.Open("Configurations\\F4E\\ins.mlvz", FileMode.Open));

                ins.simlat = br.ReadDouble();
                ins.simlon = br.ReadDouble();
                ins.inslat = br.ReadDouble();
                ins.inslon = br.ReadDouble();
                ins.lat_os = br.ReadDouble();
                ins.lon_os = br.ReadDouble();
                ins.true_hdg = br.ReadDouble();
                ins.plat.x = br.ReadDouble();
                ins.plat.y = br.ReadDouble();
                ins.plat.z = br.ReadDouble();
                ins.gforce = br.ReadDouble();
                // `mode` and `l_mode` are stored as doubles, so each takes 8 bytes in the file.
                ins.mode = br.ReadDouble();
                ins.l_mode = br.ReadDouble();
                ins.oat = br.ReadDouble();
                // `status` and `hdg_align_mode` are read as 2-byte Int16 values, so SaveINS must
                // write them from Int16 fields for the byte offsets that follow to line up.
                ins.status = br.ReadInt16();
                ins.hdg_align_mode = br.ReadInt16();
                // Booleans in this file are stored as 4-byte integers, with 0 meaning false and
                // any other value meaning true.
                int hdgmod = br.ReadInt32();
                ins.hdg_mode = hdgmod == 0 ? false : true;
                ins.lat_e = br.ReadDouble();
                ins.lon_e = br.ReadDouble();
                ins.hdg_er = br.ReadDouble();
                ins.old_trk = br.ReadDouble();
                int rdy = br.ReadInt32();
                ins.rtf = rdy == 0 ? false : true;
                // `algntime` is a 4-byte Single and the last value in ins.mlvz.
                ins.algntime = br.ReadSingle();
                // The slider shows the alignment time times 100, so an `algntime` of 0.5 appears
                // as 50.
                sld_general_afterburner_insalignmenttime.Value = ins.algntime * 100.0;
                if (ins.rtf)
                {
                    this.rbn_general_defaultstate_readytofly.IsChecked = true;
                    this.rbn_general_defaultstate_coldanddark.IsChecked = false;
                }
                else
                {
                    this.rbn_general_defaultstate_coldanddark.IsChecked = true;
                    this.rbn_general_defaultstate_readytofly.IsChecked = false;
                }
                br.Close();
                br.Dispose();
                // asn36.mlvz is opened only after ins.mlvz has been read in full and closed.
                br = new BinaryReader(File.Open("Configurations\\F4E\\asn36.mlvz", FileMode.Open));
                insset.stored_hdg = br.ReadDouble();
                insset.plat = br.ReadDouble();
                insset.plon = br.ReadDouble();
                insset.tlat = br.ReadDouble();
                insset.tlon = br.ReadDouble();
                insset.tlat2 = br.ReadDouble();
                insset.tlon2 = br.ReadDouble();
                insset.smagvar = br.ReadDouble();
                insset.magvar = br.ReadDouble();
                insset.w_dir = br.ReadDouble();
                insset.w_vel = br.ReadDouble();
                // These indexes require the four arrays to exist with at least two elements each,
                // which INSState(false) provides.
                insset.pla[0] = br.ReadDouble();
                insset.pla[1] = br.ReadDouble();
                insset.plo[0] = br.ReadDouble();
                insset.plo[1] = br.ReadDouble();
                insset.tla[0] = br.ReadDouble();
                insset.tla[1] = br.ReadDouble();
                insset.tlo[0] = br.ReadDouble();
                insset.tlo[1] = br.ReadDouble();
                // `p_upd` and `nav_pwr` are Int16 values in the middle of an otherwise
                // double-valued run.
                insset.p_upd = br.ReadInt16();
                insset.nav_pwr = br.ReadInt16();
                insset.g_trck = br.ReadDouble();
                insset.n_brg = br.ReadDouble();
                insset.dist = br.ReadDouble();
                insset.cmdhdg = br.ReadDouble();
                insset.gs = br.ReadDouble();
                insset.banksteer = br.ReadDouble();
                insset.gcomp = br.ReadDouble();
                // These two flags use BinaryReader's 1-byte Boolean format, unlike the 4-byte
                // integer flags in ins.mlvz.
                insset.awpseq = br.ReadBoolean();
                insset.appupd = br.ReadBoolean();

                cbx_general_misc_autopresentpositionupdate.IsChecked = insset.appupd;
                cbx_general_misc_autosteerpointsequence.IsChecked = insset.awpseq;

                br.Close();
                br.Dispose();

                // eacm.mlvz holds only the two offsets as doubles, read back into `offx` and
                // `offz`.
                br = new BinaryReader(File.Open("Configurations\\F4E\\eacm.mlvz", FileMode.Open));
                offx = br.ReadDouble();
                offz = br.ReadDouble();
                br.Close();
                br.Dispose();
            }
            catch
            {
                // A failed read leaves its file open, and SaveINS below reopens it.
                if (br != null) br.Dispose();
                // These are the same ready-to-fly values INSState(true) sets, applied here so that
                // a failed load still leaves a usable state.
                ins.rtf = true;
                ins.mode = 3;
                ins.l_mode = 3;
                ins.status = 4;
                ins.plat.x = 0;
                ins.plat.y = 0;
                ins.plat.z = 0;
                insset.nav_pwr = 2;
                cbx_general_misc_autopresentpositionupdate.IsChecked = insset.appupd;
                cbx_general_misc_autosteerpointsequence.IsChecked = insset.awpseq;
                sld_general_afterburner_insalignmenttime.Value = ins.algntime * 100.0;
                // `rtf` was just set to true, so this always checks the ready-to-fly button.
                if (ins.rtf)
                {
                    this.rbn_general_defaultstate_readytofly.IsChecked = true;
                    this.rbn_general_defaultstate_coldanddark.IsChecked = false;
                }
                else
                {
                    this.rbn_general_defaultstate_coldanddark.IsChecked = true;
                    this.rbn_general_defaultstate_readytofly.IsChecked = false;
                }
                // Rewrites all three files from the defaults, so the next LoadINS finds files of
                // the expected layout.
                SaveINS();
            }

        }
        /// <summary>
        /// Writes the three navigation files in the same order and with the same types that LoadINS
        /// reads. The folder is created first, because File.Open does not create missing
        /// directories.
        /// </summary>
        public void SaveINS()
        {
            //Update platform positions using current alignment time
            if (ins.mode != 3 && offx != 0 && offz != 0)
            {
                // Applies the same offset blend as LoadINS, so the saved platform values reflect
                // the current alignment time.
                ins.plat.x = offx < 0 ? (-0.1767 - offx) * ins.algntime + offx : offx - (offx - 0.1767) * ins.algntime;
                ins.plat.z = offz < 0 ? (-0.1767 - offz) * ins.algntime + offz : offz - (offz - 0.1767) * ins.algntime;
            }
            string configFolder = "Configurations\\F4E";

            if (!Directory.Exists(configFolder))
                Directory.CreateDirectory(configFolder);
            // OpenOrCreate writes from the start of an existing file without truncating it. The
            // record here has a fixed length, so each save overwrites the same bytes.
            BinaryWriter bw = new BinaryWriter(File.Open("Configurations\\F4E\\ins.mlvz", FileMode.OpenOrCreate));

            bw.Write(ins.simlat);
            bw.Write(ins.simlon);
            bw.Write(ins.inslat);
            bw.Write(ins.inslon);
            bw.Write(ins.lat_os);
            bw.Write(ins.lon_os);
            bw.Write(ins.true_hdg);
            bw.Write(ins.plat.x);
            bw.Write(ins.plat.y);
            bw.Write(ins.plat.z);
            bw.Write(ins.gforce);
            // BinaryWriter picks the overload from each field's static type, so these fields must
            // keep the types LoadINS reads: double for the modes and Int16 for the two fields that
            // follow.
            bw.Write(ins.mode);
            bw.Write(ins.l_mode);
            bw.Write(ins.oat);
            bw.Write(ins.status);
            bw.Write(ins.hdg_align_mode);
            int hdgmod = ins.hdg_mode == false ? 0 : 1;
            bw.Write(hdgmod);
            bw.Write(ins.lat_e);
            bw.Write(ins.lon_e);
            bw.Write(ins.hdg_er);
            bw.Write(ins.old_trk);
            int rdy = ins.rtf == false ? 0 : 1;
            bw.Write(rdy);
            // Written as a 4-byte Single, matching ReadSingle in LoadINS.
            bw.Write(ins.algntime);
            bw.Close();
            bw.Dispose();

            bw = new BinaryWriter(File.Open("Configurations\\F4E\\asn36.mlvz", FileMode.OpenOrCreate));
            bw.Write(insset.stored_hdg);
            bw.Write(insset.plat);
            bw.Write(insset.plon);
            bw.Write(insset.tlat);
            bw.Write(insset.tlon);
            bw.Write(insset.tlat2);
            bw.Write(insset.tlon2);
            bw.Write(insset.smagvar);
            bw.Write(insset.magvar);
            bw.Write(insset.w_dir);
            bw.Write(insset.w_vel);
            bw.Write(insset.pla[0]);
            bw.Write(insset.pla[1]);
            bw.Write(insset.plo[0]);
            bw.Write(insset.plo[1]);
            bw.Write(insset.tla[0]);
            bw.Write(insset.tla[1]);
            bw.Write(insset.tlo[0]);
            bw.Write(insset.tlo[1]);
            bw.Write(insset.p_upd);
            bw.Write(insset.nav_pwr);
            bw.Write(insset.g_trck);
            bw.Write(insset.n_brg);
            bw.Write(insset.dist);
            bw.Write(insset.cmdhdg);
            bw.Write(insset.gs);
            bw.Write(insset.banksteer);
            bw.Write(insset.gcomp);
            bw.Write(insset.awpseq);
            bw.Write(insset.appupd);
            // LoadINS stops reading after `appupd`, so this trailing Int16 zero has no effect on
            // loading.
            bw.Write((Int16)0);

            bw.Close();
            bw.Dispose();

            // Saves the current offsets so that LoadINS can keep the same platform offsets across
            // sessions.
            bw = new BinaryWriter(File.Open("Configurations\\F4E\\eacm.mlvz", FileMode.OpenOrCreate));
            bw.Write(offx);
            bw.Write(offz);
            bw.Close();
            bw.Dispose();


        }
        //Set F4E defaults
        public void SetENEL(bool rtf)
        {
            // `false` sets every switch off, both `gen` values to 1 and `start` to 0. `true` sets
            // every switch on and both `gen` values to 0, leaving `start` unchanged.
            if (!rtf)
            {
                enel.emst1 = false;
                enel.emst2 = false;
                enel.idle1 = false;
                enel.idle2 = false;
                enel.gen1 = 1;
                enel.gen2 = 1;
                enel.start = 0;
            }
            else
            {
                enel.emst1 = true;
                enel.emst2 = true;
                enel.idle1 = true;
                enel.idle2 = true;
                enel.gen1 = 0;
                enel.gen2 = 0;
            }

        }
        /// <summary>
        /// Reads enelc.mlvz in the exact order SaveENEL writes it. On any failure it applies
        /// defaults and rewrites the file.
        /// </summary>
        public void LoadENEL()
        {
            string configFolder = "Configurations\\F4E";

            if (!Directory.Exists(configFolder))
                Directory.CreateDirectory(configFolder);
            BinaryReader br = null;
            try
            {
                // FileMode.Open throws for a missing file, which leads to the defaults in the
                // catch block.
                br = new BinaryReader(File.Open("Configurations\\F4E\\enelc.mlvz", FileMode.Open));
                enel.emst1 = br.ReadBoolean();
                enel.emst2 = br.ReadBoolean();
                enel.idle1 = br.ReadBoolean();
                enel.idle2 = br.ReadBoolean();
                enel.gen1 = br.ReadInt16();
                enel.gen2 = br.ReadInt16();
                // `start` is stored as a 4-byte integer and narrowed to short here. SaveENEL
                // widens it back to int when writing.
                int stat = br.ReadInt32();
                enel.start = (short)stat;
                enel.burner = br.ReadSingle();
                // Maps the threshold percentage onto the slider as (burner - 50) × 2. For example,
                // 80% gives 60, 50% gives 0 and 100% gives 100.
                sld_general_afterburner_threshold.Value = (enel.burner - 50) * 2;
                ABTEXT.Text = "Afterburner Threshold: " + enel.burner.ToString("F0") + "%";
                // Stored as a 4-byte integer. 0 selects the throttle radio button and any other
                // value selects the outboard one.
                int abset = br.ReadInt32();
                enel.abset = abset == 0 ? false : true;
                if (!enel.abset)
                    rbn_general_afterburner_throttle.IsChecked = true;
                else
                    rbn_general_afterburner_outboard.IsChecked = true;
                br.Close();
                br.Dispose();
            }
            catch
            {
                // A failed read leaves the file open, and SaveENEL below reopens it.
                if (br != null) br.Dispose();
                // Defaults match SetENEL(true), plus an 80% threshold (slider value 60) and the
                // throttle option.
                enel.emst1 = true;
                enel.emst2 = true;
                enel.idle1 = true;
                enel.idle2 = true;
                enel.gen1 = 0;
                enel.gen2 = 0;
                enel.burner = 80;
                enel.abset = false;
                sld_general_afterburner_threshold.Value = (enel.burner - 50) * 2;
                rbn_general_afterburner_throttle.IsChecked = true;
                ABTEXT.Text = "Afterburner Threshold: " + enel.burner.ToString("F0") + "%";
                // Creates or rewrites enelc.mlvz from these defaults.
                SaveENEL();
            }

        }

        /// <summary>
        /// The write order and types must match LoadENEL: four 1-byte booleans, two values read
        /// back as Int16, a 4-byte int, a Single and a 4-byte int.
        /// </summary>
        public void SaveENEL()
        {
            string configFolder = "Configurations\\F4E";

            if (!Directory.Exists(configFolder))
                Directory.CreateDirectory(configFolder);
            // OpenOrCreate does not truncate, but this record has a fixed length, so each save
            // replaces the same bytes.
            BinaryWriter bw = new BinaryWriter(File.Open("Configurations\\F4E\\enelc.mlvz", FileMode.OpenOrCreate));
            bw.Write(enel.emst1);
            bw.Write(enel.emst2);
            bw.Write(enel.idle1);
            bw.Write(enel.idle2);
            // LoadENEL reads these with ReadInt16, so `gen1` and `gen2` have to stay 2-byte
            // fields.
            bw.Write(enel.gen1);
            bw.Write(enel.gen2);
            // Cast to int so that the 4 bytes written match ReadInt32 in LoadENEL.
            bw.Write((int)enel.start);
            bw.Write(enel.burner);
            int abset = enel.abset == false ? 0 : 1;
            bw.Write(abset);
            bw.Close();
            bw.Dispose();
        }
        #endregion
        #region Tabs
        /// <summary>
        /// Shows exactly one of the four content panels and gives its tab button the selected
        /// style, giving every other button the deselected style. A value outside the four cases
        /// changes nothing.
        /// </summary>
        public void SetTab(Tabs tab)
        { 
            switch (tab)
            {
                case Tabs.General:
                    stk_content_general.Visibility = Visibility.Visible;
                    stk_content_controls.Visibility = Visibility.Collapsed;
                    stk_content_sharedcockpit.Visibility = Visibility.Collapsed;
                    stk_content_sounds.Visibility = Visibility.Collapsed;
                    // FindResource throws if the style key cannot be found, so these keys must
                    // exist in the control's resources.
                    btn_tab_general.Style = this.FindResource("btn_tab_selectedoption") as Style;
                    btn_tab_controls.Style = this.FindResource("btn_tab_deselectedoption") as Style;
                    btn_tab_sharedcockpit.Style = this.FindResource("btn_tab_deselectedoption") as Style;
                    btn_tab_sounds.Style = this.FindResource("btn_tab_deselectedoption") as Style;
                    break;
                case Tabs.Controls:
                    stk_content_general.Visibility = Visibility.Collapsed;
                    stk_content_controls.Visibility = Visibility.Visible;
                    stk_content_sharedcockpit.Visibility = Visibility.Collapsed;
                    stk_content_sounds.Visibility = Visibility.Collapsed;
                    btn_tab_general.Style = this.FindResource("btn_tab_deselectedoption") as Style;
                    btn_tab_controls.Style = this.FindResource("btn_tab_selectedoption") as Style;
                    btn_tab_sharedcockpit.Style = this.FindResource("btn_tab_deselectedoption") as Style;
                    btn_tab_sounds.Style = this.FindResource("btn_tab_deselectedoption") as Style;
                    break;
                case Tabs.SharedCockpit:
                    stk_content_general.Visibility = Visibility.Collapsed;
                    stk_content_controls.Visibility = Visibility.Collapsed;
                    stk_content_sharedcockpit.Visibility = Visibility.Visible;
                    stk_content_sounds.Visibility = Visibility.Collapsed;
                    btn_tab_general.Style = this.FindResource("btn_tab_deselectedoption") as Style;
                    btn_tab_controls.Style = this.FindResource("btn_tab_deselectedoption") as Style;
                    btn_tab_sharedcockpit.Style = this.FindResource("btn_tab_selectedoption") as Style;
                    btn_tab_sounds.Style = this.FindResource("btn_tab_deselectedoption") as Style;
                    break;
                case Tabs.Sounds:
                    stk_content_general.Visibility = Visibility.Collapsed;
                    stk_content_controls.Visibility = Visibility.Collapsed;
                    stk_content_sharedcockpit.Visibility = Visibility.Collapsed;
                    stk_content_sounds.Visibility = Visibility.Visible;
                    btn_tab_general.Style = this.FindResource("btn_tab_deselectedoption") as Style;
                    btn_tab_controls.Style = this.FindResource("btn_tab_deselectedoption") as Style;
                    btn_tab_sharedcockpit.Style = this.FindResource("btn_tab_deselectedoption") as Style;
                    btn_tab_sounds.Style = this.FindResource("btn_tab_selectedoption") as Style;
                    break;

            }
        }
        #endregion
        #region Controls Group

        /// <summary>
        /// Shows exactly one of the four control grids and keeps the group combo box in step with
        /// it. Flight, Engine, Weapon and Misc map to indexes 0 to 3.
        /// </summary>
        public void SetControlsGroup(ControlsGroup group)
        {
            switch (group)
            {
                case ControlsGroup.Flight:
                    grd_controls_flightcontrols.Visibility = Visibility.Visible;
                    grd_controls_enginecontrols.Visibility = Visibility.Collapsed;
                    grd_controls_weaponcontrols.Visibility = Visibility.Collapsed;
                    grd_controls_misccontrols.Visibility = Visibility.Collapsed;
                    // The index must match the position of the matching item in the combo box, or
                    // the box and the visible grid disagree.
                    cmb_controls_group.SelectedIndex = 0;
                    break;
                case ControlsGroup.Engine:
                    grd_controls_flightcontrols.Visibility = Visibility.Collapsed;
                    grd_controls_enginecontrols.Visibility = Visibility.Visible;
                    grd_controls_weaponcontrols.Visibility = Visibility.Collapsed;
                    grd_controls_misccontrols.Visibility = Visibility.Collapsed;
                    cmb_controls_group.SelectedIndex = 1;
                    break;
                case ControlsGroup.Weapon:
                    grd_controls_flightcontrols.Visibility = Visibility.Collapsed;
                    grd_controls_enginecontrols.Visibility = Visibility.Collapsed;
                    grd_controls_weaponcontrols.Visibility = Visibility.Visible;
                    grd_controls_misccontrols.Visibility = Visibility.Collapsed;
                    cmb_controls_group.SelectedIndex = 2;
                    break;
                case ControlsGroup.Misc:
                    grd_controls_flightcontrols.Visibility = Visibility.Collapsed;
                    grd_controls_enginecontrols.Visibility = Visibility.Collapsed;
                    grd_controls_weaponcontrols.Visibility = Visibility.Collapsed;
                    grd_controls_misccontrols.Visibility = Visibility.Visible;
                    cmb_controls_group.SelectedIndex = 3;
                    break;

            }
        }

        #endregion
    }
}
