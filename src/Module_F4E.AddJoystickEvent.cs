/*
 * Registers a joystick button or POV hat as an event in one of the mapping slots held in amsj. The
 * slot is chosen from the current value of the ctrlid field and, when ctrlid is 3, also from the
 * fscid field. The method add_joystick_event reads the device's instance GUID and instance name,
 * plus the name of the chosen button or POV, from AMS.InputMappingSystem2.Joysticks, and passes
 * them with the caller's data value to AddEvent on that slot. Before adding, it asks
 * check_pov_duplicate or check_button_duplicate, using the same slot index, whether to go ahead.
 * Because the method takes no slot argument, ctrlid and fscid must already hold the wanted
 * selection when it is called.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using Microsoft.Win32;
using Xceed.Wpf.Toolkit;
using SharpDX.Multimedia;
using SharpDX.DirectSound;
using System.Windows;
using System.Windows.Interop;

namespace F4E
{
    /// <summary>
    /// Interaction logic for Module_F4E.xaml
    /// </summary>
    public partial class Module_F4E : System.Windows.Controls.UserControl
    {

        /// <summary>
        /// JSID indexes the joystick in AMS.InputMappingSystem2.Joysticks. IID is a button index
        /// when pov is false and a POV index when pov is true. data reaches both the check and
        /// AddEvent unchanged. The result is AddEvent's return value, or false when no call is
        /// made. The slot index follows ctrlid by runs: ctrlid minus 1 for ctrlid 1 to 2, ctrlid
        /// plus 1 for 4 to 26, minus 1 for 29 to 38, minus 2 for 40 to 41, minus 3 for 43 to 44,
        /// and minus 4 for 46 to 57. For ctrlid 3, fscid picks among indices 2 to 4.
        /// </summary>
        private bool add_joystick_event(int JSID, int IID, int data, bool pov)
        {
            // Every ctrlid test is a separate if, not an else-if. ctrlid is not changed inside the
            // method, so at most one block can match in a call. When its check declines, control
            // passes through all the later tests without matching any, then reaches the final
            // return false.
            if (ctrlid == 1)
            {
                // The ternary runs the POV check or the button check. The same index, 0, goes to
                // the check and to amsj, and the two numbers must be kept equal in every block. In
                // the AddEvent call, "pov ? -1 : IID" fills the button argument and "pov ? IID :
                // -1" fills the POV argument, so exactly one of them is -1. For example, pov true
                // with IID 2 passes button -1, POV 2 and the name from POVs[2]. pov false with IID
                // 5 passes button 5, POV -1 and the name from Buttons[5].
                if (pov ? check_pov_duplicate(JSID, IID, data, 0) : check_button_duplicate(JSID, IID, data, 0))
                    return amsj[0].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 2 maps to slot 1. This is still ctrlid minus 1, the same rule as ctrlid 1.
            if (ctrlid == 2)
            {
                // Returning here ends the method with AddEvent's result. If the check returns
                // false, nothing is added and control moves on to the later tests.
                if (pov ? check_pov_duplicate(JSID, IID, data, 1) : check_button_duplicate(JSID, IID, data, 1))
                    return amsj[1].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 3 is the only value that fscid splits further. It covers three consecutive
            // slots, 2, 3 and 4, so each ctrlid from 4 to 26 maps one index above itself.
            if (ctrlid == 3)
            {
                // fscid 1 under ctrlid 3 selects slot 2, the first of the three.
                if (fscid == 1)
                {
                    // The check receives index 2, matching amsj[2], so a decision made for slot 2
                    // is never applied to a different slot.
                    if (pov ? check_pov_duplicate(JSID, IID, data, 2) : check_button_duplicate(JSID, IID, data, 2))
                        return amsj[2].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
                }
                // fscid 2 under ctrlid 3 selects slot 3.
                if (fscid == 2)
                {
                    // The index 3 passed to the check and to amsj matches the fscid 2 choice.
                    // Changing one of these numbers without the other would check one slot and
                    // write to another.
                    if (pov ? check_pov_duplicate(JSID, IID, data, 3) : check_button_duplicate(JSID, IID, data, 3))
                        return amsj[3].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
                }
                // fscid 3 under ctrlid 3 selects slot 4, the last of the three. Any other fscid,
                // such as 0 or 4, makes no AddEvent call inside the ctrlid 3 block, and the method
                // returns false.
                if (fscid == 3)
                {
                    // Slot 4 is the highest index reached through fscid. The next ctrlid starts at
                    // slot 5.
                    if (pov ? check_pov_duplicate(JSID, IID, data, 4) : check_button_duplicate(JSID, IID, data, 4))
                        return amsj[4].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
                }
            }
            // From here through ctrlid 26 the slot is ctrlid plus 1, because ctrlid 3 used up
            // three slots. For example, ctrlid 4 gives 5, ctrlid 10 gives 11 and ctrlid 26 gives
            // 27.
            if (ctrlid == 4)
            {
                // ctrlid 4 gives slot 5, since 4 plus 1 is 5. The POV or button name is still
                // taken from the same JSID and IID, whatever the slot.
                if (pov ? check_pov_duplicate(JSID, IID, data, 5) : check_button_duplicate(JSID, IID, data, 5))
                    return amsj[5].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 5 gives slot 6.
            if (ctrlid == 5)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 6) : check_button_duplicate(JSID, IID, data, 6))
                    return amsj[6].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 6 gives slot 7.
            if (ctrlid == 6)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 7) : check_button_duplicate(JSID, IID, data, 7))
                    return amsj[7].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 7 gives slot 8.
            if (ctrlid == 7)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 8) : check_button_duplicate(JSID, IID, data, 8))
                    return amsj[8].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 8 gives slot 9.
            if (ctrlid == 8)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 9) : check_button_duplicate(JSID, IID, data, 9))
                    return amsj[9].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 9 gives slot 10.
            if (ctrlid == 9)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 10) : check_button_duplicate(JSID, IID, data, 10))
                    return amsj[10].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 10 gives slot 11. This block has the same shape as the others, so a change to
            // the AddEvent arguments must be made in every block.
            if (ctrlid == 10)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 11) : check_button_duplicate(JSID, IID, data, 11))
                    return amsj[11].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 11 gives slot 12.
            if (ctrlid == 11)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 12) : check_button_duplicate(JSID, IID, data, 12))
                    return amsj[12].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 12 gives slot 13.
            if (ctrlid == 12)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 13) : check_button_duplicate(JSID, IID, data, 13))
                    return amsj[13].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 13 gives slot 14.
            if (ctrlid == 13)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 14) : check_button_duplicate(JSID, IID, data, 14))
                    return amsj[14].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 14 gives slot 15.
            if (ctrlid == 14)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 15) : check_button_duplicate(JSID, IID, data, 15))
                    return amsj[15].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 15 gives slot 16.
            if (ctrlid == 15)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 16) : check_button_duplicate(JSID, IID, data, 16))
                    return amsj[16].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 16 gives slot 17.
            if (ctrlid == 16)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 17) : check_button_duplicate(JSID, IID, data, 17))
                    return amsj[17].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 17 gives slot 18.
            if (ctrlid == 17)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 18) : check_button_duplicate(JSID, IID, data, 18))
                    return amsj[18].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 18 gives slot 19.
            if (ctrlid == 18)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 19) : check_button_duplicate(JSID, IID, data, 19))
                    return amsj[19].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 19 gives slot 20.
            if (ctrlid == 19)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 20) : check_button_duplicate(JSID, IID, data, 20))
                    return amsj[20].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 20 gives slot 21.
            if (ctrlid == 20)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 21) : check_button_duplicate(JSID, IID, data, 21))
                    return amsj[21].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 21 gives slot 22.
            if (ctrlid == 21)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 22) : check_button_duplicate(JSID, IID, data, 22))
                    return amsj[22].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 22 gives slot 23.
            if (ctrlid == 22)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 23) : check_button_duplicate(JSID, IID, data, 23))
                    return amsj[23].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 23 gives slot 24.
            if (ctrlid == 23)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 24) : check_button_duplicate(JSID, IID, data, 24))
                    return amsj[24].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 24 gives slot 25.
            if (ctrlid == 24)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 25) : check_button_duplicate(JSID, IID, data, 25))
                    return amsj[25].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 25 gives slot 26.
            if (ctrlid == 25)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 26) : check_button_duplicate(JSID, IID, data, 26))
                    return amsj[26].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 26 gives slot 27, the last value in the ctrlid plus 1 run.
            if (ctrlid == 26)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 27) : check_button_duplicate(JSID, IID, data, 27))
                    return amsj[27].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // No block tests ctrlid 27 or 28, so those values skip both the check and AddEvent and
            // return false. Numbering resumes with ctrlid 29 at slot 28, which is ctrlid minus 1.
            // Slot indices stay contiguous even though ctrlid values do not.
            if (ctrlid == 29)
            {
                // Slot 28 directly follows slot 27 from ctrlid 26, so no amsj index is left unused
                // between the two runs.
                if (pov ? check_pov_duplicate(JSID, IID, data, 28) : check_button_duplicate(JSID, IID, data, 28))
                    return amsj[28].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 30 gives slot 29.
            if (ctrlid == 30)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 29) : check_button_duplicate(JSID, IID, data, 29))
                    return amsj[29].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 31 gives slot 30.
            if (ctrlid == 31)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 30) : check_button_duplicate(JSID, IID, data, 30))
                    return amsj[30].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 32 gives slot 31.
            if (ctrlid == 32)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 31) : check_button_duplicate(JSID, IID, data, 31))
                    return amsj[31].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 33 gives slot 32.
            if (ctrlid == 33)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 32) : check_button_duplicate(JSID, IID, data, 32))
                    return amsj[32].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 34 gives slot 33.
            if (ctrlid == 34)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 33) : check_button_duplicate(JSID, IID, data, 33))
                    return amsj[33].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 35 gives slot 34.
            if (ctrlid == 35)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 34) : check_button_duplicate(JSID, IID, data, 34))
                    return amsj[34].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 36 gives slot 35.
            if (ctrlid == 36)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 35) : check_button_duplicate(JSID, IID, data, 35))
                    return amsj[35].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 37 gives slot 36.
            if (ctrlid == 37)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 36) : check_button_duplicate(JSID, IID, data, 36))
                    return amsj[36].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 38 gives slot 37, the last value in the ctrlid minus 1 run.
            if (ctrlid == 38)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 37) : check_button_duplicate(JSID, IID, data, 37))
                    return amsj[37].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // No block tests ctrlid 39, so it returns false. ctrlid 40 takes the next slot, 38,
            // and the offset grows to 2. For example, 40 minus 2 is 38 and 41 minus 2 is 39.
            if (ctrlid == 40)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 38) : check_button_duplicate(JSID, IID, data, 38))
                    return amsj[38].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 41 gives slot 39.
            if (ctrlid == 41)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 39) : check_button_duplicate(JSID, IID, data, 39))
                    return amsj[39].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // No block tests ctrlid 42, so it returns false. ctrlid 43 continues at slot 40, with
            // an offset of 3, since 43 minus 3 is 40.
            if (ctrlid == 43)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 40) : check_button_duplicate(JSID, IID, data, 40))
                    return amsj[40].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 44 gives slot 41.
            if (ctrlid == 44)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 41) : check_button_duplicate(JSID, IID, data, 41))
                    return amsj[41].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // No block tests ctrlid 45, so it returns false. ctrlid 46 continues at slot 42, with
            // an offset of 4. This offset holds through ctrlid 57. For example, 50 minus 4 is 46.
            if (ctrlid == 46)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 42) : check_button_duplicate(JSID, IID, data, 42))
                    return amsj[42].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 47 gives slot 43.
            if (ctrlid == 47)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 43) : check_button_duplicate(JSID, IID, data, 43))
                    return amsj[43].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 48 gives slot 44.
            if (ctrlid == 48)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 44) : check_button_duplicate(JSID, IID, data, 44))
                    return amsj[44].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 49 gives slot 45.
            if (ctrlid == 49)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 45) : check_button_duplicate(JSID, IID, data, 45))
                    return amsj[45].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 50 gives slot 46.
            if (ctrlid == 50)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 46) : check_button_duplicate(JSID, IID, data, 46))
                    return amsj[46].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 51 gives slot 47.
            if (ctrlid == 51)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 47) : check_button_duplicate(JSID, IID, data, 47))
                    return amsj[47].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 52 gives slot 48.
            if (ctrlid == 52)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 48) : check_button_duplicate(JSID, IID, data, 48))
                    return amsj[48].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 53 gives slot 49.
            if (ctrlid == 53)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 49) : check_button_duplicate(JSID, IID, data, 49))
                    return amsj[49].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 54 gives slot 50.
            if (ctrlid == 54)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 50) : check_button_duplicate(JSID, IID, data, 50))
                    return amsj[50].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 55 gives slot 51.
            if (ctrlid == 55)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 51) : check_button_duplicate(JSID, IID, data, 51))
                    return amsj[51].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 56 gives slot 52.
            if (ctrlid == 56)
            {
                if (pov ? check_pov_duplicate(JSID, IID, data, 52) : check_button_duplicate(JSID, IID, data, 52))
                    return amsj[52].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // ctrlid 57 is the highest value handled. Any ctrlid above it returns false.
            if (ctrlid == 57)
            {
                // Slot 53 is the highest index used. Across all blocks the indices run from 0
                // through 53 with no gaps, so amsj needs at least 54 elements for every block to
                // index without error.
                if (pov ? check_pov_duplicate(JSID, IID, data, 53) : check_button_duplicate(JSID, IID, data, 53))
                    return amsj[53].AddEvent(AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, pov ? -1 : IID, pov ? IID : -1, AMS.InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, pov ? AMS.InputMappingSystem2.Joysticks[JSID].POVs[IID].Name : AMS.InputMappingSystem2.Joysticks[JSID].Buttons[IID].Name, data);
            }
            // This line is reached in four cases: ctrlid is zero, negative, above 57, or one of
            // 27, 28, 39, 42 or 45; ctrlid is 3 and fscid is outside 1 to 3; or the chosen check
            // returned false. A caller gets false in every one of these cases, and also when
            // AddEvent itself returns false. The result alone does not show which of these
            // happened.
            return false;
        }
    }
}
