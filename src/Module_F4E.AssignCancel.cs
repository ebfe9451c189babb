/*
 * Cancels an edit in the assignment panel. It starts a storyboard that hides the panel. Then it
 * either clears the mapping entry for the current control, when the button reads "UNMAPPED", or
 * writes a saved copy back over that entry. The current control id in ctrlid chooses which of
 * three mapping arrays is touched and is set back to 0 at the end. Finally it unchecks the option
 * checkboxes on both panel variants, taking their Checked handlers off around the reset and
 * putting them back afterwards.
 */
namespace F4E
{
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using AMS;

/// <summary>
/// Interaction logic for Module_F4E.xaml
/// </summary>
public partial class Module_F4E : UserControl
{
    /// <summary>
    /// Id of the control being edited. Cancel treats ids below 3000 as amsj entries, 39, 42 and 45
    /// as amsja entries, and ids above 3000 as amsk entries, then sets it to 0.
    /// </summary>
    private short ctrlid;
    /// <summary>
    /// Button whose Content text decides, on cancel, whether the entry is cleared (exactly
    /// "UNMAPPED") or restored from its saved copy.
    /// </summary>
    private Button ctb;
    /// <summary>
    /// Entries cleared for ids above 3000 and restored through CopyK.
    /// </summary>
    private KeyButtonMappingInstance2[] amsk;
    /// <summary>
    /// Entries cleared for ids below 3000 and restored through CopyJ.
    /// </summary>
    private KeyButtonMappingInstance2[] amsj;
    /// <summary>
    /// Entries for ids 39, 42 and 45; the clearing switch sends these and their 3000-based forms to
    /// indexes 0, 1 and 2.
    /// </summary>
    private AxisMappingInstance[] amsja;
    /// <summary>
    /// Saved copy that cancel writes back into amsj[amsjkid] through CopyJ.
    /// </summary>
    private KeyButtonMappingInstance2 oamsj;
    /// <summary>
    /// Saved copy that cancel writes back into amsk[amsjkid] through CopyK.
    /// </summary>
    private KeyButtonMappingInstance2 oamsk;
    /// <summary>
    /// Saved copy that cancel writes back into amsja[amsjkid] through Copy.
    /// </summary>
    private AxisMappingInstance oamsja;
    /// <summary>
    /// Index of the entry restored on cancel. The same index is used for whichever array ctrlid
    /// selects, so it must be in range for that array.
    /// </summary>
    private int amsjkid ;

