namespace F4E
{
    /// <summary>
    /// Engine and electrics defaults, and the afterburner setting, as enelc.mlvz stores them.
    /// </summary>
    public class ENEL
    {
        public bool emst1, emst2;                               // engine masters
        public bool idle1, idle2;                               // engines at idle
        public short gen1, gen2;                                // generators
        public short start;
        public float burner;                                    // afterburner threshold in percent
        public bool abset;                                      // false selects throttle, true outboard
    }

    /// <summary>
    /// INS state, as ins.mlvz stores it.
    /// </summary>
    public class INSData
    {
        /// <summary>
        /// The platform's offsets on its three axes.
        /// </summary>
        public struct Platform
        {
            public double x, y, z;
        }

        public double simlat, simlon;
        public double inslat, inslon;
        public double lat_os, lon_os;
        public double true_hdg;
        public Platform plat;
        public double gforce;
        public double mode, l_mode;
        public double oat;
        public short status;
        public short hdg_align_mode;
        public bool hdg_mode;
        public double lat_e, lon_e;
        public double hdg_er;
        public double old_trk;
        public bool rtf;                                        // ready to fly
        public float algntime;                                  // alignment, 0 to 1
    }

    /// <summary>
    /// Stored navigation points and INS options, as asn36.mlvz stores them.
    /// </summary>
    public class INSStore
    {
        public double stored_hdg;
        public double plat, plon;
        public double tlat, tlon;
        public double tlat2, tlon2;
        public double smagvar, magvar;
        public double w_dir, w_vel;
        public double[] pla, plo;
        public double[] tla, tlo;
        public short p_upd;
        public short nav_pwr;
        public double g_trck;
        public double n_brg;
        public double dist;
        public double cmdhdg;
        public double gs;
        public double banksteer;
        public double gcomp;
        public bool awpseq;                                     // automatic steerpoint sequence
        public bool appupd;                                     // automatic present position update
    }

    /// <summary>
    /// Stick deadzones and dampening, as css.mlvz stores them.
    /// </summary>
    public class CSS
    {
        public float pdz, rdz;                                  // pitch and roll deadzone counts
        public float pdp, rdp;                                  // pitch and roll dampening
    }

    /// <summary>
    /// One seat's radio channels, as radioF.mlvz and radioR.mlvz store them. COM frequencies are
    /// hundredths, ADF frequencies tenths.
    /// </summary>
    public struct FRadios
    {
        public float[] c_ch;
        public uint[] adf_ch;
        public float[] ac_ch;
        public uint[] aadf_ch;
        public float c_manf;
        public uint adf_manf;
        public float g_freq;
        public uint tcn;
    }
}

namespace F4EKeys
{
    /// <summary>
    /// One record of a controller's .mlvz file: a cockpit function and the button, hat or axis
    /// that drives it.
    /// </summary>
    public class K_EV
    {
        public short id;                                        // function id
        public bool bpov;                                       // hid is a hat
        public short hid;                                       // button (from 1) or hat (from 0)
        public byte evb;                                        // 0 fires on release
        public uint evp;                                        // hat direction
        public bool set;
        public bool[] mods;                                     // ctrl, alt, shift
        public short axid;                                      // axis number, 1 to 7
        public bool axinv;                                      // axis reversed
    }
}

namespace SFM
{
    /// <summary>
    /// The control numbers of the bindings: joystick buttons carry them as their Tag, keyboard
    /// buttons 3000 more.
    /// </summary>
    public enum enum_control_id
    {
        DSMS_AGACQ_BUTTON = 1,
        DSMS_M85_CHFFLR_BUTTON = 2,
        DSMS_FIRE_CHFFLR_BUTTON = 3,
        MFD_AUTOPILOT_AS_GRIP = 4,
        MFD_AUTOPILOT_ALT_BUTTON = 5,
        MFD_AUTOPILOT_MAG_BUTTON = 6,
        DSMS_CUSTOM01_CHFFLR_BUTTON = 7,
        DSMS_ASK_BUTTON = 8,
        MFD_AUTOPILOT_TRIM_UP = 9,
        MFD_AUTOPILOT_TRIM_LEFT = 10,
        MFD_AUTOPILOT_TRIM_RIGHT = 11,
        MFD_AUTOPILOT_TRIM_DOWN = 12,
        DSMS_PREVPAGE_BUTTON = 13,
        DSMS_NEXTPAGE_BUTTON = 14,
        DSMS_DMS_UP = 15,
        DSMS_DMS_DOWN = 16,
        DSMS_DMS_RIGHT = 17,
        DSMS_DMS_LEFT = 18,
        DSMS_DMS_FORWARD = 19,
        DSMS_DMS_AFT = 20,
        DSMS_TARGT_DCLTR = 21,
        DSMS_ICP_DCLTR = 22,
        DSMS_DMS_DEPRESS = 23,
        DSMS_INC_BTN = 24,
        DSMS_DEC_BTN = 25,
        DSMS_LAND_CHK = 26,
        MFD_AUTOPILOT_PNL = 29,
        MFD_AUTOPILOT_HDG_BUTTON = 30,
        MISC_INS_POS_CHECK = 31,
        DSMS_MENU_S6 = 32,
        DSMS_INC_PRI_BTN = 33,
        DSMS_DEC_PRI_BTN = 34,
        DSMS_W1_CHECK = 35,
        DSMS_W2_CHECK = 36,
        DSMS_W3_CHECK = 37,
        DSMS_W4_CHECK = 38,
        DSMS_PREVPAGE_DCLTR = 39,
        DSMS_FORW_POS = 40,
        DSMS_MID_POS = 41,
        DSMS_NEXTPAGE_DCLTR = 42,
        DSMS_AFT_POS = 43,
        DSMS_W5_CHECK = 44,
        AHCP_JOY_CHECK = 45,
        DSMS_W6_CHECK = 46,
        DSMS_W7_CHECK = 47,
        DSMS_W8_CHECK = 48,
        DSMS_SRM_BUTTON = 49,
        MFD_AUTOPILOT_FLC_BUTTON = 50,
        DSMS_SHPTRK_IFF_CHECK = 51,
        DSMS_SPRCSE_RDRWRN_CHECK = 52,
        DSMS_TGTSZ_WAVEOFF_CHECK = 53,
        DSMS_LCHAP_BUZZER_CHECK = 54,
        DSMS_TRPSSTGS_POP_CHECK = 55,
        DSMS_BINGO_VU_CHECK = 56,
        DSMS_SEAD_TGT_FIL_CHECK = 57
    }
}
