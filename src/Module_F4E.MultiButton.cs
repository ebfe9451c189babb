/*
 * Copies the state of a multi-button check box into the multi_b flag of one amsj entry, choosing
 * the entry from the current ctrlid and, for ctrlid 3, also from fscid. The handler keeps no state
 * of its own. It reads the two selector fields and one of two check boxes, then writes a single
 * element. So ctrlid and fscid must already name the intended control before the event fires.
 */
using System.Windows;
using System.Windows.Controls;
using UserControl = System.Windows.Controls.UserControl;

namespace F4E
{
    public partial class Module_F4E : UserControl
    {
        /// <summary>
        /// Event handler with the routed-event signature; sender and e are not read. Each branch
        /// casts IsChecked, a nullable bool, to bool, so a check box in the indeterminate (null)
        /// state makes the cast throw InvalidOperationException.
        /// </summary>
        private void SetMultiButton(object sender, RoutedEventArgs e)
        {
            // The ctrlid values do not map one-to-one onto amsj indexes, because the offset
            // changes from range to range. Any ctrlid without a case, such as 0, 27, 28, 39, 42,
            // 45 or anything above 50, leaves amsj untouched.
            switch (ctrlid)
            {
                // ctrlid 1 and 2 map to indexes 0 and 1, one below the ctrlid.
                case 1:
                    amsj[0].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 2:
                    amsj[1].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 3:
                    // ctrlid 3 covers three entries: fscid 1, 2 or 3 selects amsj[2], amsj[3] or
                    // amsj[4], and the value comes from cbmulti_button_fs instead of
                    // cbmulti_button. Any other fscid writes nothing, and since fscid holds one
                    // value, at most one of these checks matches.
                    if (fscid == 1)
                    {
                        amsj[2].multi_b = (bool)this.cbmulti_button_fs.IsChecked;
                    }
                    if (fscid == 2)
                    {
                        amsj[3].multi_b = (bool)this.cbmulti_button_fs.IsChecked;
                    }
                    if (fscid == 3)
                    {
                        amsj[4].multi_b = (bool)this.cbmulti_button_fs.IsChecked;
                    }
                    break;
                // From ctrlid 4 through 26 the index is ctrlid plus one, because ctrlid 3 used
                // three slots; for example ctrlid 10 writes amsj[11].
                case 4:
                    amsj[5].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 5:
                    amsj[6].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 6:
                    amsj[7].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 7:
                    amsj[8].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 8:
                    amsj[9].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 9:
                    amsj[10].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 10:
                    amsj[11].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 11:
                    amsj[12].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 12:
                    amsj[13].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 13:
                    amsj[14].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 14:
                    amsj[15].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 15:
                    amsj[16].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 16:
                    amsj[17].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 17:
                    amsj[18].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 18:
                    amsj[19].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 19:
                    amsj[20].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 20:
                    amsj[21].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 21:
                    amsj[22].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 22:
                    amsj[23].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 23:
                    amsj[24].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 24:
                    amsj[25].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 25:
                    amsj[26].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 26:
                    amsj[27].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                // ctrlid 27 and 28 have no case, so from 29 through 38 the index drops to ctrlid
                // minus one; for example ctrlid 30 writes amsj[29].
                case 29:
                    amsj[28].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 30:
                    amsj[29].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 31:
                    amsj[30].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 32:
                    amsj[31].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 33:
                    amsj[32].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 34:
                    amsj[33].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 35:
                    amsj[34].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 36:
                    amsj[35].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 37:
                    amsj[36].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 38:
                    amsj[37].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                // With 39 skipped, ctrlid 40 and 41 use ctrlid minus two, landing on amsj[38] and
                // amsj[39].
                case 40:
                    amsj[38].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 41:
                    amsj[39].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                // With 42 skipped, ctrlid 43 and 44 use ctrlid minus three, reaching amsj[40] and
                // amsj[41].
                case 43:
                    amsj[40].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 44:
                    amsj[41].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                // With 45 skipped, ctrlid 46 through 50 use ctrlid minus four, so ctrlid 47 writes
                // amsj[43].
                case 46:
                    amsj[42].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 47:
                    amsj[43].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 48:
                    amsj[44].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                case 49:
                    amsj[45].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
                // ctrlid 50 writes amsj[46], the highest index this handler touches.
                case 50:
                    amsj[46].multi_b = (bool)this.cbmulti_button.IsChecked;
                    break;
            }
        }
    }
}