    /// <summary>
    /// Reads ctrlid, ctb, amsjkid and the saved copies as they stand when the panel is open, so all
    /// of them must be set before this runs.
    /// </summary>
    private void btn_assign_cancel_Click(object sender, RoutedEventArgs e)
    {
      // Ids 3 and 3003 hide grd_assignkey_fs through AssignKeyHideFS, and every other id,
      // including 0, hides grd_assignkey. Begin only starts the animation, so the mapping work
      // below runs while it plays.
      if (ctrlid != 3003 && ctrlid != 3)
        ((Storyboard)this.grd_assignkey.Resources["AssignKeyHide"]).Begin();
      else
        ((Storyboard)this.grd_assignkey_fs.Resources["AssignKeyHideFS"]).Begin();
      // The comparison is exact and case-sensitive, so any other label, even one differing only in
      // case, takes the restore path. A null Content would throw here.
      if (this.ctb.Content.ToString() == "UNMAPPED")
      {
        // Ids below 3000 are shifted up by 3000 so both forms share one case. For example, ctrlid
        // 5 and 3005 both reach case 3005, and the test on the unshifted id then picks amsj for 5
        // and amsk for 3005.
        switch (this.ctrlid < 3000 ? this.ctrlid + 3000 : this.ctrlid)
        {
          case 3001:
            // Tests the unshifted id, because the switch value alone no longer tells the two
            // ranges apart.
            if (this.ctrlid < 3000)
            {
              // ctrlid 1 clears amsj[0]; 3001 clears amsk[0].
              this.amsj[0].Clear();
              break;
            }
            this.amsk[0].Clear();
            break;
          // Up to here the index is the id minus 3001, so 3002 clears index 1.
          case 3002:
            if (this.ctrlid < 3000)
            {
              this.amsj[1].Clear();
              break;
            }
            this.amsk[1].Clear();
            break;
          // This id clears three consecutive entries, 2 to 4. Every later id therefore lands two
          // past its plain offset, and 3004 clears index 5 rather than 3.
          case 3003:
            if (this.ctrlid < 3000)
            {
              this.amsj[2].Clear();
              this.amsj[3].Clear();
              this.amsj[4].Clear();
              break;
            }
            this.amsk[2].Clear();
            this.amsk[3].Clear();
            this.amsk[4].Clear();
            break;
          // From 3004 to 3026 the index is the id minus 2999, so 3026 clears index 27.
          case 3004:
            if (this.ctrlid < 3000)
            {
              this.amsj[5].Clear();
              break;
            }
            this.amsk[5].Clear();
            break;
          case 3005:
            if (this.ctrlid < 3000)
            {
              this.amsj[6].Clear();
              break;
            }
            this.amsk[6].Clear();
            break;
          case 3006:
            if (this.ctrlid < 3000)
            {
              this.amsj[7].Clear();
              break;
            }
            this.amsk[7].Clear();
            break;
          case 3007:
            if (this.ctrlid < 3000)
            {
              this.amsj[8].Clear();
              break;
            }
            this.amsk[8].Clear();
            break;
          case 3008:
            if (this.ctrlid < 3000)
            {
              this.amsj[9].Clear();
              break;
            }
            this.amsk[9].Clear();
            break;
          case 3009:
            if (this.ctrlid < 3000)
            {
              this.amsj[10].Clear();
              break;
            }
            this.amsk[10].Clear();
            break;
          case 3010:
            if (this.ctrlid < 3000)
            {
              this.amsj[11].Clear();
              break;
            }
            this.amsk[11].Clear();
            break;
          case 3011:
            if (this.ctrlid < 3000)
            {
              this.amsj[12].Clear();
              break;
            }
            this.amsk[12].Clear();
            break;
          case 3012:
            if (this.ctrlid < 3000)
            {
              this.amsj[13].Clear();
              break;
            }
            this.amsk[13].Clear();
            break;
          case 3013:
            if (this.ctrlid < 3000)
            {
              this.amsj[14].Clear();
              break;
            }
            this.amsk[14].Clear();
            break;
          case 3014:
            if (this.ctrlid < 3000)
            {
              this.amsj[15].Clear();
              break;
            }
            this.amsk[15].Clear();
            break;
          case 3015:
            if (this.ctrlid < 3000)
            {
              this.amsj[16].Clear();
              break;
            }
            this.amsk[16].Clear();
            break;
          case 3016:
            if (this.ctrlid < 3000)
            {
              this.amsj[17].Clear();
              break;
            }
            this.amsk[17].Clear();
            break;
          case 3017:
            if (this.ctrlid < 3000)
            {
              this.amsj[18].Clear();
              break;
            }
            this.amsk[18].Clear();
            break;
          case 3018:
            if (this.ctrlid < 3000)
            {
              this.amsj[19].Clear();
              break;
            }
            this.amsk[19].Clear();
            break;
          case 3019:
            if (this.ctrlid < 3000)
            {
              this.amsj[20].Clear();
              break;
            }
            this.amsk[20].Clear();
            break;
          case 3020:
            if (this.ctrlid < 3000)
            {
              this.amsj[21].Clear();
              break;
            }
            this.amsk[21].Clear();
            break;
          case 3021:
            if (this.ctrlid < 3000)
            {
              this.amsj[22].Clear();
              break;
            }
            this.amsk[22].Clear();
            break;
          case 3022:
            if (this.ctrlid < 3000)
            {
              this.amsj[23].Clear();
              break;
            }
            this.amsk[23].Clear();
            break;
          case 3023:
            if (this.ctrlid < 3000)
            {
              this.amsj[24].Clear();
              break;
            }
            this.amsk[24].Clear();
            break;
          case 3024:
            if (this.ctrlid < 3000)
            {
              this.amsj[25].Clear();
              break;
            }
            this.amsk[25].Clear();
            break;
          case 3025:
            if (this.ctrlid < 3000)
            {
              this.amsj[26].Clear();
              break;
            }
            this.amsk[26].Clear();
            break;
          case 3026:
            if (this.ctrlid < 3000)
            {
              this.amsj[27].Clear();
              break;
            }
            this.amsk[27].Clear();
            break;
          // Ids 3027 and 3028 match no case and clear nothing. From here the index is the id minus
          // 3001, so 3029 clears index 28.
          case 3029:
            if (this.ctrlid < 3000)
            {
              this.amsj[28].Clear();
              break;
            }
            this.amsk[28].Clear();
            break;
          case 3030:
            if (this.ctrlid < 3000)
            {
              this.amsj[29].Clear();
              break;
            }
            this.amsk[29].Clear();
            break;
          case 3031:
            if (this.ctrlid < 3000)
            {
              this.amsj[30].Clear();
              break;
            }
            this.amsk[30].Clear();
            break;
          case 3032:
            if (this.ctrlid < 3000)
            {
              this.amsj[31].Clear();
              break;
            }
            this.amsk[31].Clear();
            break;
          case 3033:
            if (this.ctrlid < 3000)
            {
              this.amsj[32].Clear();
              break;
            }
            this.amsk[32].Clear();
            break;
          case 3034:
            if (this.ctrlid < 3000)
            {
              this.amsj[33].Clear();
              break;
            }
            this.amsk[33].Clear();
            break;
          case 3035:
            if (this.ctrlid < 3000)
            {
              this.amsj[34].Clear();
              break;
            }
            this.amsk[34].Clear();
            break;
          case 3036:
            if (this.ctrlid < 3000)
            {
              this.amsj[35].Clear();
              break;
            }
            this.amsk[35].Clear();
            break;
          case 3037:
            if (this.ctrlid < 3000)
            {
              this.amsj[36].Clear();
              break;
            }
            this.amsk[36].Clear();
            break;
          case 3038:
            if (this.ctrlid < 3000)
            {
              this.amsj[37].Clear();
              break;
            }
            this.amsk[37].Clear();
            break;
          // Ids 3039, 3042 and 3045 go to amsja whatever the range of ctrlid, so 39 and 3039 both
          // clear amsja[0]. Each of them removes one number from the amsj/amsk sequence, so 3040
          // clears index 38, the id minus 3002.
          case 3039:
            this.amsja[0].Clear();
            break;
          case 3040:
            if (this.ctrlid < 3000)
            {
              this.amsj[38].Clear();
              break;
            }
            this.amsk[38].Clear();
            break;
          case 3041:
            if (this.ctrlid < 3000)
            {
              this.amsj[39].Clear();
              break;
            }
            this.amsk[39].Clear();
            break;
          // After this id the index becomes the id minus 3003, so 3043 clears index 40.
          case 3042:
            this.amsja[1].Clear();
            break;
          case 3043:
            if (this.ctrlid < 3000)
            {
              this.amsj[40].Clear();
              break;
            }
            this.amsk[40].Clear();
            break;
          case 3044:
            if (this.ctrlid < 3000)
            {
              this.amsj[41].Clear();
              break;
            }
            this.amsk[41].Clear();
            break;
          // After this id the index becomes the id minus 3004, ending with 3057 at index 53. amsj
          // and amsk therefore need at least 54 entries for every id here to clear.
          case 3045:
            this.amsja[2].Clear();
            break;
          case 3046:
            if (this.ctrlid < 3000)
            {
              this.amsj[42].Clear();
              break;
            }
            this.amsk[42].Clear();
            break;
          case 3047:
            if (this.ctrlid < 3000)
            {
              this.amsj[43].Clear();
              break;
            }
            this.amsk[43].Clear();
            break;
          case 3048:
            if (this.ctrlid < 3000)
            {
              this.amsj[44].Clear();
              break;
            }
            this.amsk[44].Clear();
            break;
          case 3049:
            if (this.ctrlid < 3000)
            {
              this.amsj[45].Clear();
              break;
            }
            this.amsk[45].Clear();
            break;
          case 3050:
            if (this.ctrlid < 3000)
            {
              this.amsj[46].Clear();
              break;
            }
            this.amsk[46].Clear();
            break;
          case 3051:
            if (this.ctrlid < 3000)
            {
              this.amsj[47].Clear();
              break;
            }
            this.amsk[47].Clear();
            break;
          case 3052:
            if (this.ctrlid < 3000)
            {
              this.amsj[48].Clear();
              break;
            }
            this.amsk[48].Clear();
            break;
          case 3053:
            if (this.ctrlid < 3000)
            {
              this.amsj[49].Clear();
              break;
            }
            this.amsk[49].Clear();
            break;
          case 3054:
            if (this.ctrlid < 3000)
            {
              this.amsj[50].Clear();
              break;
            }
            this.amsk[50].Clear();
            break;
          case 3055:
            if (this.ctrlid < 3000)
            {
              this.amsj[51].Clear();
              break;
            }
            this.amsk[51].Clear();
            break;
          case 3056:
            if (this.ctrlid < 3000)
            {
              this.amsj[52].Clear();
              break;
            }
            this.amsk[52].Clear();
            break;
          case 3057:
            if (this.ctrlid < 3000)
            {
              this.amsj[53].Clear();
              break;
            }
            this.amsk[53].Clear();
            break;
        }
      }
      else if (this.ctrlid > 3000)
        this.amsk[this.amsjkid].CopyK(this.oamsk);
      else if (this.ctrlid == 39 || this.ctrlid == 42 || this.ctrlid == 45)
      {
        // Only the plain ids 39, 42 and 45 restore through amsja here. The test above sends any id
        // over 3000, including 3039, to amsk.
        this.amsja[this.amsjkid].Copy(this.oamsja);
      }
      else
      {
        // Every other id, including 3 and 3000, restores amsj[amsjkid]. Unlike the clear path, the
        // index comes from amsjkid, not from ctrlid.
        this.amsj[this.amsjkid].CopyJ(this.oamsj);
      }
      // 0 matches no switch case and selects the non-FS storyboard, so a repeated cancel hides the
      // plain panel and clears nothing.
      this.ctrlid = 0;
      // Handlers come off before the boxes are unchecked and go back on afterwards. Because
      // removal comes first, a handler already attached once stays attached once instead of being
      // added a second time.
      this.cbctrl_mod.Checked -= new RoutedEventHandler(this.SetCtrlMod);
      this.cbctrl_mod_fs.Checked -= new RoutedEventHandler(this.SetCtrlMod);
      this.cbalt_mod.Checked -= new RoutedEventHandler(this.SetAltMod);
      this.cbalt_mod_fs.Checked -= new RoutedEventHandler(this.SetAltMod);
      this.cbshift_mod.Checked -= new RoutedEventHandler(this.SetShiftMod);
      this.cbshift_mod_fs.Checked -= new RoutedEventHandler(this.SetShiftMod);
      this.cbon_release.Checked -= new RoutedEventHandler(this.SetOnRelease);
      this.cbon_release_fs.Checked -= new RoutedEventHandler(this.SetOnRelease);
      this.cbmulti_button.Checked -= new RoutedEventHandler(this.SetMultiButton);
      this.cbmulti_button_fs.Checked -= new RoutedEventHandler(this.SetMultiButton);
      this.cbinvert_axis.Checked -= new RoutedEventHandler(this.SetAxisInvert);
      this.cbinvert_axis_fs.Checked -= new RoutedEventHandler(this.SetAxisInvert);
      // cbtoggle has no _fs twin, so it is detached, reset and reattached once, while the other
      // options are handled on both panel variants.
      this.cbtoggle.Checked -= new RoutedEventHandler(this.SetToggle);
      // Every option box ends unchecked, whichever panel variant was shown and whichever path ran
      // above.
      this.cbtoggle.IsChecked = false;
      this.cbctrl_mod.IsChecked = false;
      this.cbctrl_mod_fs.IsChecked = false;
      this.cbalt_mod.IsChecked = false;
      this.cbalt_mod_fs.IsChecked = false;
      this.cbshift_mod.IsChecked = false;
      this.cbshift_mod_fs.IsChecked = false;
      this.cbon_release.IsChecked = false;
      this.cbon_release_fs.IsChecked = false;
      this.cbmulti_button.IsChecked = false;
      this.cbmulti_button_fs.IsChecked = false;
      this.cbinvert_axis.IsChecked = false;
      this.cbinvert_axis_fs.IsChecked = false;
      // Each _fs box is reattached to the same method as its plain twin, so either variant updates
      // the mapping through one shared handler.
      this.cbctrl_mod.Checked += new RoutedEventHandler(this.SetCtrlMod);
      this.cbctrl_mod_fs.Checked += new RoutedEventHandler(this.SetCtrlMod);
      this.cbalt_mod.Checked += new RoutedEventHandler(this.SetAltMod);
      this.cbalt_mod_fs.Checked += new RoutedEventHandler(this.SetAltMod);
      this.cbshift_mod.Checked += new RoutedEventHandler(this.SetShiftMod);
      this.cbshift_mod_fs.Checked += new RoutedEventHandler(this.SetShiftMod);
      this.cbon_release.Checked += new RoutedEventHandler(this.SetOnRelease);
      this.cbon_release_fs.Checked += new RoutedEventHandler(this.SetOnRelease);
      this.cbmulti_button.Checked += new RoutedEventHandler(this.SetMultiButton);
      this.cbmulti_button_fs.Checked += new RoutedEventHandler(this.SetMultiButton);
      this.cbinvert_axis.Checked += new RoutedEventHandler(this.SetAxisInvert);
      this.cbinvert_axis_fs.Checked += new RoutedEventHandler(this.SetAxisInvert);
      // cbtoggle goes back on last, matching the order in which it was taken off.
      this.cbtoggle.Checked += new RoutedEventHandler(this.SetToggle);
    }
  }
}
