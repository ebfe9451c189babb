/*
 * Writes the state of a release checkbox into the brmod flag of one amsj entry, picked by ctrlid
 * and, for ctrlid 3, by fscid. Every case follows the same path: copy the checkbox state into
 * brmod, then, if the entry HasEvent(), call check_pov_duplicate or check_button_duplicate with
 * the entry's guid, id, data and its own array index. A false result undoes the change on both
 * brmod and the checkbox. Only ctrlid 3 reads cbon_release_fs; all other active cases read
 * cbon_release. The handler keeps no state of its own and works through ctrlid, fscid, amsj and
 * the two checkboxes, which the rest of the partial class shares.
 */
using System.Windows;
using System.Windows.Controls;

namespace F4E
{
    public partial class Module_F4E : UserControl
    {
        /// <summary>
        /// Event handler that never reads sender or e; the entry comes from ctrlid (and fscid) and
        /// the value from a checkbox field. It returns nothing and leaves its result in
        /// amsj[n].brmod and in the checkbox. The switch has no default, so a ctrlid outside 1 to
        /// 52 changes nothing.
        /// </summary>
        private void SetOnRelease(object sender, RoutedEventArgs e)
        {
            // The mapping from ctrlid to amsj index is not uniform. Ids 1 and 2 use indices 0 and
            // 1, id 3 spans 2 to 4, ids 4 to 26 use ctrlid + 1, ids 29 to 38 use ctrlid - 1, ids
            // 40 and 41 use ctrlid - 2, ids 43 and 44 use ctrlid - 3, and ids 46 to 52 use ctrlid
            // - 4. Ids 27, 28, 39, 42 and 45 have empty cases.
            switch (ctrlid)
            {
                // ctrlid 1 maps to amsj[0] and reads the shared cbon_release checkbox.
                case 1:
                    // IsChecked is a bool?, and .Value throws InvalidOperationException when it is
                    // null, so the checkbox has to hold true or false here. brmod is written
                    // before the HasEvent test, so an entry without an event simply keeps the new
                    // state with no check.
                    amsj[0].brmod = cbon_release.IsChecked.Value;
                    // Only an entry that reports an event goes through the check below; for any
                    // other entry the value just written stands.
                    if (amsj[0].HasEvent())
                    {
                        // If GetPOVID() returns more than -1, check_pov_duplicate gets that value;
                        // at -1 or below, check_button_duplicate gets GetButtonID() instead. Both
                        // calls also get GetGuid(), GetData() cast to int, and the entry's own
                        // index, here 0. For example, a GetPOVID() of 2 sends 2 to the POV check,
                        // and -1 sends the button id to the button check. A true result keeps the
                        // new state; only a false result reaches the revert.
                        if (!((amsj[0].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[0].GetGuid(), amsj[0].GetPOVID(), (int)amsj[0].GetData(), 0) : this.check_button_duplicate(amsj[0].GetGuid(), amsj[0].GetButtonID(), (int)amsj[0].GetData(), 0)))
                        {
                            // Order matters here. brmod is computed from IsChecked before the next
                            // line flips the checkbox, so swapping the two lines would store the
                            // opposite value. Worked case: the user ticks the box, so IsChecked is
                            // true and brmod becomes true. The check returns false, so brmod
                            // becomes false and the checkbox is set back to false. After this
                            // pair, brmod always equals the checkbox's final state.
                            amsj[0].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            // This break and the one after the inner block both leave the switch,
                            // so the revert path and the keep path end the same way.
                            break;
                        }
                        break;
                    }
                    // Reached when HasEvent() is false. brmod already holds the checkbox state
                    // from the first line of the case.
                    break;
                case 2:
                    // ctrlid 2 maps to amsj[1]. Like ctrlid 1 it reads cbon_release, so that one
                    // checkbox serves whichever ctrlid is current.
                    amsj[1].brmod = cbon_release.IsChecked.Value;
                    if (amsj[1].HasEvent())
                    {
                        // The check is the same as for amsj[0], with index 1 passed as the entry's
                        // own position. A false result reverts both brmod and the checkbox.
                        if (!((amsj[1].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[1].GetGuid(), amsj[1].GetPOVID(), (int)amsj[1].GetData(), 1) : this.check_button_duplicate(amsj[1].GetGuid(), amsj[1].GetButtonID(), (int)amsj[1].GetData(), 1)))
                        {
                            amsj[1].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 3 is the only case that reads cbon_release_fs. fscid chooses the entry: 1
                // gives amsj[2], 2 gives amsj[3], 3 gives amsj[4]. Any other fscid leaves all
                // three entries and the checkbox untouched.
                case 3:
                    if (fscid == 1)
                    {
                        // This follows the same order as the other cases: brmod takes
                        // cbon_release_fs's state first and may be reverted below.
                        amsj[2].brmod = cbon_release_fs.IsChecked.Value;
                        if (amsj[2].HasEvent())
                        {
                            // Index 2 is passed as the entry's position, matching amsj[2]. The
                            // POV/button choice works as in ctrlid 1.
                            if (!((amsj[2].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[2].GetGuid(), amsj[2].GetPOVID(), (int)amsj[2].GetData(), 2) : this.check_button_duplicate(amsj[2].GetGuid(), amsj[2].GetButtonID(), (int)amsj[2].GetData(), 2)))
                            {
                                // The revert flips cbon_release_fs, not cbon_release, because that
                                // is the box this case read.
                                amsj[2].brmod = !cbon_release_fs.IsChecked.Value;
                                cbon_release_fs.IsChecked = new bool?(!cbon_release_fs.IsChecked.Value);
                            }
                        }
                    }
                    // The fscid 1 block has no break, so control reaches this test and the fscid
                    // != 3 test. With fscid unchanged, fscid 1 fails this test and exits at that
                    // break, so only one of the three blocks runs for a given fscid.
                    if (fscid == 2)
                    {
                        // fscid 2 writes amsj[3] from the same cbon_release_fs checkbox.
                        amsj[3].brmod = cbon_release_fs.IsChecked.Value;
                        if (amsj[3].HasEvent())
                        {
                            // Index 3 is passed here, matching amsj[3].
                            if (!((amsj[3].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[3].GetGuid(), amsj[3].GetPOVID(), (int)amsj[3].GetData(), 3) : this.check_button_duplicate(amsj[3].GetGuid(), amsj[3].GetButtonID(), (int)amsj[3].GetData(), 3)))
                            {
                                amsj[3].brmod = !cbon_release_fs.IsChecked.Value;
                                cbon_release_fs.IsChecked = new bool?(!cbon_release_fs.IsChecked.Value);
                            }
                        }
                    }
                    // Ends case 3 for fscid 1, 2 and every value other than 3; only fscid 3 goes
                    // on to amsj[4].
                    if (fscid != 3)
                        break;
                    // fscid 3 writes amsj[4], the last of the three entries that case 3 covers.
                    amsj[4].brmod = cbon_release_fs.IsChecked.Value;
                    if (amsj[4].HasEvent())
                    {
                        // Index 4 is passed, matching amsj[4].
                        if (!((amsj[4].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[4].GetGuid(), amsj[4].GetPOVID(), (int)amsj[4].GetData(), 4) : this.check_button_duplicate(amsj[4].GetGuid(), amsj[4].GetButtonID(), (int)amsj[4].GetData(), 4)))
                        {
                            amsj[4].brmod = !cbon_release_fs.IsChecked.Value;
                            // After this flip, cbon_release_fs and amsj[4].brmod hold the same
                            // value, opposite to what this case read at the start.
                            cbon_release_fs.IsChecked = new bool?(!cbon_release_fs.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // From here the index is ctrlid + 1, because case 3 used three slots. ctrlid 4
                // writes amsj[5]; ctrlid 10 writes amsj[11]; ctrlid 26 writes amsj[27].
                case 4:
                    amsj[5].brmod = cbon_release.IsChecked.Value;
                    if (amsj[5].HasEvent())
                    {
                        // The last argument, 5, equals the array index. If a case's index changes,
                        // this argument has to change with it, or the check is given a position
                        // different from the entry actually written.
                        if (!((amsj[5].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[5].GetGuid(), amsj[5].GetPOVID(), (int)amsj[5].GetData(), 5) : this.check_button_duplicate(amsj[5].GetGuid(), amsj[5].GetButtonID(), (int)amsj[5].GetData(), 5)))
                        {
                            amsj[5].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 5 writes amsj[6] (5 + 1).
                case 5:
                    amsj[6].brmod = cbon_release.IsChecked.Value;
                    if (amsj[6].HasEvent())
                    {
                        if (!((amsj[6].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[6].GetGuid(), amsj[6].GetPOVID(), (int)amsj[6].GetData(), 6) : this.check_button_duplicate(amsj[6].GetGuid(), amsj[6].GetButtonID(), (int)amsj[6].GetData(), 6)))
                        {
                            amsj[6].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 6 writes amsj[7] and passes 7 to whichever check GetPOVID() selects.
                case 6:
                    amsj[7].brmod = cbon_release.IsChecked.Value;
                    if (amsj[7].HasEvent())
                    {
                        if (!((amsj[7].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[7].GetGuid(), amsj[7].GetPOVID(), (int)amsj[7].GetData(), 7) : this.check_button_duplicate(amsj[7].GetGuid(), amsj[7].GetButtonID(), (int)amsj[7].GetData(), 7)))
                        {
                            amsj[7].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 7:
                    amsj[8].brmod = cbon_release.IsChecked.Value;
                    if (amsj[8].HasEvent())
                    {
                        if (!((amsj[8].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[8].GetGuid(), amsj[8].GetPOVID(), (int)amsj[8].GetData(), 8) : this.check_button_duplicate(amsj[8].GetGuid(), amsj[8].GetButtonID(), (int)amsj[8].GetData(), 8)))
                        {
                            amsj[8].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 8:
                    amsj[9].brmod = cbon_release.IsChecked.Value;
                    if (amsj[9].HasEvent())
                    {
                        if (!((amsj[9].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[9].GetGuid(), amsj[9].GetPOVID(), (int)amsj[9].GetData(), 9) : this.check_button_duplicate(amsj[9].GetGuid(), amsj[9].GetButtonID(), (int)amsj[9].GetData(), 9)))
                        {
                            amsj[9].brmod = !cbon_release.IsChecked.Value;
                            // The revert for amsj[9] sets brmod from the current box and then
                            // flips the box, so both end opposite to what the case read.
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 9:
                    amsj[10].brmod = cbon_release.IsChecked.Value;
                    if (amsj[10].HasEvent())
                    {
                        if (!((amsj[10].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[10].GetGuid(), amsj[10].GetPOVID(), (int)amsj[10].GetData(), 10) : this.check_button_duplicate(amsj[10].GetGuid(), amsj[10].GetButtonID(), (int)amsj[10].GetData(), 10)))
                        {
                            amsj[10].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 10 writes amsj[11] (10 + 1).
                case 10:
                    amsj[11].brmod = cbon_release.IsChecked.Value;
                    if (amsj[11].HasEvent())
                    {
                        if (!((amsj[11].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[11].GetGuid(), amsj[11].GetPOVID(), (int)amsj[11].GetData(), 11) : this.check_button_duplicate(amsj[11].GetGuid(), amsj[11].GetButtonID(), (int)amsj[11].GetData(), 11)))
                        {
                            amsj[11].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 11 writes amsj[12]. A true result from the check leaves both brmod and
                // cbon_release as the user set them.
                case 11:
                    amsj[12].brmod = cbon_release.IsChecked.Value;
                    if (amsj[12].HasEvent())
                    {
                        if (!((amsj[12].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[12].GetGuid(), amsj[12].GetPOVID(), (int)amsj[12].GetData(), 12) : this.check_button_duplicate(amsj[12].GetGuid(), amsj[12].GetButtonID(), (int)amsj[12].GetData(), 12)))
                        {
                            amsj[12].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 12:
                    amsj[13].brmod = cbon_release.IsChecked.Value;
                    if (amsj[13].HasEvent())
                    {
                        if (!((amsj[13].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[13].GetGuid(), amsj[13].GetPOVID(), (int)amsj[13].GetData(), 13) : this.check_button_duplicate(amsj[13].GetGuid(), amsj[13].GetButtonID(), (int)amsj[13].GetData(), 13)))
                        {
                            amsj[13].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 13 writes amsj[14] (13 + 1).
                case 13:
                    amsj[14].brmod = cbon_release.IsChecked.Value;
                    if (amsj[14].HasEvent())
                    {
                        if (!((amsj[14].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[14].GetGuid(), amsj[14].GetPOVID(), (int)amsj[14].GetData(), 14) : this.check_button_duplicate(amsj[14].GetGuid(), amsj[14].GetButtonID(), (int)amsj[14].GetData(), 14)))
                        {
                            amsj[14].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 14:
                    amsj[15].brmod = cbon_release.IsChecked.Value;
                    if (amsj[15].HasEvent())
                    {
                        if (!((amsj[15].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[15].GetGuid(), amsj[15].GetPOVID(), (int)amsj[15].GetData(), 15) : this.check_button_duplicate(amsj[15].GetGuid(), amsj[15].GetButtonID(), (int)amsj[15].GetData(), 15)))
                        {
                            amsj[15].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 15:
                    amsj[16].brmod = cbon_release.IsChecked.Value;
                    if (amsj[16].HasEvent())
                    {
                        if (!((amsj[16].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[16].GetGuid(), amsj[16].GetPOVID(), (int)amsj[16].GetData(), 16) : this.check_button_duplicate(amsj[16].GetGuid(), amsj[16].GetButtonID(), (int)amsj[16].GetData(), 16)))
                        {
                            amsj[16].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 16 writes amsj[17]. An entry whose HasEvent() is false skips the check
                // and keeps the new brmod.
                case 16:
                    amsj[17].brmod = cbon_release.IsChecked.Value;
                    if (amsj[17].HasEvent())
                    {
                        if (!((amsj[17].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[17].GetGuid(), amsj[17].GetPOVID(), (int)amsj[17].GetData(), 17) : this.check_button_duplicate(amsj[17].GetGuid(), amsj[17].GetButtonID(), (int)amsj[17].GetData(), 17)))
                        {
                            amsj[17].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 17:
                    amsj[18].brmod = cbon_release.IsChecked.Value;
                    if (amsj[18].HasEvent())
                    {
                        if (!((amsj[18].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[18].GetGuid(), amsj[18].GetPOVID(), (int)amsj[18].GetData(), 18) : this.check_button_duplicate(amsj[18].GetGuid(), amsj[18].GetButtonID(), (int)amsj[18].GetData(), 18)))
                        {
                            amsj[18].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 18:
                    amsj[19].brmod = cbon_release.IsChecked.Value;
                    if (amsj[19].HasEvent())
                    {
                        if (!((amsj[19].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[19].GetGuid(), amsj[19].GetPOVID(), (int)amsj[19].GetData(), 19) : this.check_button_duplicate(amsj[19].GetGuid(), amsj[19].GetButtonID(), (int)amsj[19].GetData(), 19)))
                        {
                            amsj[19].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 19 writes amsj[20] (19 + 1).
                case 19:
                    amsj[20].brmod = cbon_release.IsChecked.Value;
                    if (amsj[20].HasEvent())
                    {
                        if (!((amsj[20].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[20].GetGuid(), amsj[20].GetPOVID(), (int)amsj[20].GetData(), 20) : this.check_button_duplicate(amsj[20].GetGuid(), amsj[20].GetButtonID(), (int)amsj[20].GetData(), 20)))
                        {
                            amsj[20].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 20:
                    amsj[21].brmod = cbon_release.IsChecked.Value;
                    if (amsj[21].HasEvent())
                    {
                        if (!((amsj[21].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[21].GetGuid(), amsj[21].GetPOVID(), (int)amsj[21].GetData(), 21) : this.check_button_duplicate(amsj[21].GetGuid(), amsj[21].GetButtonID(), (int)amsj[21].GetData(), 21)))
                        {
                            amsj[21].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 21:
                    amsj[22].brmod = cbon_release.IsChecked.Value;
                    if (amsj[22].HasEvent())
                    {
                        if (!((amsj[22].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[22].GetGuid(), amsj[22].GetPOVID(), (int)amsj[22].GetData(), 22) : this.check_button_duplicate(amsj[22].GetGuid(), amsj[22].GetButtonID(), (int)amsj[22].GetData(), 22)))
                        {
                            amsj[22].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 22 writes amsj[23], passing 23 as its position.
                case 22:
                    amsj[23].brmod = cbon_release.IsChecked.Value;
                    if (amsj[23].HasEvent())
                    {
                        if (!((amsj[23].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[23].GetGuid(), amsj[23].GetPOVID(), (int)amsj[23].GetData(), 23) : this.check_button_duplicate(amsj[23].GetGuid(), amsj[23].GetButtonID(), (int)amsj[23].GetData(), 23)))
                        {
                            amsj[23].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 23:
                    amsj[24].brmod = cbon_release.IsChecked.Value;
                    if (amsj[24].HasEvent())
                    {
                        if (!((amsj[24].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[24].GetGuid(), amsj[24].GetPOVID(), (int)amsj[24].GetData(), 24) : this.check_button_duplicate(amsj[24].GetGuid(), amsj[24].GetButtonID(), (int)amsj[24].GetData(), 24)))
                        {
                            amsj[24].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 24 writes amsj[25] (24 + 1).
                case 24:
                    amsj[25].brmod = cbon_release.IsChecked.Value;
                    if (amsj[25].HasEvent())
                    {
                        if (!((amsj[25].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[25].GetGuid(), amsj[25].GetPOVID(), (int)amsj[25].GetData(), 25) : this.check_button_duplicate(amsj[25].GetGuid(), amsj[25].GetButtonID(), (int)amsj[25].GetData(), 25)))
                        {
                            amsj[25].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 25:
                    amsj[26].brmod = cbon_release.IsChecked.Value;
                    if (amsj[26].HasEvent())
                    {
                        if (!((amsj[26].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[26].GetGuid(), amsj[26].GetPOVID(), (int)amsj[26].GetData(), 26) : this.check_button_duplicate(amsj[26].GetGuid(), amsj[26].GetButtonID(), (int)amsj[26].GetData(), 26)))
                        {
                            amsj[26].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 26 writes amsj[27], the last entry in the ctrlid + 1 run.
                case 26:
                    amsj[27].brmod = cbon_release.IsChecked.Value;
                    if (amsj[27].HasEvent())
                    {
                        if (!((amsj[27].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[27].GetGuid(), amsj[27].GetPOVID(), (int)amsj[27].GetData(), 27) : this.check_button_duplicate(amsj[27].GetGuid(), amsj[27].GetButtonID(), (int)amsj[27].GetData(), 27)))
                        {
                            amsj[27].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 27 and 28 have empty cases. No entry is read or written, no check runs,
                // and the checkbox keeps the state it now has.
                case 27:
                    break;
                case 28:
                    break;
                // Indexing resumes at amsj[28], so from here the index is ctrlid - 1: 29 gives 28
                // and 38 gives 37. Because two ids are skipped, amsj[28] directly follows amsj[27]
                // from ctrlid 26.
                case 29:
                    amsj[28].brmod = cbon_release.IsChecked.Value;
                    if (amsj[28].HasEvent())
                    {
                        if (!((amsj[28].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[28].GetGuid(), amsj[28].GetPOVID(), (int)amsj[28].GetData(), 28) : this.check_button_duplicate(amsj[28].GetGuid(), amsj[28].GetButtonID(), (int)amsj[28].GetData(), 28)))
                        {
                            amsj[28].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 30 writes amsj[29] (30 - 1).
                case 30:
                    amsj[29].brmod = cbon_release.IsChecked.Value;
                    if (amsj[29].HasEvent())
                    {
                        if (!((amsj[29].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[29].GetGuid(), amsj[29].GetPOVID(), (int)amsj[29].GetData(), 29) : this.check_button_duplicate(amsj[29].GetGuid(), amsj[29].GetButtonID(), (int)amsj[29].GetData(), 29)))
                        {
                            amsj[29].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 31:
                    amsj[30].brmod = cbon_release.IsChecked.Value;
                    if (amsj[30].HasEvent())
                    {
                        if (!((amsj[30].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[30].GetGuid(), amsj[30].GetPOVID(), (int)amsj[30].GetData(), 30) : this.check_button_duplicate(amsj[30].GetGuid(), amsj[30].GetButtonID(), (int)amsj[30].GetData(), 30)))
                        {
                            amsj[30].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 32:
                    amsj[31].brmod = cbon_release.IsChecked.Value;
                    if (amsj[31].HasEvent())
                    {
                        if (!((amsj[31].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[31].GetGuid(), amsj[31].GetPOVID(), (int)amsj[31].GetData(), 31) : this.check_button_duplicate(amsj[31].GetGuid(), amsj[31].GetButtonID(), (int)amsj[31].GetData(), 31)))
                        {
                            amsj[31].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 33 writes amsj[32] and passes 32 as the position.
                case 33:
                    amsj[32].brmod = cbon_release.IsChecked.Value;
                    if (amsj[32].HasEvent())
                    {
                        if (!((amsj[32].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[32].GetGuid(), amsj[32].GetPOVID(), (int)amsj[32].GetData(), 32) : this.check_button_duplicate(amsj[32].GetGuid(), amsj[32].GetButtonID(), (int)amsj[32].GetData(), 32)))
                        {
                            amsj[32].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 34:
                    amsj[33].brmod = cbon_release.IsChecked.Value;
                    if (amsj[33].HasEvent())
                    {
                        if (!((amsj[33].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[33].GetGuid(), amsj[33].GetPOVID(), (int)amsj[33].GetData(), 33) : this.check_button_duplicate(amsj[33].GetGuid(), amsj[33].GetButtonID(), (int)amsj[33].GetData(), 33)))
                        {
                            amsj[33].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 35:
                    amsj[34].brmod = cbon_release.IsChecked.Value;
                    if (amsj[34].HasEvent())
                    {
                        if (!((amsj[34].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[34].GetGuid(), amsj[34].GetPOVID(), (int)amsj[34].GetData(), 34) : this.check_button_duplicate(amsj[34].GetGuid(), amsj[34].GetButtonID(), (int)amsj[34].GetData(), 34)))
                        {
                            amsj[34].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 36 writes amsj[35] (36 - 1).
                case 36:
                    amsj[35].brmod = cbon_release.IsChecked.Value;
                    if (amsj[35].HasEvent())
                    {
                        if (!((amsj[35].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[35].GetGuid(), amsj[35].GetPOVID(), (int)amsj[35].GetData(), 35) : this.check_button_duplicate(amsj[35].GetGuid(), amsj[35].GetButtonID(), (int)amsj[35].GetData(), 35)))
                        {
                            amsj[35].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 37:
                    amsj[36].brmod = cbon_release.IsChecked.Value;
                    if (amsj[36].HasEvent())
                    {
                        if (!((amsj[36].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[36].GetGuid(), amsj[36].GetPOVID(), (int)amsj[36].GetData(), 36) : this.check_button_duplicate(amsj[36].GetGuid(), amsj[36].GetButtonID(), (int)amsj[36].GetData(), 36)))
                        {
                            amsj[36].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 38 writes amsj[37], the last entry in the ctrlid - 1 run.
                case 38:
                    amsj[37].brmod = cbon_release.IsChecked.Value;
                    if (amsj[37].HasEvent())
                    {
                        if (!((amsj[37].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[37].GetGuid(), amsj[37].GetPOVID(), (int)amsj[37].GetData(), 37) : this.check_button_duplicate(amsj[37].GetGuid(), amsj[37].GetButtonID(), (int)amsj[37].GetData(), 37)))
                        {
                            amsj[37].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 39 has an empty case like 27 and 28: nothing is stored and no check runs.
                case 39:
                    break;
                // After the gap at 39, the index is ctrlid - 2: 40 gives 38 and 41 gives 39.
                case 40:
                    amsj[38].brmod = cbon_release.IsChecked.Value;
                    if (amsj[38].HasEvent())
                    {
                        if (!((amsj[38].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[38].GetGuid(), amsj[38].GetPOVID(), (int)amsj[38].GetData(), 38) : this.check_button_duplicate(amsj[38].GetGuid(), amsj[38].GetButtonID(), (int)amsj[38].GetData(), 38)))
                        {
                            amsj[38].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 41:
                    amsj[39].brmod = cbon_release.IsChecked.Value;
                    if (amsj[39].HasEvent())
                    {
                        if (!((amsj[39].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[39].GetGuid(), amsj[39].GetPOVID(), (int)amsj[39].GetData(), 39) : this.check_button_duplicate(amsj[39].GetGuid(), amsj[39].GetButtonID(), (int)amsj[39].GetData(), 39)))
                        {
                            amsj[39].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 42 is empty, so the checkbox change is not stored in any entry.
                case 42:
                    break;
                // The index is now ctrlid - 3: 43 gives 40 and 44 gives 41.
                case 43:
                    amsj[40].brmod = cbon_release.IsChecked.Value;
                    if (amsj[40].HasEvent())
                    {
                        if (!((amsj[40].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[40].GetGuid(), amsj[40].GetPOVID(), (int)amsj[40].GetData(), 40) : this.check_button_duplicate(amsj[40].GetGuid(), amsj[40].GetButtonID(), (int)amsj[40].GetData(), 40)))
                        {
                            amsj[40].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 44:
                    amsj[41].brmod = cbon_release.IsChecked.Value;
                    if (amsj[41].HasEvent())
                    {
                        if (!((amsj[41].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[41].GetGuid(), amsj[41].GetPOVID(), (int)amsj[41].GetData(), 41) : this.check_button_duplicate(amsj[41].GetGuid(), amsj[41].GetButtonID(), (int)amsj[41].GetData(), 41)))
                        {
                            amsj[41].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 45 is empty, the last gap in the mapping.
                case 45:
                    break;
                // For the rest of the switch the index is ctrlid - 4: 46 gives 42 and 52 gives 48.
                // Index 48 is the highest this handler touches, so amsj needs at least 49 elements
                // or indexing it throws.
                case 46:
                    amsj[42].brmod = cbon_release.IsChecked.Value;
                    if (amsj[42].HasEvent())
                    {
                        if (!((amsj[42].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[42].GetGuid(), amsj[42].GetPOVID(), (int)amsj[42].GetData(), 42) : this.check_button_duplicate(amsj[42].GetGuid(), amsj[42].GetButtonID(), (int)amsj[42].GetData(), 42)))
                        {
                            amsj[42].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 47:
                    amsj[43].brmod = cbon_release.IsChecked.Value;
                    if (amsj[43].HasEvent())
                    {
                        if (!((amsj[43].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[43].GetGuid(), amsj[43].GetPOVID(), (int)amsj[43].GetData(), 43) : this.check_button_duplicate(amsj[43].GetGuid(), amsj[43].GetButtonID(), (int)amsj[43].GetData(), 43)))
                        {
                            amsj[43].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 48:
                    amsj[44].brmod = cbon_release.IsChecked.Value;
                    if (amsj[44].HasEvent())
                    {
                        if (!((amsj[44].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[44].GetGuid(), amsj[44].GetPOVID(), (int)amsj[44].GetData(), 44) : this.check_button_duplicate(amsj[44].GetGuid(), amsj[44].GetButtonID(), (int)amsj[44].GetData(), 44)))
                        {
                            amsj[44].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 49 writes amsj[45] (49 - 4).
                case 49:
                    amsj[45].brmod = cbon_release.IsChecked.Value;
                    if (amsj[45].HasEvent())
                    {
                        if (!((amsj[45].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[45].GetGuid(), amsj[45].GetPOVID(), (int)amsj[45].GetData(), 45) : this.check_button_duplicate(amsj[45].GetGuid(), amsj[45].GetButtonID(), (int)amsj[45].GetData(), 45)))
                        {
                            amsj[45].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 50:
                    amsj[46].brmod = cbon_release.IsChecked.Value;
                    if (amsj[46].HasEvent())
                    {
                        if (!((amsj[46].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[46].GetGuid(), amsj[46].GetPOVID(), (int)amsj[46].GetData(), 46) : this.check_button_duplicate(amsj[46].GetGuid(), amsj[46].GetButtonID(), (int)amsj[46].GetData(), 46)))
                        {
                            amsj[46].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                case 51:
                    amsj[47].brmod = cbon_release.IsChecked.Value;
                    if (amsj[47].HasEvent())
                    {
                        if (!((amsj[47].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[47].GetGuid(), amsj[47].GetPOVID(), (int)amsj[47].GetData(), 47) : this.check_button_duplicate(amsj[47].GetGuid(), amsj[47].GetButtonID(), (int)amsj[47].GetData(), 47)))
                        {
                            amsj[47].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
                // ctrlid 52 writes amsj[48] and is the last case; any larger ctrlid matches
                // nothing and leaves all state unchanged.
                case 52:
                    amsj[48].brmod = cbon_release.IsChecked.Value;
                    if (amsj[48].HasEvent())
                    {
                        if (!((amsj[48].GetPOVID() > -1) ? this.check_pov_duplicate(amsj[48].GetGuid(), amsj[48].GetPOVID(), (int)amsj[48].GetData(), 48) : this.check_button_duplicate(amsj[48].GetGuid(), amsj[48].GetButtonID(), (int)amsj[48].GetData(), 48)))
                        {
                            // This is the same revert as in the other cases, applied to amsj[48]
                            // and cbon_release.
                            amsj[48].brmod = !cbon_release.IsChecked.Value;
                            cbon_release.IsChecked = new bool?(!cbon_release.IsChecked.Value);
                            break;
                        }
                        break;
                    }
                    break;
            }
        }
    }
}
