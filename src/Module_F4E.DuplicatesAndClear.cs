/*
 * Runs the binding editor's duplicate checks and its clear action for this module's controls.
 * Bindings live in three arrays: amsk holds key combos, amsj holds joystick buttons and POV hats,
 * and amsja holds joystick axes. Each array is paired with a button array (amskb, amsjb, amsjab)
 * whose Content shows the binding text. Each check_*_duplicate method scans its array for another
 * slot with the same input, asks the user, and on Yes clears that slot and shows UNMAPPED on its
 * button. They return false only when the user answers No. add_event_string and the clear handler
 * both use the shared ctrlid and fscid fields to choose the slot they act on.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using SFM;
using AMS;
using System.Windows.Controls.Primitives;

namespace F4E

{
    public partial class Module_F4E
    {
        /// <summary>
        /// Checks whether the key being entered, combined with any modifier text already in the
        /// assignment box, matches the binding of another amsk slot. It returns true when there is
        /// no clash or the user agreed to free the other slot, and false when the user refused. The
        /// caller's own slot, id, is skipped so that a control is never reported as a duplicate of
        /// itself.
        /// </summary>
        bool check_key_duplicate(Key key, int id)
        {
            // When ctrlid is 3003 the _fs text box is read instead of the main one. If that box
            // still shows the prompt text, nothing has been typed yet, so the key is compared on
            // its own.
            if ((ctrlid != 3003 ? txt_assignment.Text : txt_assignment_fs.Text) == "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]")
            {

                string s;
                // The Key is mapped through KeyToStringMap and then made readable, so that it has
                // the same form GenerateHumanReadableString produces for stored bindings. A key
                // missing from the map would make the dictionary lookup throw.
                s = InputMappingSystem2.ConvertVKeyToHumanReadableKey(InputMappingSystem2.KeyToStringMap[key]);

                // Scans all 54 amsk slots but acts only on the first match, because both answers
                // to the prompt return at once. Any later duplicates are not examined in this
                // call.
                for (short i = 0; i < 54; i++)
                {
                    if (amsk[i].GenerateHumanReadableString() == s && i != id)
                    {
                        // A Yes answer frees the other slot so the new binding can take it. A No
                        // answer returns false and leaves every slot and button unchanged.
                        if (MessageBox.Show("Do you want to reassign?", "Duplicate Control", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            // Clearing the binding and relabelling its button together keeps
                            // amskb[i] showing the real state of amsk[i].
                            amsk[i].Clear();
                            amskb[i].Content = "UNMAPPED";
                            return true;
                        }
                        else return false;
                    }
                }

            }
            else
            {
                string s;
                // With a partial combo in the box, the new key is appended after a plus sign. For
                // example, box text CTRL and a key whose readable name is K give CTRL+K. This must
                // equal the stored string exactly, including order and case, to count as a
                // duplicate.
                s = (ctrlid != 3003 ? txt_assignment.Text : txt_assignment_fs.Text) + "+" + InputMappingSystem2.ConvertVKeyToHumanReadableKey(InputMappingSystem2.KeyToStringMap[key]);

                for (short i = 0; i < 54; i++)
                {
                    if (amsk[i].GenerateHumanReadableString() == s && i != id)
                    {
                        if (MessageBox.Show("Do you want to reassign?", "Duplicate Control", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            amsk[i].Clear();
                            amskb[i].Content = "UNMAPPED";
                            return true;
                        }
                        else return false;
                    }
                }
            }

            // Reached only when no other slot matched, so the new key can be assigned freely.
            return true;
        }


        /// <summary>
        /// Checks whether axis AN on joystick JSID is already bound to another amsja slot. Axes are
        /// compared by device instance GUID and axis name only, with no modifier flags involved.
        /// The return value follows the same true/false rule as the key check.
        /// </summary>
        bool check_axis_duplicate(int JSID, string AN, int id)
        {
            // JSID is an index into InputMappingSystem2.Joysticks and must be in range. The stored
            // bindings keep the device GUID, so that GUID is what gets compared.
            Guid guid = InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid;
            // Only three axis slots exist, which matches the three amsja entries the clear handler
            // resets.
            for (short i = 0; i < 3; i++)
            {
                if (i != id && amsja[i].GetGuid() == guid && amsja[i].GetAxisName() == AN)
                {
                    if (MessageBox.Show("Do you want to reassign?", "Duplicate Control", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        amsja[i].Clear();
                        amsjab[i].Content = "UNMAPPED";
                        return true;
                    }
                    else return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks whether a POV hat position on joystick JSID is already bound to another amsj slot
        /// with the same modifiers. IID is compared with GetPOVID and data with GetData, so one hat
        /// can carry different bindings for different positions.
        /// </summary>
        bool check_pov_duplicate(int JSID, int IID, int data, int id)
        {
            Guid guid = InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid;
            for (short i = 0; i < 54; i++)
            {

                // amsj[id] is read for its cmod, amod and smod flags, so id must be a valid slot
                // from 0 to 53. A binding on the same hat and position counts as a duplicate only
                // when all three modifier flags match. Different modifiers let one hat position
                // serve several controls.
                if (i != id && amsj[i].GetGuid() == guid && amsj[i].GetPOVID() == IID && amsj[i].GetData() == data && amsj[i].cmod == amsj[id].cmod && amsj[i].amod == amsj[id].amod && amsj[i].smod == amsj[id].smod)
                {
                    if (MessageBox.Show("Do you want to reassign?", "Duplicate Control", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        amsj[i].Clear();
                        amsjb[i].Content = "UNMAPPED";
                        return true;
                    }
                    else return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same POV duplicate scan, but the device is given by its GUID rather than a Joysticks
        /// index. Use this when only the stored GUID is at hand.
        /// </summary>
        bool check_pov_duplicate(Guid jguid, int IID, int data, int id)
        {
            for (short i = 0; i < 54; i++)
            {
                if (i != id && amsj[i].GetGuid() == jguid && amsj[i].GetPOVID() == IID && amsj[i].GetData() == data && amsj[i].cmod == amsj[id].cmod && amsj[i].amod == amsj[id].amod && amsj[i].smod == amsj[id].smod)
                {
                    if (MessageBox.Show("Do you want to reassign?", "Duplicate Control", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        amsj[i].Clear();
                        amsjb[i].Content = "UNMAPPED";
                        return true;
                    }
                    else return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks whether joystick button IID on device JSID is already used by another amsj slot
        /// that has the same brmod, cmod, amod and smod flags. Both the primary and the second
        /// button of each stored binding are compared. The data parameter takes no part in the
        /// match.
        /// </summary>
        bool check_button_duplicate(int JSID, int IID, int data, int id)
        {
            Guid guid = InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid;
            for (short i = 0; i < 54; i++)
            {

                // Matching either GetButtonID or GetButton2ID means a button already used as the
                // second half of a multi-button binding is also reported. brmod is compared too,
                // so the same button can be bound once with brmod set and once without.
                if (i != id && amsj[i].GetGuid() == guid && (amsj[i].GetButtonID() == IID || amsj[i].GetButton2ID() == IID) && amsj[i].brmod == amsj[id].brmod && amsj[i].cmod == amsj[id].cmod && amsj[i].amod == amsj[id].amod && amsj[i].smod == amsj[id].smod)
                {
                    if (MessageBox.Show("Do you want to reassign?", "Duplicate Control", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        amsj[i].Clear();
                        amsjb[i].Content = "UNMAPPED";
                        return true;
                    }
                    else return false;
                }
            }


            return true;
        }

        /// <summary>
        /// GUID-based form of the button duplicate scan. Its matching rules are the same as the
        /// index-based overload above.
        /// </summary>
        bool check_button_duplicate(Guid jguid, int IID, int data, int id)
        {
            for (short i = 0; i < 54; i++)
            {
                if (i != id && amsj[i].GetGuid() == jguid && (amsj[i].GetButtonID() == IID || amsj[i].GetButton2ID() == IID) && amsj[i].brmod == amsj[id].brmod && amsj[i].cmod == amsj[id].cmod && amsj[i].amod == amsj[id].amod && amsj[i].smod == amsj[id].smod)
                {
                    if (MessageBox.Show("Do you want to reassign?", "Duplicate Control", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        amsj[i].Clear();
                        amsjb[i].Content = "UNMAPPED";
                        return true;
                    }
                    else return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the readable text of the joystick (amsj) binding for the control selected by
        /// ctrlid. Each control maps to a fixed slot, and this mapping must stay aligned with the
        /// slot numbers the clear handler uses. Only plain ctrlid values are compared here, so an
        /// offset id of 3000 or more matches no branch.
        /// </summary>
        string add_event_string()
        {
            if (ctrlid == (int)enum_control_id.DSMS_AGACQ_BUTTON) return amsj[0].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_M85_CHFFLR_BUTTON) return amsj[1].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_FIRE_CHFFLR_BUTTON)
            {
                // The fire-chaff control has three sub-bindings chosen by fscid: 1, 2 and 3 map to
                // slots 2, 3 and 4. Any other fscid value falls out of the chain and reaches the
                // empty-string return.
                if (fscid == 1) return amsj[2].GenerateHumanReadableString();
                else if (fscid == 2) return amsj[3].GenerateHumanReadableString();
                else if (fscid == 3) return amsj[4].GenerateHumanReadableString();

            }
            else if (ctrlid == (int)enum_control_id.MFD_AUTOPILOT_AS_GRIP) return amsj[5].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.MFD_AUTOPILOT_ALT_BUTTON) return amsj[6].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.MFD_AUTOPILOT_MAG_BUTTON) return amsj[7].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_CUSTOM01_CHFFLR_BUTTON) return amsj[8].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_ASK_BUTTON) return amsj[9].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.MFD_AUTOPILOT_TRIM_UP) return amsj[10].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.MFD_AUTOPILOT_TRIM_LEFT) return amsj[11].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.MFD_AUTOPILOT_TRIM_RIGHT) return amsj[12].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.MFD_AUTOPILOT_TRIM_DOWN) return amsj[13].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_PREVPAGE_BUTTON) return amsj[14].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_NEXTPAGE_BUTTON) return amsj[15].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_DMS_UP) return amsj[16].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_DMS_DOWN) return amsj[17].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_DMS_RIGHT) return amsj[18].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_DMS_LEFT) return amsj[19].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_DMS_FORWARD) return amsj[20].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_DMS_AFT) return amsj[21].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_TARGT_DCLTR) return amsj[22].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_ICP_DCLTR) return amsj[23].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_DMS_DEPRESS) return amsj[24].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_INC_BTN) return amsj[25].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_DEC_BTN) return amsj[26].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_LAND_CHK) return amsj[27].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.MFD_AUTOPILOT_PNL) return amsj[28].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.MFD_AUTOPILOT_HDG_BUTTON) return amsj[29].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.MISC_INS_POS_CHECK) return amsj[30].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_MENU_S6) return amsj[31].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_INC_PRI_BTN) return amsj[32].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_DEC_PRI_BTN) return amsj[33].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_W1_CHECK) return amsj[34].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_W2_CHECK) return amsj[35].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_W3_CHECK) return amsj[36].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_W4_CHECK) return amsj[37].GenerateHumanReadableString();

            else if (ctrlid == (int)enum_control_id.DSMS_FORW_POS) return amsj[38].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_MID_POS) return amsj[39].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_AFT_POS) return amsj[40].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_W5_CHECK) return amsj[41].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_W6_CHECK) return amsj[42].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_W7_CHECK) return amsj[43].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_W8_CHECK) return amsj[44].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_SRM_BUTTON) return amsj[45].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.MFD_AUTOPILOT_FLC_BUTTON) return amsj[46].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_SHPTRK_IFF_CHECK) return amsj[47].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_SPRCSE_RDRWRN_CHECK) return amsj[48].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_TGTSZ_WAVEOFF_CHECK) return amsj[49].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_LCHAP_BUZZER_CHECK) return amsj[50].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_TRPSSTGS_POP_CHECK) return amsj[51].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_BINGO_VU_CHECK) return amsj[52].GenerateHumanReadableString();
            else if (ctrlid == (int)enum_control_id.DSMS_SEAD_TGT_FIL_CHECK) return amsj[53].GenerateHumanReadableString();



            // An empty string is returned for an unlisted ctrlid or an fscid outside 1 to 3.
            // Callers cannot tell this apart from a slot whose binding text is empty.
            return "";
        }


        /// <summary>
        /// Saving is left entirely to write_settings. Nothing on this form is validated or reset
        /// first.
        /// </summary>
        private void btn_save_Click(object sender, RoutedEventArgs e)
        {
            write_settings();
        }

        /// <summary>
        /// Clears the binding of the control selected by ctrlid, puts the prompt text back in the
        /// assignment box, and unticks the option checkboxes. Values of 3000 and above select the
        /// amsk slot of the control numbered ctrlid minus 3000. Values below 3000 select its amsj
        /// slot. This handler changes no display button's Content.
        /// </summary>
        private void btn_assign_clear_Click(object sender, RoutedEventArgs e)
        {

            // The _fs text box is used for ctrlid 3003 and for the fire-chaff control; every other
            // control uses the main box.
            if (ctrlid != 3003 && ctrlid != (int)enum_control_id.DSMS_FIRE_CHFFLR_BUTTON)
            {
                // Save is enabled only if the box held something other than the prompt, so
                // clearing an already empty box does not offer a save.
                if (txt_assignment.Text != "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]") btn_assign_save.IsEnabled = true;
                txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
            }
            else
            {
                if (txt_assignment_fs.Text != "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]") btn_assign_save_fs.IsEnabled = true;
                txt_assignment_fs.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
            }

            int id = ctrlid;

            // Removing the 3000 offset lets one set of case labels serve both arrays. For example,
            // ctrlid 3003 becomes 3, and because ctrlid is not below 3000 the case for control
            // value 3 clears its amsk slot. A plain ctrlid of 3 would clear the amsj slot instead.
            if (id >= 3000) id -= 3000;
            switch (id)
            {
                case (int)enum_control_id.DSMS_AGACQ_BUTTON:
                    // The slot cleared in each case is the same one add_event_string reads for
                    // that control, so the two methods agree on where a control's binding lives.
                    if (ctrlid < 3000) amsj[0].Clear();
                    else amsk[0].Clear();
                    break;
                case (int)enum_control_id.DSMS_M85_CHFFLR_BUTTON:
                    if (ctrlid < 3000) amsj[1].Clear();
                    else amsk[1].Clear();
                    break;
                case (int)enum_control_id.DSMS_FIRE_CHFFLR_BUTTON:
                    // As in add_event_string, fscid chooses among slots 2, 3 and 4 in whichever
                    // array the offset selects. An fscid outside 1 to 3 clears nothing.
                    if (ctrlid < 3000)
                    {
                        if (fscid == 1) amsj[2].Clear();
                        else if (fscid == 2) amsj[3].Clear();
                        else if (fscid == 3) amsj[4].Clear();
                    }
                    else
                    {
                        if (fscid == 1) amsk[2].Clear();
                        else if (fscid == 2) amsk[3].Clear();
                        else if (fscid == 3) amsk[4].Clear();
                    }
                    break;
                case (int)enum_control_id.MFD_AUTOPILOT_AS_GRIP:
                    if (ctrlid < 3000) amsj[5].Clear();
                    else amsk[5].Clear();
                    break;
                case (int)enum_control_id.MFD_AUTOPILOT_ALT_BUTTON:
                    if (ctrlid < 3000) amsj[6].Clear();
                    else amsk[6].Clear();
                    break;
                case (int)enum_control_id.MFD_AUTOPILOT_MAG_BUTTON:
                    if (ctrlid < 3000) amsj[7].Clear();
                    else amsk[7].Clear();
                    break;
                case (int)enum_control_id.DSMS_CUSTOM01_CHFFLR_BUTTON:
                    if (ctrlid < 3000) amsj[8].Clear();
                    else amsk[8].Clear();
                    break;
                case (int)enum_control_id.DSMS_ASK_BUTTON:
                    if (ctrlid < 3000) amsj[9].Clear();
                    else amsk[9].Clear();
                    break;
                case (int)enum_control_id.MFD_AUTOPILOT_TRIM_UP:
                    if (ctrlid < 3000) amsj[10].Clear();
                    else amsk[10].Clear();
                    break;
                case (int)enum_control_id.MFD_AUTOPILOT_TRIM_LEFT:
                    if (ctrlid < 3000) amsj[11].Clear();
                    else amsk[11].Clear();
                    break;
                case (int)enum_control_id.MFD_AUTOPILOT_TRIM_RIGHT:
                    if (ctrlid < 3000) amsj[12].Clear();
                    else amsk[12].Clear();
                    break;
                case (int)enum_control_id.MFD_AUTOPILOT_TRIM_DOWN:
                    if (ctrlid < 3000) amsj[13].Clear();
                    else amsk[13].Clear();
                    break;
                case (int)enum_control_id.DSMS_PREVPAGE_BUTTON:
                    if (ctrlid < 3000) amsj[14].Clear();
                    else amsk[14].Clear();
                    break;
                case (int)enum_control_id.DSMS_NEXTPAGE_BUTTON:
                    if (ctrlid < 3000) amsj[15].Clear();
                    else amsk[15].Clear();
                    break;
                case (int)enum_control_id.DSMS_DMS_UP:
                    if (ctrlid < 3000) amsj[16].Clear();
                    else amsk[16].Clear();
                    break;
                case (int)enum_control_id.DSMS_DMS_DOWN:
                    if (ctrlid < 3000) amsj[17].Clear();
                    else amsk[17].Clear();
                    break;
                case (int)enum_control_id.DSMS_DMS_RIGHT:
                    if (ctrlid < 3000) amsj[18].Clear();
                    else amsk[18].Clear();
                    break;
                case (int)enum_control_id.DSMS_DMS_LEFT:
                    if (ctrlid < 3000) amsj[19].Clear();
                    else amsk[19].Clear();
                    break;
                case (int)enum_control_id.DSMS_DMS_FORWARD:
                    if (ctrlid < 3000) amsj[20].Clear();
                    else amsk[20].Clear();
                    break;
                case (int)enum_control_id.DSMS_DMS_AFT:
                    if (ctrlid < 3000) amsj[21].Clear();
                    else amsk[21].Clear();
                    break;
                case (int)enum_control_id.DSMS_TARGT_DCLTR:
                    if (ctrlid < 3000) amsj[22].Clear();
                    else amsk[22].Clear();
                    break;
                case (int)enum_control_id.DSMS_ICP_DCLTR:
                    if (ctrlid < 3000) amsj[23].Clear();
                    else amsk[23].Clear();
                    break;
                case (int)enum_control_id.DSMS_DMS_DEPRESS:
                    if (ctrlid < 3000) amsj[24].Clear();
                    else amsk[24].Clear();
                    break;
                case (int)enum_control_id.DSMS_INC_BTN:
                    if (ctrlid < 3000) amsj[25].Clear();
                    else amsk[25].Clear();
                    break;
                case (int)enum_control_id.DSMS_DEC_BTN:
                    if (ctrlid < 3000) amsj[26].Clear();
                    else amsk[26].Clear();
                    break;
                case (int)enum_control_id.DSMS_LAND_CHK:
                    if (ctrlid < 3000) amsj[27].Clear();
                    else amsk[27].Clear();
                    break;
                case (int)enum_control_id.MFD_AUTOPILOT_PNL:
                    if (ctrlid < 3000) amsj[28].Clear();
                    else amsk[28].Clear();
                    break;
                case (int)enum_control_id.MFD_AUTOPILOT_HDG_BUTTON:
                    if (ctrlid < 3000) amsj[29].Clear();
                    else amsk[29].Clear();
                    break;
                case (int)enum_control_id.MISC_INS_POS_CHECK:
                    if (ctrlid < 3000) amsj[30].Clear();
                    else amsk[30].Clear();
                    break;
                case (int)enum_control_id.DSMS_MENU_S6:
                    if (ctrlid < 3000) amsj[31].Clear();
                    else amsk[31].Clear();
                    break;
                case (int)enum_control_id.DSMS_INC_PRI_BTN:
                    if (ctrlid < 3000) amsj[32].Clear();
                    else amsk[32].Clear();
                    break;
                case (int)enum_control_id.DSMS_DEC_PRI_BTN:
                    if (ctrlid < 3000) amsj[33].Clear();
                    else amsk[33].Clear();
                    break;
                case (int)enum_control_id.DSMS_W1_CHECK:
                    if (ctrlid < 3000) amsj[34].Clear();
                    else amsk[34].Clear();
                    break;
                case (int)enum_control_id.DSMS_W2_CHECK:
                    if (ctrlid < 3000) amsj[35].Clear();
                    else amsk[35].Clear();
                    break;
                case (int)enum_control_id.DSMS_W3_CHECK:
                    if (ctrlid < 3000) amsj[36].Clear();
                    else amsk[36].Clear();
                    break;
                case (int)enum_control_id.DSMS_W4_CHECK:
                    if (ctrlid < 3000) amsj[37].Clear();
                    else amsk[37].Clear();
                    break;
                case (int)enum_control_id.DSMS_FORW_POS:
                    if (ctrlid < 3000) amsj[38].Clear();
                    else amsk[38].Clear();
                    break;
                // The three axis controls always clear an amsja slot, whatever the offset, since
                // axes have no key or button form. Their amsjab button text is not touched here.
                case (int)enum_control_id.DSMS_PREVPAGE_DCLTR: //39
                    amsja[0].Clear();
                    break;
                // Because the axis controls take no amsj slot, the numbering skips past them: this
                // control uses slot 39 in both arrays, matching add_event_string.
                case (int)enum_control_id.DSMS_MID_POS:
                    if (ctrlid < 3000) amsj[39].Clear();
                    else amsk[39].Clear();
                    break;
                case (int)enum_control_id.DSMS_NEXTPAGE_DCLTR://42
                    amsja[1].Clear();
                    break;
                case (int)enum_control_id.DSMS_AFT_POS: //43
                    if (ctrlid < 3000) amsj[40].Clear();
                    else amsk[40].Clear();
                    break;
                case (int)enum_control_id.DSMS_W5_CHECK: //44
                    if (ctrlid < 3000) amsj[41].Clear();
                    else amsk[41].Clear();
                    break;
                case (int)enum_control_id.AHCP_JOY_CHECK: //45
                    amsja[2].Clear();
                    break;
                case (int)enum_control_id.DSMS_W6_CHECK: //46
                    if (ctrlid < 3000) amsj[42].Clear();
                    else amsk[42].Clear();
                    break;
                case (int)enum_control_id.DSMS_W7_CHECK: //47
                    if (ctrlid < 3000) amsj[43].Clear();
                    else amsk[43].Clear();
                    break;
                case (int)enum_control_id.DSMS_W8_CHECK: //48
                    if (ctrlid < 3000) amsj[44].Clear();
                    else amsk[44].Clear();
                    break;
                case (int)enum_control_id.DSMS_SRM_BUTTON: //49
                    if (ctrlid < 3000) amsj[45].Clear();
                    else amsk[45].Clear();
                    break;
                case (int)enum_control_id.MFD_AUTOPILOT_FLC_BUTTON: //50
                    if (ctrlid < 3000) amsj[46].Clear();
                    else amsk[46].Clear();
                    break;
                case (int)enum_control_id.DSMS_SHPTRK_IFF_CHECK: //51
                    if (ctrlid < 3000) amsj[47].Clear();
                    else amsk[47].Clear();
                    break;
                case (int)enum_control_id.DSMS_SPRCSE_RDRWRN_CHECK: //52
                    if (ctrlid < 3000) amsj[48].Clear();
                    else amsk[48].Clear();
                    break;
                case (int)enum_control_id.DSMS_TGTSZ_WAVEOFF_CHECK: //53
                    if (ctrlid < 3000) amsj[49].Clear();
                    else amsk[49].Clear();
                    break;
                case (int)enum_control_id.DSMS_LCHAP_BUZZER_CHECK: //54
                    if (ctrlid < 3000) amsj[50].Clear();
                    else amsk[50].Clear();
                    break;
                case (int)enum_control_id.DSMS_TRPSSTGS_POP_CHECK: //55
                    if (ctrlid < 3000) amsj[51].Clear();
                    else amsk[51].Clear();
                    break;
                case (int)enum_control_id.DSMS_BINGO_VU_CHECK: //56
                    if (ctrlid < 3000) amsj[52].Clear();
                    else amsk[52].Clear();
                    break;
                case (int)enum_control_id.DSMS_SEAD_TGT_FIL_CHECK: //57
                    if (ctrlid < 3000) amsj[53].Clear();
                    else amsk[53].Clear();
                    break;
            }

            // The Checked handlers are detached before the boxes are reset and attached again
            // afterwards, so the Set* handlers are kept out of the reset.
            cbctrl_mod.Checked -= SetCtrlMod;
            cbctrl_mod_fs.Checked -= SetCtrlMod;
            cbalt_mod.Checked -= SetAltMod;
            cbalt_mod_fs.Checked -= SetAltMod;
            cbshift_mod.Checked -= SetShiftMod;
            cbshift_mod_fs.Checked -= SetShiftMod;
            cbon_release.Checked -= SetOnRelease;
            cbon_release_fs.Checked -= SetOnRelease;
            cbmulti_button.Checked -= SetMultiButton;
            cbmulti_button_fs.Checked -= SetMultiButton;
            cbinvert_axis.Checked -= SetAxisInvert;
            cbinvert_axis_fs.Checked -= SetAxisInvert;
            // cbtoggle has no _fs twin, so it is the only box here with a single detach and
            // reattach.
            cbtoggle.Checked -= SetToggle;

            // Every option box is unticked, including the _fs set, whichever panel is in use.
            // Leftover flags from the cleared binding therefore cannot carry into the next
            // assignment.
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
            // Each handler is added back exactly once, matching the single removal above. This
            // keeps each subscription count unchanged rather than growing on every clear.
            cbctrl_mod.Checked += SetCtrlMod;
            cbctrl_mod_fs.Checked += SetCtrlMod;
            cbalt_mod.Checked += SetAltMod;
            cbalt_mod_fs.Checked += SetAltMod;
            cbshift_mod.Checked += SetShiftMod;
            cbshift_mod_fs.Checked += SetShiftMod;
            cbon_release.Checked += SetOnRelease;
            cbon_release_fs.Checked += SetOnRelease;
            cbmulti_button.Checked += SetMultiButton;
            cbmulti_button_fs.Checked += SetMultiButton;
            cbinvert_axis.Checked += SetAxisInvert;
            cbinvert_axis_fs.Checked += SetAxisInvert;
            cbtoggle.Checked += SetToggle;

        }
    }
}
