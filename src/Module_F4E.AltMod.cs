/*
 * Keeps each amsj entry's alternate-modifier flag matched to a check box in the module's view.
 * SetAltMod reads the shared field ctrlid to choose one entry; for ctrlid 3 it also reads fscid.
 * It copies the box state into that entry's amod. If the entry already holds an assigned input, it
 * then runs either check_pov_duplicate or check_button_duplicate for the new combination, and a
 * false result puts both the flag and the box back. ctrlid and fscid must be set before the box
 * changes, because the handler never reads sender or e to pick the entry.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using SharpDX.DirectInput;
using MessageBox = System.Windows.MessageBox;
using Guid = System.Guid;

namespace F4E
{
    //class required by the XAML ModuleView
    public partial class Module_F4E : UserControl
    {
        #region GUI callback methods
        /// <summary>
        /// Handler for the alternate modifier check boxes. ctrlid selects which amsj
        /// entry the change belongs to, and that entry's amod takes the box's new state. If the
        /// entry already has an input assigned and the new combination clashes, both amod and the
        /// box are put back. Every branch reads IsChecked.Value, so a box left in the indeterminate
        /// (null) state throws InvalidOperationException here; the boxes must be two-state.
        /// </summary>
        private void SetAltMod(object sender, RoutedEventArgs e)
        {
            // ctrlid is a switch key, not an array index. The entry index is ctrlid shifted by an
            // amount that changes along the range: 1–2 give 0–1, 3 defers to fscid for 2–4, 4–26
            // give 5–27, 29–38 give 28–37, 40–41 give 38–39, 43–44 give 40–41, and 46–57 give
            // 42–53. So every index from 0 to 53 is written by exactly one choice, and amsj must
            // hold at least 54 entries. Values with no case, such as 0, 27, 28, 39, 42, 45 or
            // anything above 57, change nothing.
            switch (ctrlid)
            {
                // The index here is ctrlid − 1. This case uses the shared cbalt_mod box, like
                // every case except 3.
                case 1:
                    // The flag is written before the duplicate check. If the check rejects the
                    // change, amod is restored below, so on every path amod ends equal to the
                    // box's final IsChecked value.
                    amsj[0].amod = cbalt_mod.IsChecked.Value;
                    // An entry with no assigned input has nothing to clash with, so the new flag
                    // stands without any check. A modifier can therefore be toggled before an
                    // input is bound.
                    if (amsj[0].HasEvent())
                    {
                        // The ternary picks the check by input kind. A POV id of 0 or more goes to
                        // check_pov_duplicate with that id; −1 or lower goes to
                        // check_button_duplicate with the button id. Both receive the device Guid,
                        // the data value cast to int, and this entry's own index, 0, as the last
                        // argument. Because of the negation, the rollback runs when the chosen
                        // check returns false, and a true result keeps the change.
                        if (amsj[0].GetPOVID() > -1 ? !check_pov_duplicate(amsj[0].GetGuid(), amsj[0].GetPOVID(), (int)amsj[0].GetData(), 0) : !check_button_duplicate(amsj[0].GetGuid(), amsj[0].GetButtonID(), (int)amsj[0].GetData(), 0))
                        {
                            // The negated box state is the state before the click. For example,
                            // ticking an unticked box reads true, stores true above, then stores
                            // false here.
                            amsj[0].amod = !cbalt_mod.IsChecked.Value;
                            // Negating the bool? flips the box back to its prior state. If this
                            // handler is attached to the box's Checked or Unchecked events, WPF
                            // raises it again from this assignment with the same ctrlid still set.
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    // Every case ends in break, since C# does not allow one case's code to fall
                    // through into the next.
                    break;
                // The steps match case 1, with index 1. In every case the index passed as the
                // duplicate check's last argument equals the array index written in that case.
                case 2:
                    amsj[1].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[1].HasEvent())
                    {
                        // A POV id of exactly 0 counts as a POV binding, because the test is > -1
                        // and not > 0.
                        if (amsj[1].GetPOVID() > -1 ? !check_pov_duplicate(amsj[1].GetGuid(), amsj[1].GetPOVID(), (int)amsj[1].GetData(), 1) : !check_button_duplicate(amsj[1].GetGuid(), amsj[1].GetButtonID(), (int)amsj[1].GetData(), 1))
                        {
                            amsj[1].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // This is the only case routed through a second selector. fscid picks among
                // entries 2, 3 and 4, and all of them use the cbalt_mod_fs box instead of
                // cbalt_mod. For example, ctrlid 3 with fscid 2 updates amsj[3] from cbalt_mod_fs.
                // With fscid 0 or 4, none of the three tests match and the case does nothing.
                case 3:
                    // The three fscid tests are separate ifs rather than else-ifs. fscid is never
                    // assigned in this method, so at most one of them runs. Here the index is
                    // fscid + 1, so fscid 1 writes amsj[2].
                    if (fscid == 1)
                    {
                        // amod is copied from cbalt_mod_fs, the box shared by the three fscid
                        // entries.
                        amsj[2].amod = cbalt_mod_fs.IsChecked.Value;
                        // The same guard as elsewhere applies: with no assigned input, the flag is
                        // kept without a check.
                        if (amsj[2].HasEvent())
                        {
                            // Index 2 is passed as the last argument, matching the slot written
                            // above rather than ctrlid or fscid.
                            if (amsj[2].GetPOVID() > -1 ? !check_pov_duplicate(amsj[2].GetGuid(), amsj[2].GetPOVID(), (int)amsj[2].GetData(), 2) : !check_button_duplicate(amsj[2].GetGuid(), amsj[2].GetButtonID(), (int)amsj[2].GetData(), 2))
                            {
                                // The rollback reads cbalt_mod_fs, the same box the flag came
                                // from. This keeps the flag and box paired even though cbalt_mod
                                // is the box for every other case.
                                amsj[2].amod = !cbalt_mod_fs.IsChecked.Value;
                                cbalt_mod_fs.IsChecked = !cbalt_mod_fs.IsChecked;
                            }
                        }
                    }
                    // fscid 2 leads to index 3, still fscid + 1.
                    if (fscid == 2)
                    {
                        amsj[3].amod = cbalt_mod_fs.IsChecked.Value;
                        if (amsj[3].HasEvent())
                        {
                            // The check kind is chosen per entry, so amsj[3] may go to the POV
                            // check while amsj[2] goes to the button check.
                            if (amsj[3].GetPOVID() > -1 ? !check_pov_duplicate(amsj[3].GetGuid(), amsj[3].GetPOVID(), (int)amsj[3].GetData(), 3) : !check_button_duplicate(amsj[3].GetGuid(), amsj[3].GetButtonID(), (int)amsj[3].GetData(), 3))
                            {
                                amsj[3].amod = !cbalt_mod_fs.IsChecked.Value;
                                cbalt_mod_fs.IsChecked = !cbalt_mod_fs.IsChecked;
                            }
                        }
                    }
                    // fscid 3 leads to index 4, the last entry reached through cbalt_mod_fs.
                    if (fscid == 3)
                    {
                        amsj[4].amod = cbalt_mod_fs.IsChecked.Value;
                        if (amsj[4].HasEvent())
                        {
                            // Index 4 goes to the duplicate check as the last argument.
                            if (amsj[4].GetPOVID() > -1 ? !check_pov_duplicate(amsj[4].GetGuid(), amsj[4].GetPOVID(), (int)amsj[4].GetData(), 4) : !check_button_duplicate(amsj[4].GetGuid(), amsj[4].GetButtonID(), (int)amsj[4].GetData(), 4))
                            {
                                amsj[4].amod = !cbalt_mod_fs.IsChecked.Value;
                                cbalt_mod_fs.IsChecked = !cbalt_mod_fs.IsChecked;
                            }
                        }
                    }
                    // The case breaks after the fscid tests whether or not one of them matched.
                    break;
                // From here through case 26 the index is ctrlid + 1. Indices 2–4 are covered by
                // case 3, so this run starts at 5.
                case 4:
                    // This goes back to the shared cbalt_mod box, which every case other than 3
                    // reads and writes.
                    amsj[5].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[5].HasEvent())
                    {
                        // Index 5, one more than ctrlid, is passed to the chosen check.
                        if (amsj[5].GetPOVID() > -1 ? !check_pov_duplicate(amsj[5].GetGuid(), amsj[5].GetPOVID(), (int)amsj[5].GetData(), 5) : !check_button_duplicate(amsj[5].GetGuid(), amsj[5].GetButtonID(), (int)amsj[5].GetData(), 5))
                        {
                            amsj[5].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // Trace: ctrlid 5 with the box just ticked stores true in amsj[6].amod. If that
                // entry has an input and the check returns true, nothing more happens.
                case 5:
                    amsj[6].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[6].HasEvent())
                    {
                        // When amsj[6] holds a button binding with a POV id of −1, only
                        // check_button_duplicate is called. check_pov_duplicate is not evaluated
                        // at all.
                        if (amsj[6].GetPOVID() > -1 ? !check_pov_duplicate(amsj[6].GetGuid(), amsj[6].GetPOVID(), (int)amsj[6].GetData(), 6) : !check_button_duplicate(amsj[6].GetGuid(), amsj[6].GetButtonID(), (int)amsj[6].GetData(), 6))
                        {
                            amsj[6].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                case 6:
                    amsj[7].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[7].HasEvent())
                    {
                        if (amsj[7].GetPOVID() > -1 ? !check_pov_duplicate(amsj[7].GetGuid(), amsj[7].GetPOVID(), (int)amsj[7].GetData(), 7) : !check_button_duplicate(amsj[7].GetGuid(), amsj[7].GetButtonID(), (int)amsj[7].GetData(), 7))
                        {
                            amsj[7].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 7 leads to index 8, following the same ctrlid + 1 rule.
                case 7:
                    amsj[8].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[8].HasEvent())
                    {
                        // If this check returns false, the two lines below undo the change.
                        // Afterwards amsj[8].amod and the box both hold the value they had before
                        // the click.
                        if (amsj[8].GetPOVID() > -1 ? !check_pov_duplicate(amsj[8].GetGuid(), amsj[8].GetPOVID(), (int)amsj[8].GetData(), 8) : !check_button_duplicate(amsj[8].GetGuid(), amsj[8].GetButtonID(), (int)amsj[8].GetData(), 8))
                        {
                            amsj[8].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                case 8:
                    amsj[9].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[9].HasEvent())
                    {
                        if (amsj[9].GetPOVID() > -1 ? !check_pov_duplicate(amsj[9].GetGuid(), amsj[9].GetPOVID(), (int)amsj[9].GetData(), 9) : !check_button_duplicate(amsj[9].GetGuid(), amsj[9].GetButtonID(), (int)amsj[9].GetData(), 9))
                        {
                            amsj[9].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 9 leads to index 10.
                case 9:
                    amsj[10].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[10].HasEvent())
                    {
                        // The GetData result is cast to int before the call, so both checks
                        // receive the data as an int.
                        if (amsj[10].GetPOVID() > -1 ? !check_pov_duplicate(amsj[10].GetGuid(), amsj[10].GetPOVID(), (int)amsj[10].GetData(), 10) : !check_button_duplicate(amsj[10].GetGuid(), amsj[10].GetButtonID(), (int)amsj[10].GetData(), 10))
                        {
                            amsj[10].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                case 10:
                    amsj[11].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[11].HasEvent())
                    {
                        if (amsj[11].GetPOVID() > -1 ? !check_pov_duplicate(amsj[11].GetGuid(), amsj[11].GetPOVID(), (int)amsj[11].GetData(), 11) : !check_button_duplicate(amsj[11].GetGuid(), amsj[11].GetButtonID(), (int)amsj[11].GetData(), 11))
                        {
                            amsj[11].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 11 leads to index 12.
                case 11:
                    amsj[12].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[12].HasEvent())
                    {
                        if (amsj[12].GetPOVID() > -1 ? !check_pov_duplicate(amsj[12].GetGuid(), amsj[12].GetPOVID(), (int)amsj[12].GetData(), 12) : !check_button_duplicate(amsj[12].GetGuid(), amsj[12].GetButtonID(), (int)amsj[12].GetData(), 12))
                        {
                            amsj[12].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 12 leads to index 13.
                case 12:
                    amsj[13].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[13].HasEvent())
                    {
                        // Trace: unticking the box for an entry with an input stores false, and
                        // then the check runs for the combination without the modifier. If it
                        // returns false, amod goes back to true and the box is ticked again.
                        if (amsj[13].GetPOVID() > -1 ? !check_pov_duplicate(amsj[13].GetGuid(), amsj[13].GetPOVID(), (int)amsj[13].GetData(), 13) : !check_button_duplicate(amsj[13].GetGuid(), amsj[13].GetButtonID(), (int)amsj[13].GetData(), 13))
                        {
                            amsj[13].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                case 13:
                    amsj[14].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[14].HasEvent())
                    {
                        if (amsj[14].GetPOVID() > -1 ? !check_pov_duplicate(amsj[14].GetGuid(), amsj[14].GetPOVID(), (int)amsj[14].GetData(), 14) : !check_button_duplicate(amsj[14].GetGuid(), amsj[14].GetButtonID(), (int)amsj[14].GetData(), 14))
                        {
                            amsj[14].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 14 leads to index 15.
                case 14:
                    amsj[15].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[15].HasEvent())
                    {
                        if (amsj[15].GetPOVID() > -1 ? !check_pov_duplicate(amsj[15].GetGuid(), amsj[15].GetPOVID(), (int)amsj[15].GetData(), 15) : !check_button_duplicate(amsj[15].GetGuid(), amsj[15].GetButtonID(), (int)amsj[15].GetData(), 15))
                        {
                            amsj[15].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                case 15:
                    amsj[16].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[16].HasEvent())
                    {
                        if (amsj[16].GetPOVID() > -1 ? !check_pov_duplicate(amsj[16].GetGuid(), amsj[16].GetPOVID(), (int)amsj[16].GetData(), 16) : !check_button_duplicate(amsj[16].GetGuid(), amsj[16].GetButtonID(), (int)amsj[16].GetData(), 16))
                        {
                            amsj[16].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 16 leads to index 17.
                case 16:
                    amsj[17].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[17].HasEvent())
                    {
                        if (amsj[17].GetPOVID() > -1 ? !check_pov_duplicate(amsj[17].GetGuid(), amsj[17].GetPOVID(), (int)amsj[17].GetData(), 17) : !check_button_duplicate(amsj[17].GetGuid(), amsj[17].GetButtonID(), (int)amsj[17].GetData(), 17))
                        {
                            amsj[17].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                case 17:
                    amsj[18].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[18].HasEvent())
                    {
                        if (amsj[18].GetPOVID() > -1 ? !check_pov_duplicate(amsj[18].GetGuid(), amsj[18].GetPOVID(), (int)amsj[18].GetData(), 18) : !check_button_duplicate(amsj[18].GetGuid(), amsj[18].GetButtonID(), (int)amsj[18].GetData(), 18))
                        {
                            amsj[18].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 18 leads to index 19.
                case 18:
                    amsj[19].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[19].HasEvent())
                    {
                        // As in every case, HasEvent gates this check. An entry with no input
                        // reaches the break with its new flag kept.
                        if (amsj[19].GetPOVID() > -1 ? !check_pov_duplicate(amsj[19].GetGuid(), amsj[19].GetPOVID(), (int)amsj[19].GetData(), 19) : !check_button_duplicate(amsj[19].GetGuid(), amsj[19].GetButtonID(), (int)amsj[19].GetData(), 19))
                        {
                            amsj[19].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                case 19:
                    amsj[20].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[20].HasEvent())
                    {
                        if (amsj[20].GetPOVID() > -1 ? !check_pov_duplicate(amsj[20].GetGuid(), amsj[20].GetPOVID(), (int)amsj[20].GetData(), 20) : !check_button_duplicate(amsj[20].GetGuid(), amsj[20].GetButtonID(), (int)amsj[20].GetData(), 20))
                        {
                            amsj[20].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 20 leads to index 21.
                case 20:
                    amsj[21].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[21].HasEvent())
                    {
                        if (amsj[21].GetPOVID() > -1 ? !check_pov_duplicate(amsj[21].GetGuid(), amsj[21].GetPOVID(), (int)amsj[21].GetData(), 21) : !check_button_duplicate(amsj[21].GetGuid(), amsj[21].GetButtonID(), (int)amsj[21].GetData(), 21))
                        {
                            amsj[21].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                case 21:
                    amsj[22].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[22].HasEvent())
                    {
                        if (amsj[22].GetPOVID() > -1 ? !check_pov_duplicate(amsj[22].GetGuid(), amsj[22].GetPOVID(), (int)amsj[22].GetData(), 22) : !check_button_duplicate(amsj[22].GetGuid(), amsj[22].GetButtonID(), (int)amsj[22].GetData(), 22))
                        {
                            amsj[22].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 22 leads to index 23.
                case 22:
                    amsj[23].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[23].HasEvent())
                    {
                        if (amsj[23].GetPOVID() > -1 ? !check_pov_duplicate(amsj[23].GetGuid(), amsj[23].GetPOVID(), (int)amsj[23].GetData(), 23) : !check_button_duplicate(amsj[23].GetGuid(), amsj[23].GetButtonID(), (int)amsj[23].GetData(), 23))
                        {
                            amsj[23].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                case 23:
                    amsj[24].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[24].HasEvent())
                    {
                        if (amsj[24].GetPOVID() > -1 ? !check_pov_duplicate(amsj[24].GetGuid(), amsj[24].GetPOVID(), (int)amsj[24].GetData(), 24) : !check_button_duplicate(amsj[24].GetGuid(), amsj[24].GetButtonID(), (int)amsj[24].GetData(), 24))
                        {
                            amsj[24].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 24 leads to index 25.
                case 24:
                    amsj[25].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[25].HasEvent())
                    {
                        if (amsj[25].GetPOVID() > -1 ? !check_pov_duplicate(amsj[25].GetGuid(), amsj[25].GetPOVID(), (int)amsj[25].GetData(), 25) : !check_button_duplicate(amsj[25].GetGuid(), amsj[25].GetButtonID(), (int)amsj[25].GetData(), 25))
                        {
                            amsj[25].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                case 25:
                    amsj[26].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[26].HasEvent())
                    {
                        if (amsj[26].GetPOVID() > -1 ? !check_pov_duplicate(amsj[26].GetGuid(), amsj[26].GetPOVID(), (int)amsj[26].GetData(), 26) : !check_button_duplicate(amsj[26].GetGuid(), amsj[26].GetButtonID(), (int)amsj[26].GetData(), 26))
                        {
                            amsj[26].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 26 leads to index 27, the end of the ctrlid + 1 run.
                case 26:
                    amsj[27].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[27].HasEvent())
                    {
                        if (amsj[27].GetPOVID() > -1 ? !check_pov_duplicate(amsj[27].GetGuid(), amsj[27].GetPOVID(), (int)amsj[27].GetData(), 27) : !check_button_duplicate(amsj[27].GetGuid(), amsj[27].GetButtonID(), (int)amsj[27].GetData(), 27))
                        {
                            amsj[27].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 27 and 28 have no case, so the shift changes here. ctrlid 29 writes
                // amsj[28], directly after amsj[27] written by ctrlid 26. Through case 38 the
                // index is ctrlid − 1.
                case 29:
                    amsj[28].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[28].HasEvent())
                    {
                        // Index 28 is passed as the last argument, one less than ctrlid in this
                        // run.
                        if (amsj[28].GetPOVID() > -1 ? !check_pov_duplicate(amsj[28].GetGuid(), amsj[28].GetPOVID(), (int)amsj[28].GetData(), 28) : !check_button_duplicate(amsj[28].GetGuid(), amsj[28].GetButtonID(), (int)amsj[28].GetData(), 28))
                        {
                            amsj[28].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 30 leads to index 29.
                case 30:
                    amsj[29].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[29].HasEvent())
                    {
                        if (amsj[29].GetPOVID() > -1 ? !check_pov_duplicate(amsj[29].GetGuid(), amsj[29].GetPOVID(), (int)amsj[29].GetData(), 29) : !check_button_duplicate(amsj[29].GetGuid(), amsj[29].GetButtonID(), (int)amsj[29].GetData(), 29))
                        {
                            amsj[29].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 31 leads to index 30.
                case 31:
                    amsj[30].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[30].HasEvent())
                    {
                        if (amsj[30].GetPOVID() > -1 ? !check_pov_duplicate(amsj[30].GetGuid(), amsj[30].GetPOVID(), (int)amsj[30].GetData(), 30) : !check_button_duplicate(amsj[30].GetGuid(), amsj[30].GetButtonID(), (int)amsj[30].GetData(), 30))
                        {
                            amsj[30].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 32 leads to index 31.
                case 32:
                    amsj[31].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[31].HasEvent())
                    {
                        if (amsj[31].GetPOVID() > -1 ? !check_pov_duplicate(amsj[31].GetGuid(), amsj[31].GetPOVID(), (int)amsj[31].GetData(), 31) : !check_button_duplicate(amsj[31].GetGuid(), amsj[31].GetButtonID(), (int)amsj[31].GetData(), 31))
                        {
                            amsj[31].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 33 leads to index 32.
                case 33:
                    amsj[32].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[32].HasEvent())
                    {
                        if (amsj[32].GetPOVID() > -1 ? !check_pov_duplicate(amsj[32].GetGuid(), amsj[32].GetPOVID(), (int)amsj[32].GetData(), 32) : !check_button_duplicate(amsj[32].GetGuid(), amsj[32].GetButtonID(), (int)amsj[32].GetData(), 32))
                        {
                            amsj[32].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 34 leads to index 33.
                case 34:
                    amsj[33].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[33].HasEvent())
                    {
                        if (amsj[33].GetPOVID() > -1 ? !check_pov_duplicate(amsj[33].GetGuid(), amsj[33].GetPOVID(), (int)amsj[33].GetData(), 33) : !check_button_duplicate(amsj[33].GetGuid(), amsj[33].GetButtonID(), (int)amsj[33].GetData(), 33))
                        {
                            amsj[33].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 35 leads to index 34.
                case 35:
                    amsj[34].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[34].HasEvent())
                    {
                        if (amsj[34].GetPOVID() > -1 ? !check_pov_duplicate(amsj[34].GetGuid(), amsj[34].GetPOVID(), (int)amsj[34].GetData(), 34) : !check_button_duplicate(amsj[34].GetGuid(), amsj[34].GetButtonID(), (int)amsj[34].GetData(), 34))
                        {
                            amsj[34].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 36 leads to index 35.
                case 36:
                    amsj[35].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[35].HasEvent())
                    {
                        if (amsj[35].GetPOVID() > -1 ? !check_pov_duplicate(amsj[35].GetGuid(), amsj[35].GetPOVID(), (int)amsj[35].GetData(), 35) : !check_button_duplicate(amsj[35].GetGuid(), amsj[35].GetButtonID(), (int)amsj[35].GetData(), 35))
                        {
                            amsj[35].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 37 leads to index 36.
                case 37:
                    amsj[36].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[36].HasEvent())
                    {
                        if (amsj[36].GetPOVID() > -1 ? !check_pov_duplicate(amsj[36].GetGuid(), amsj[36].GetPOVID(), (int)amsj[36].GetData(), 36) : !check_button_duplicate(amsj[36].GetGuid(), amsj[36].GetButtonID(), (int)amsj[36].GetData(), 36))
                        {
                            amsj[36].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 38 leads to index 37, the end of the ctrlid − 1 run.
                case 38:
                    amsj[37].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[37].HasEvent())
                    {
                        if (amsj[37].GetPOVID() > -1 ? !check_pov_duplicate(amsj[37].GetGuid(), amsj[37].GetPOVID(), (int)amsj[37].GetData(), 37) : !check_button_duplicate(amsj[37].GetGuid(), amsj[37].GetButtonID(), (int)amsj[37].GetData(), 37))
                        {
                            amsj[37].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 39 has no case. For 40 and 41 the index is ctrlid − 2, so ctrlid 40
                // writes amsj[38] and the indices stay contiguous.
                case 40:
                    amsj[38].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[38].HasEvent())
                    {
                        if (amsj[38].GetPOVID() > -1 ? !check_pov_duplicate(amsj[38].GetGuid(), amsj[38].GetPOVID(), (int)amsj[38].GetData(), 38) : !check_button_duplicate(amsj[38].GetGuid(), amsj[38].GetButtonID(), (int)amsj[38].GetData(), 38))
                        {
                            amsj[38].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 41 leads to index 39.
                case 41:
                    amsj[39].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[39].HasEvent())
                    {
                        if (amsj[39].GetPOVID() > -1 ? !check_pov_duplicate(amsj[39].GetGuid(), amsj[39].GetPOVID(), (int)amsj[39].GetData(), 39) : !check_button_duplicate(amsj[39].GetGuid(), amsj[39].GetButtonID(), (int)amsj[39].GetData(), 39))
                        {
                            amsj[39].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 42 has no case. For 43 and 44 the index is ctrlid − 3, so ctrlid 43
                // writes amsj[40].
                case 43:
                    amsj[40].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[40].HasEvent())
                    {
                        if (amsj[40].GetPOVID() > -1 ? !check_pov_duplicate(amsj[40].GetGuid(), amsj[40].GetPOVID(), (int)amsj[40].GetData(), 40) : !check_button_duplicate(amsj[40].GetGuid(), amsj[40].GetButtonID(), (int)amsj[40].GetData(), 40))
                        {
                            amsj[40].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 44 leads to index 41.
                case 44:
                    amsj[41].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[41].HasEvent())
                    {
                        if (amsj[41].GetPOVID() > -1 ? !check_pov_duplicate(amsj[41].GetGuid(), amsj[41].GetPOVID(), (int)amsj[41].GetData(), 41) : !check_button_duplicate(amsj[41].GetGuid(), amsj[41].GetButtonID(), (int)amsj[41].GetData(), 41))
                        {
                            amsj[41].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 45 has no case. From 46 to 57 the index is ctrlid − 4, so ctrlid 46
                // writes amsj[42] and the last case reaches amsj[53].
                case 46:
                    amsj[42].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[42].HasEvent())
                    {
                        // Index 42 is passed as the last argument, four less than ctrlid.
                        if (amsj[42].GetPOVID() > -1 ? !check_pov_duplicate(amsj[42].GetGuid(), amsj[42].GetPOVID(), (int)amsj[42].GetData(), 42) : !check_button_duplicate(amsj[42].GetGuid(), amsj[42].GetButtonID(), (int)amsj[42].GetData(), 42))
                        {
                            amsj[42].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 47 leads to index 43.
                case 47:
                    amsj[43].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[43].HasEvent())
                    {
                        if (amsj[43].GetPOVID() > -1 ? !check_pov_duplicate(amsj[43].GetGuid(), amsj[43].GetPOVID(), (int)amsj[43].GetData(), 43) : !check_button_duplicate(amsj[43].GetGuid(), amsj[43].GetButtonID(), (int)amsj[43].GetData(), 43))
                        {
                            amsj[43].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 48 leads to index 44.
                case 48:
                    amsj[44].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[44].HasEvent())
                    {
                        if (amsj[44].GetPOVID() > -1 ? !check_pov_duplicate(amsj[44].GetGuid(), amsj[44].GetPOVID(), (int)amsj[44].GetData(), 44) : !check_button_duplicate(amsj[44].GetGuid(), amsj[44].GetButtonID(), (int)amsj[44].GetData(), 44))
                        {
                            amsj[44].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 49 leads to index 45.
                case 49:
                    amsj[45].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[45].HasEvent())
                    {
                        if (amsj[45].GetPOVID() > -1 ? !check_pov_duplicate(amsj[45].GetGuid(), amsj[45].GetPOVID(), (int)amsj[45].GetData(), 45) : !check_button_duplicate(amsj[45].GetGuid(), amsj[45].GetButtonID(), (int)amsj[45].GetData(), 45))
                        {
                            amsj[45].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 50 leads to index 46.
                case 50:
                    amsj[46].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[46].HasEvent())
                    {
                        if (amsj[46].GetPOVID() > -1 ? !check_pov_duplicate(amsj[46].GetGuid(), amsj[46].GetPOVID(), (int)amsj[46].GetData(), 46) : !check_button_duplicate(amsj[46].GetGuid(), amsj[46].GetButtonID(), (int)amsj[46].GetData(), 46))
                        {
                            amsj[46].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 51 leads to index 47.
                case 51:
                    amsj[47].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[47].HasEvent())
                    {
                        if (amsj[47].GetPOVID() > -1 ? !check_pov_duplicate(amsj[47].GetGuid(), amsj[47].GetPOVID(), (int)amsj[47].GetData(), 47) : !check_button_duplicate(amsj[47].GetGuid(), amsj[47].GetButtonID(), (int)amsj[47].GetData(), 47))
                        {
                            amsj[47].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 52 leads to index 48.
                case 52:
                    amsj[48].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[48].HasEvent())
                    {
                        if (amsj[48].GetPOVID() > -1 ? !check_pov_duplicate(amsj[48].GetGuid(), amsj[48].GetPOVID(), (int)amsj[48].GetData(), 48) : !check_button_duplicate(amsj[48].GetGuid(), amsj[48].GetButtonID(), (int)amsj[48].GetData(), 48))
                        {
                            amsj[48].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 53 leads to index 49.
                case 53:
                    amsj[49].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[49].HasEvent())
                    {
                        if (amsj[49].GetPOVID() > -1 ? !check_pov_duplicate(amsj[49].GetGuid(), amsj[49].GetPOVID(), (int)amsj[49].GetData(), 49) : !check_button_duplicate(amsj[49].GetGuid(), amsj[49].GetButtonID(), (int)amsj[49].GetData(), 49))
                        {
                            amsj[49].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 54 leads to index 50.
                case 54:
                    amsj[50].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[50].HasEvent())
                    {
                        if (amsj[50].GetPOVID() > -1 ? !check_pov_duplicate(amsj[50].GetGuid(), amsj[50].GetPOVID(), (int)amsj[50].GetData(), 50) : !check_button_duplicate(amsj[50].GetGuid(), amsj[50].GetButtonID(), (int)amsj[50].GetData(), 50))
                        {
                            amsj[50].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 55 leads to index 51.
                case 55:
                    amsj[51].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[51].HasEvent())
                    {
                        if (amsj[51].GetPOVID() > -1 ? !check_pov_duplicate(amsj[51].GetGuid(), amsj[51].GetPOVID(), (int)amsj[51].GetData(), 51) : !check_button_duplicate(amsj[51].GetGuid(), amsj[51].GetButtonID(), (int)amsj[51].GetData(), 51))
                        {
                            amsj[51].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 56 leads to index 52.
                case 56:
                    amsj[52].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[52].HasEvent())
                    {
                        if (amsj[52].GetPOVID() > -1 ? !check_pov_duplicate(amsj[52].GetGuid(), amsj[52].GetPOVID(), (int)amsj[52].GetData(), 52) : !check_button_duplicate(amsj[52].GetGuid(), amsj[52].GetButtonID(), (int)amsj[52].GetData(), 52))
                        {
                            amsj[52].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    break;
                // ctrlid 57 leads to index 53, the highest slot this handler writes.
                case 57:
                    amsj[53].amod = cbalt_mod.IsChecked.Value;
                    if (amsj[53].HasEvent())
                    {
                        // Trace: if amsj[53] has a POV id of 2, its guid, POV id 2, its data and
                        // index 53 go to check_pov_duplicate. A false result resets amod and
                        // cbalt_mod to their prior state.
                        if (amsj[53].GetPOVID() > -1 ? !check_pov_duplicate(amsj[53].GetGuid(), amsj[53].GetPOVID(), (int)amsj[53].GetData(), 53) : !check_button_duplicate(amsj[53].GetGuid(), amsj[53].GetButtonID(), (int)amsj[53].GetData(), 53))
                        {
                            amsj[53].amod = !cbalt_mod.IsChecked.Value;
                            cbalt_mod.IsChecked = !cbalt_mod.IsChecked;
                        }
                    }
                    // The switch has no default, so any ctrlid past 57 leaves the method without
                    // touching amsj or either box.
                    break;
            }
        }
        #endregion
    }
}
