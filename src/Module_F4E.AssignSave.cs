/*
 * Closes the key-assignment panel, refreshes the label `ctb` from the stored bindings and clears
 * the option checkboxes. It also holds two checkbox handlers that write options back into those
 * bindings. The shared field `ctrlid` picks the control being edited. Ids above 3000 address
 * `amsk` entries, smaller ids address `amsj` entries, and ids 39, 42 and 45 (or 3039, 3042, 3045)
 * address `amsja`. `SetAxisInvert` and `SetToggle` act only while `ctrlid` holds one of their ids,
 * so `btn_assign_save_Click` sets it to 0 before it clears the boxes. The controls come in a plain
 * set and an `_fs` set, and `ctrlid` 3 or 3003 selects the `_fs` panel.
 */
namespace F4E
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using System.Windows.Resources;
    using AMS;
    
    
    /// <summary>
    /// Interaction logic for Module_F4E.xaml
    /// </summary>
    public partial class Module_F4E : UserControl
    {
        #region Buttons_Assign save

        /// <summary>
        /// Works in four steps: start the hide animation, rewrite `ctb` for the current `ctrlid`,
        /// set `ctrlid` to 0, then clear every option checkbox with its `Checked` handler detached.
        /// The label step must run before the reset, because it needs `ctrlid`.
        /// </summary>
        private void btn_assign_save_Click(object sender, RoutedEventArgs e)
        {
            // Only ids 3 and 3003 use the `_fs` grid and its `AssignKeyHideFS` storyboard; every
            // other id, including 0, hides `grd_assignkey`. The resource indexer gives null for a
            // missing key, so `Begin` would then throw `NullReferenceException`.
            if (ctrlid != 3003 && ctrlid != 3) ((Storyboard)grd_assignkey.Resources["AssignKeyHide"]).Begin();
            else ((Storyboard)grd_assignkey_fs.Resources["AssignKeyHideFS"]).Begin();


            // Adding 3000 to ids below 3000 lets one case serve both forms: ctrlid 17 becomes
            // 3017, and 3017 stays 3017. Ids with no case, such as 0, 3000, 3027, 3028 or anything
            // above 3057, fall to default and leave `ctb` unchanged.
            switch (ctrlid < 3000 ? ctrlid + 3000 : ctrlid)
            {
                // The switch value no longer tells the two forms apart, so each case tests
                // `ctrlid` again to pick the source.
                case 3001:
                    // The nested conditional groups as `ctrlid > 3000 ? (amsk test) : (amsj
                    // test)`. So 3001 shows `amsk[0]`'s text, or UNMAPPED when `HasKeys` is false,
                    // and 1 shows `amsj[0]`'s text, or UNMAPPED when `HasEvent` is false. Cases
                    // through 3002 use index = case − 3001.
                    ctb.Content = ctrlid > 3000 ? amsk[0].HasKeys() ? amsk[0].GenerateHumanReadableString() : "UNMAPPED" : amsj[0].HasEvent() ? amsj[0].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3002:
                    ctb.Content = ctrlid > 3000 ? amsk[1].HasKeys() ? amsk[1].GenerateHumanReadableString() : "UNMAPPED" : amsj[1].HasEvent() ? amsj[1].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                // This id stands for three entries, indexes 2, 3 and 4. It checks both arrays
                // whichever form `ctrlid` had, and shows a summary word instead of a key
                // description.
                case 3003:
                    // UNMAPPED appears only when all six entries are empty: `amsk[2..4]` without
                    // keys and `amsj[2..4]` without events.
                    if (!amsk[2].HasKeys() && !amsj[2].HasEvent() && !amsk[3].HasKeys() && !amsj[3].HasEvent() && !amsk[4].HasKeys() && !amsj[4].HasEvent()) ctb.Content = "UNMAPPED";
                    else
                    {
                        // In the else branch at least one of the six entries is set, so one of the
                        // three tests below always replaces this empty string with MAPPED.
                        ctb.Content = "";
                        if (amsk[2].HasKeys() || amsj[2].HasEvent()) ctb.Content = "MAPPED";
                        if (amsk[3].HasKeys() || amsj[3].HasEvent()) ctb.Content = "MAPPED";
                        if (amsk[4].HasKeys() || amsj[4].HasEvent()) ctb.Content = "MAPPED";
                    }

                    break;
                // Because 3003 used three slots, the index from here to 3026 is case − 2999; for
                // example 3004 → 5 and 3026 → 27.
                case 3004:
                    ctb.Content = ctrlid > 3000 ? amsk[5].HasKeys() ? amsk[5].GenerateHumanReadableString() : "UNMAPPED" : amsj[5].HasEvent() ? amsj[5].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3005:
                    ctb.Content = ctrlid > 3000 ? amsk[6].HasKeys() ? amsk[6].GenerateHumanReadableString() : "UNMAPPED" : amsj[6].HasEvent() ? amsj[6].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3006:
                    ctb.Content = ctrlid > 3000 ? amsk[7].HasKeys() ? amsk[7].GenerateHumanReadableString() : "UNMAPPED" : amsj[7].HasEvent() ? amsj[7].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3007:
                    ctb.Content = ctrlid > 3000 ? amsk[8].HasKeys() ? amsk[8].GenerateHumanReadableString() : "UNMAPPED" : amsj[8].HasEvent() ? amsj[8].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3008:
                    ctb.Content = ctrlid > 3000 ? amsk[9].HasKeys() ? amsk[9].GenerateHumanReadableString() : "UNMAPPED" : amsj[9].HasEvent() ? amsj[9].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3009:
                    ctb.Content = ctrlid > 3000 ? amsk[10].HasKeys() ? amsk[10].GenerateHumanReadableString() : "UNMAPPED" : amsj[10].HasEvent() ? amsj[10].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3010:
                    ctb.Content = ctrlid > 3000 ? amsk[11].HasKeys() ? amsk[11].GenerateHumanReadableString() : "UNMAPPED" : amsj[11].HasEvent() ? amsj[11].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3011:
                    ctb.Content = ctrlid > 3000 ? amsk[12].HasKeys() ? amsk[12].GenerateHumanReadableString() : "UNMAPPED" : amsj[12].HasEvent() ? amsj[12].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3012:
                    ctb.Content = ctrlid > 3000 ? amsk[13].HasKeys() ? amsk[13].GenerateHumanReadableString() : "UNMAPPED" : amsj[13].HasEvent() ? amsj[13].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3013:
                    ctb.Content = ctrlid > 3000 ? amsk[14].HasKeys() ? amsk[14].GenerateHumanReadableString() : "UNMAPPED" : amsj[14].HasEvent() ? amsj[14].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3014:
                    ctb.Content = ctrlid > 3000 ? amsk[15].HasKeys() ? amsk[15].GenerateHumanReadableString() : "UNMAPPED" : amsj[15].HasEvent() ? amsj[15].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3015:
                    ctb.Content = ctrlid > 3000 ? amsk[16].HasKeys() ? amsk[16].GenerateHumanReadableString() : "UNMAPPED" : amsj[16].HasEvent() ? amsj[16].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3016:
                    ctb.Content = ctrlid > 3000 ? amsk[17].HasKeys() ? amsk[17].GenerateHumanReadableString() : "UNMAPPED" : amsj[17].HasEvent() ? amsj[17].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3017:
                    ctb.Content = ctrlid > 3000 ? amsk[18].HasKeys() ? amsk[18].GenerateHumanReadableString() : "UNMAPPED" : amsj[18].HasEvent() ? amsj[18].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3018:
                    ctb.Content = ctrlid > 3000 ? amsk[19].HasKeys() ? amsk[19].GenerateHumanReadableString() : "UNMAPPED" : amsj[19].HasEvent() ? amsj[19].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3019:
                    ctb.Content = ctrlid > 3000 ? amsk[20].HasKeys() ? amsk[20].GenerateHumanReadableString() : "UNMAPPED" : amsj[20].HasEvent() ? amsj[20].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3020:
                    ctb.Content = ctrlid > 3000 ? amsk[21].HasKeys() ? amsk[21].GenerateHumanReadableString() : "UNMAPPED" : amsj[21].HasEvent() ? amsj[21].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3021:
                    ctb.Content = ctrlid > 3000 ? amsk[22].HasKeys() ? amsk[22].GenerateHumanReadableString() : "UNMAPPED" : amsj[22].HasEvent() ? amsj[22].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3022:
                    ctb.Content = ctrlid > 3000 ? amsk[23].HasKeys() ? amsk[23].GenerateHumanReadableString() : "UNMAPPED" : amsj[23].HasEvent() ? amsj[23].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3023:
                    ctb.Content = ctrlid > 3000 ? amsk[24].HasKeys() ? amsk[24].GenerateHumanReadableString() : "UNMAPPED" : amsj[24].HasEvent() ? amsj[24].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3024:
                    ctb.Content = ctrlid > 3000 ? amsk[25].HasKeys() ? amsk[25].GenerateHumanReadableString() : "UNMAPPED" : amsj[25].HasEvent() ? amsj[25].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3025:
                    ctb.Content = ctrlid > 3000 ? amsk[26].HasKeys() ? amsk[26].GenerateHumanReadableString() : "UNMAPPED" : amsj[26].HasEvent() ? amsj[26].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3026:
                    ctb.Content = ctrlid > 3000 ? amsk[27].HasKeys() ? amsk[27].GenerateHumanReadableString() : "UNMAPPED" : amsj[27].HasEvent() ? amsj[27].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                // Ids 3027 and 3028 have no case, so index 28 resumes at 3029 and the index
                // becomes case − 3001, e.g. 3030 → 29. `SetToggle` uses the same numbering for raw
                // ids 29 and 30.
                case 3029:
                    ctb.Content = ctrlid > 3000 ? amsk[28].HasKeys() ? amsk[28].GenerateHumanReadableString() : "UNMAPPED" : amsj[28].HasEvent() ? amsj[28].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3030:
                    ctb.Content = ctrlid > 3000 ? amsk[29].HasKeys() ? amsk[29].GenerateHumanReadableString() : "UNMAPPED" : amsj[29].HasEvent() ? amsj[29].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3031:
                    ctb.Content = ctrlid > 3000 ? amsk[30].HasKeys() ? amsk[30].GenerateHumanReadableString() : "UNMAPPED" : amsj[30].HasEvent() ? amsj[30].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3032:
                    ctb.Content = ctrlid > 3000 ? amsk[31].HasKeys() ? amsk[31].GenerateHumanReadableString() : "UNMAPPED" : amsj[31].HasEvent() ? amsj[31].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3033:
                    ctb.Content = ctrlid > 3000 ? amsk[32].HasKeys() ? amsk[32].GenerateHumanReadableString() : "UNMAPPED" : amsj[32].HasEvent() ? amsj[32].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3034:
                    ctb.Content = ctrlid > 3000 ? amsk[33].HasKeys() ? amsk[33].GenerateHumanReadableString() : "UNMAPPED" : amsj[33].HasEvent() ? amsj[33].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3035:
                    ctb.Content = ctrlid > 3000 ? amsk[34].HasKeys() ? amsk[34].GenerateHumanReadableString() : "UNMAPPED" : amsj[34].HasEvent() ? amsj[34].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3036:
                    ctb.Content = ctrlid > 3000 ? amsk[35].HasKeys() ? amsk[35].GenerateHumanReadableString() : "UNMAPPED" : amsj[35].HasEvent() ? amsj[35].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3037:
                    ctb.Content = ctrlid > 3000 ? amsk[36].HasKeys() ? amsk[36].GenerateHumanReadableString() : "UNMAPPED" : amsj[36].HasEvent() ? amsj[36].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3038:
                    ctb.Content = ctrlid > 3000 ? amsk[37].HasKeys() ? amsk[37].GenerateHumanReadableString() : "UNMAPPED" : amsj[37].HasEvent() ? amsj[37].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3039:
                    // Axis ids ignore `ctrlid`'s form and always read `amsja`, testing `HasAxis`.
                    // Both 39 and 3039 show `amsja[0]`.
                    if (!amsja[0].HasAxis()) ctb.Content = "UNMAPPED"; else ctb.Content = amsja[0].GenerateHumanReadableString();
                    break;
                case 3040:
                    // Each axis id uses up a number but no `amsk`/`amsj` slot, so after 3039 the
                    // index is case − 3002: 3040 → 38, 3041 → 39.
                    ctb.Content = ctrlid > 3000 ? amsk[38].HasKeys() ? amsk[38].GenerateHumanReadableString() : "UNMAPPED" : amsj[38].HasEvent() ? amsj[38].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3041:
                    ctb.Content = ctrlid > 3000 ? amsk[39].HasKeys() ? amsk[39].GenerateHumanReadableString() : "UNMAPPED" : amsj[39].HasEvent() ? amsj[39].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3042:
                    // 3042 reads `amsja[1]`; this is the entry `SetAxisInvert` updates when
                    // `ctrlid` is 42.
                    if (!amsja[1].HasAxis()) ctb.Content = "UNMAPPED"; else ctb.Content = amsja[1].GenerateHumanReadableString();
                    break;
                case 3043:
                    // After the second axis id the offset grows to 3003: 3043 → 40, 3044 → 41.
                    ctb.Content = ctrlid > 3000 ? amsk[40].HasKeys() ? amsk[40].GenerateHumanReadableString() : "UNMAPPED" : amsj[40].HasEvent() ? amsj[40].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3044:
                    ctb.Content = ctrlid > 3000 ? amsk[41].HasKeys() ? amsk[41].GenerateHumanReadableString() : "UNMAPPED" : amsj[41].HasEvent() ? amsj[41].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3045:
                    // 3045 reads `amsja[2]`, the third and last axis entry this code addresses.
                    if (!amsja[2].HasAxis()) ctb.Content = "UNMAPPED"; else ctb.Content = amsja[2].GenerateHumanReadableString();
                    break;
                case 3046:
                    // After the third axis id the offset is 3004 through the end of the switch:
                    // 3046 → 42, and 3057 → 53. That matches `SetToggle`'s mapping of raw 53 → 49
                    // and 54 → 50.
                    ctb.Content = ctrlid > 3000 ? amsk[42].HasKeys() ? amsk[42].GenerateHumanReadableString() : "UNMAPPED" : amsj[42].HasEvent() ? amsj[42].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3047:
                    ctb.Content = ctrlid > 3000 ? amsk[43].HasKeys() ? amsk[43].GenerateHumanReadableString() : "UNMAPPED" : amsj[43].HasEvent() ? amsj[43].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3048:
                    ctb.Content = ctrlid > 3000 ? amsk[44].HasKeys() ? amsk[44].GenerateHumanReadableString() : "UNMAPPED" : amsj[44].HasEvent() ? amsj[44].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3049:
                    ctb.Content = ctrlid > 3000 ? amsk[45].HasKeys() ? amsk[45].GenerateHumanReadableString() : "UNMAPPED" : amsj[45].HasEvent() ? amsj[45].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3050:
                    ctb.Content = ctrlid > 3000 ? amsk[46].HasKeys() ? amsk[46].GenerateHumanReadableString() : "UNMAPPED" : amsj[46].HasEvent() ? amsj[46].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3051:
                    ctb.Content = ctrlid > 3000 ? amsk[47].HasKeys() ? amsk[47].GenerateHumanReadableString() : "UNMAPPED" : amsj[47].HasEvent() ? amsj[47].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3052:
                    ctb.Content = ctrlid > 3000 ? amsk[48].HasKeys() ? amsk[48].GenerateHumanReadableString() : "UNMAPPED" : amsj[48].HasEvent() ? amsj[48].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3053:
                    ctb.Content = ctrlid > 3000 ? amsk[49].HasKeys() ? amsk[49].GenerateHumanReadableString() : "UNMAPPED" : amsj[49].HasEvent() ? amsj[49].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3054:
                    ctb.Content = ctrlid > 3000 ? amsk[50].HasKeys() ? amsk[50].GenerateHumanReadableString() : "UNMAPPED" : amsj[50].HasEvent() ? amsj[50].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3055:
                    ctb.Content = ctrlid > 3000 ? amsk[51].HasKeys() ? amsk[51].GenerateHumanReadableString() : "UNMAPPED" : amsj[51].HasEvent() ? amsj[51].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3056:
                    ctb.Content = ctrlid > 3000 ? amsk[52].HasKeys() ? amsk[52].GenerateHumanReadableString() : "UNMAPPED" : amsj[52].HasEvent() ? amsj[52].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                case 3057:
                    ctb.Content = ctrlid > 3000 ? amsk[53].HasKeys() ? amsk[53].GenerateHumanReadableString() : "UNMAPPED" : amsj[53].HasEvent() ? amsj[53].GenerateHumanReadableString() : "UNMAPPED";
                    break;
                // Unknown ids leave `ctb` as it was instead of writing UNMAPPED.
                default:
                    break;
            }

            // Reset before the checkboxes are cleared. `SetAxisInvert` and `SetToggle` do nothing
            // for 0, so any handler run during the reset could not write into a binding.
            ctrlid = 0;

            // Each handler is detached, its box is cleared, and the same handler is attached
            // again. `-=` with a new delegate removes the existing subscription because delegates
            // for the same method and target compare equal.
            cbctrl_mod.Checked -= new RoutedEventHandler(SetCtrlMod);
            cbctrl_mod_fs.Checked -= new RoutedEventHandler(SetCtrlMod);
            cbalt_mod.Checked -= new RoutedEventHandler(SetAltMod);
            cbalt_mod_fs.Checked -= new RoutedEventHandler(SetAltMod);
            cbshift_mod.Checked -= new RoutedEventHandler(SetShiftMod);
            cbshift_mod_fs.Checked -= new RoutedEventHandler(SetShiftMod);
            cbon_release.Checked -= new RoutedEventHandler(SetOnRelease);
            cbon_release_fs.Checked -= new RoutedEventHandler(SetOnRelease);
            cbmulti_button.Checked -= new RoutedEventHandler(SetMultiButton);
            cbmulti_button_fs.Checked -= new RoutedEventHandler(SetMultiButton);
            cbinvert_axis.Checked -= new RoutedEventHandler(SetAxisInvert);
            cbinvert_axis_fs.Checked -= new RoutedEventHandler(SetAxisInvert);
            // `cbtoggle` has no `_fs` twin here, so it is detached and re-attached on its own.
            cbtoggle.Checked -= new RoutedEventHandler(SetToggle);
            // All thirteen boxes are set to false, which leaves both panels with every option
            // unchecked.
            cbtoggle.IsChecked = false;
            cbctrl_mod.IsChecked = false;
            cbctrl_mod_fs.IsChecked = false;
            cbalt_mod.IsChecked = false;
            cbalt_mod_fs.IsChecked = false;
            cbshift_mod.IsChecked = false;
            cbshift_mod_fs.IsChecked = false;
            cbon_release.IsChecked = false;
            cbon_release_fs.IsChecked = false;
            cbmulti_button.IsChecked = false;
            cbmulti_button_fs.IsChecked = false;
            cbinvert_axis.IsChecked = false;
            cbinvert_axis_fs.IsChecked = false;
            // If a handler was not attached before this method ran, the `-=` above did nothing and
            // this `+=` adds it. Either way, each box ends with its handler attached.
            cbctrl_mod.Checked += new RoutedEventHandler(SetCtrlMod);
            cbctrl_mod_fs.Checked += new RoutedEventHandler(SetCtrlMod);
            cbalt_mod.Checked += new RoutedEventHandler(SetAltMod);
            cbalt_mod_fs.Checked += new RoutedEventHandler(SetAltMod);
            cbshift_mod.Checked += new RoutedEventHandler(SetShiftMod);
            cbshift_mod_fs.Checked += new RoutedEventHandler(SetShiftMod);
            cbon_release.Checked += new RoutedEventHandler(SetOnRelease);
            cbon_release_fs.Checked += new RoutedEventHandler(SetOnRelease);
            cbmulti_button.Checked += new RoutedEventHandler(SetMultiButton);
            cbmulti_button_fs.Checked += new RoutedEventHandler(SetMultiButton);
            cbinvert_axis.Checked += new RoutedEventHandler(SetAxisInvert);
            cbinvert_axis_fs.Checked += new RoutedEventHandler(SetAxisInvert);
            cbtoggle.Checked += new RoutedEventHandler(SetToggle);
        }

        /// <summary>
        /// Attached to both `cbinvert_axis` and `cbinvert_axis_fs`, but it reads
        /// `cbinvert_axis.IsChecked` whichever box raised the event. The `(bool)` cast unboxes the
        /// nullable and throws `InvalidOperationException` when `IsChecked` is null.
        /// </summary>
        private void SetAxisInvert(object sender, RoutedEventArgs e)
        {

            // Only the raw ids 39, 42 and 45 act here; 3039 and the like match no test. For
            // example, ctrlid 42 writes `amsja[1].Reverse`, the entry the save click displays for
            // 3042.
            if (ctrlid == 39) amsja[0].Reverse = (bool)cbinvert_axis.IsChecked;
            if (ctrlid == 42) amsja[1].Reverse = (bool)cbinvert_axis.IsChecked;
            if (ctrlid == 45) amsja[2].Reverse = (bool)cbinvert_axis.IsChecked;
        }

        /// <summary>
        /// Writes the negated checkbox state into `bmod` of one `amsj` entry, so a checked box
        /// gives `bmod` false. When it runs from the `Checked` subscription above, `IsChecked` is
        /// true, so that path stores false.
        /// </summary>
        private void SetToggle(object sender, RoutedEventArgs e)
        {
            // The index table matches the save click's numbering for raw ids: 14–26 map to ctrlid
            // + 1, 29–30 to ctrlid − 1, and 53–54 to ctrlid − 4. Ids of 3000 and above reach
            // default, so `amsk` entries are never changed.
            switch (ctrlid)
            {
                default:
                    break;
                // For example, ctrlid 14 sets `amsj[15]`, which the save click shows for 14 or
                // 3014.
                case 14:
                    amsj[15].bmod = !(bool)cbtoggle.IsChecked;
                    break;
                case 15:
                    amsj[16].bmod = !(bool)cbtoggle.IsChecked;
                    break;
                case 16:
                    amsj[17].bmod = !(bool)cbtoggle.IsChecked;
                    break;
                case 17:
                    amsj[18].bmod = !(bool)cbtoggle.IsChecked;
                    break;
                case 18:
                    amsj[19].bmod = !(bool)cbtoggle.IsChecked;
                    break;
                case 19:
                    amsj[20].bmod = !(bool)cbtoggle.IsChecked;
                    break;
                case 20:
                    amsj[21].bmod = !(bool)cbtoggle.IsChecked;
                    break;
                case 21:
                    amsj[22].bmod = !(bool)cbtoggle.IsChecked;
                    break;
                case 22:
                    amsj[23].bmod = !(bool)cbtoggle.IsChecked;
                    break;
                case 23:
                    amsj[24].bmod = !(bool)cbtoggle.IsChecked;
                    break;
                case 24:
                    amsj[25].bmod = !(bool)cbtoggle.IsChecked;
                    break;
                case 25:
                    amsj[26].bmod = !(bool)cbtoggle.IsChecked;
                    break;
                case 26:
                    amsj[27].bmod = !(bool)cbtoggle.IsChecked;
                    break;
                // 29 maps to index 28 because ids 27 and 28 have no slot, as in the save click's
                // case 3029.
                case 29:
                    amsj[28].bmod = !(bool)cbtoggle.IsChecked;
                    break;
                case 30:
                    amsj[29].bmod = !(bool)cbtoggle.IsChecked;
                    break;
                // 53 maps to index 49, the same slot the save click reads for 3053 after its three
                // axis ids.
                case 53:
                    amsj[49].bmod = !(bool)cbtoggle.IsChecked;
                    break;
                case 54:
                    amsj[50].bmod = !(bool)cbtoggle.IsChecked;
                    break;
                // 27 and 28 are listed but do nothing, the same as default, since these ids have
                // no `amsj` entry in the save click's table either.
                case 27:
                    break;
                case 28:
                    break;
            }
        }
        #endregion
    }
}
