/*
 * Writes the button, POV and axis bindings held in the amsj and amsja arrays to one binary file
 * per device in InputMappingSystem2.Joysticks, named after the device's InstanceGuid with a .mlvz
 * extension under Configurations\F4E. For each device the old file is deleted and a four-byte
 * placeholder is written. Then one record is appended for every binding whose GetGuid() matches
 * that device, while a counter n tracks how many were written. After the writer is closed, the
 * file is reopened without truncation so n can overwrite the placeholder at offset zero, or the
 * file is deleted when n is zero. Each record starts with a function id chosen per array slot, and
 * records appear in the file in the order of the if blocks, not in the numeric order of those ids.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using AMS;
using System.Windows.Controls.Primitives;
using SharpDX.DirectInput;
using System.Windows.Media.Animation;

namespace F4E
{
    /// <summary>
    /// Interaction logic for Module_F4E.xaml
    /// </summary>
    public partial class Module_F4E : UserControl
    {
        /// <summary>
        /// Takes no arguments and returns nothing; all input comes from the amsj and amsja fields
        /// and the joystick list, so they must be filled before the call. Only files for devices
        /// currently in the list are touched. A device that is not attached at save time keeps
        /// whatever file it already had, because nothing here deletes or rewrites it.
        /// </summary>
        public void SaveJY()
        {
            // The path is relative, so the folder is resolved against the process's current
            // working directory. dir is used only for the existence check; the file paths below
            // spell out the same folder again, so both must change together.
            var dir = "Configurations\\F4E";

            // CreateDirectory builds any missing parent folders as well, so one call covers a
            // fresh setup where neither Configurations nor F4E exists yet.
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }


            // Each device is saved independently: n, the writer and the file name are all per
            // iteration. A binding lands only in the file of the device whose InstanceGuid equals
            // the binding's GetGuid(), and a binding naming a device absent from this list is
            // written nowhere.
            for (int i = 0; i < InputMappingSystem2.Joysticks.Count; i++)
            {
                // The old file must go first because FileMode.OpenOrCreate below does not
                // truncate. Without the delete, a new save shorter than the previous one would
                // leave bytes of the old save trailing after the last new record.
                if (File.Exists("Configurations\\F4E\\" + InputMappingSystem2.Joysticks[i].Js.Information.InstanceGuid.ToString() + ".mlvz"))
                {
                    File.Delete("Configurations\\F4E\\" + InputMappingSystem2.Joysticks[i].Js.Information.InstanceGuid.ToString() + ".mlvz");
                }

                // The file name is the InstanceGuid in its default ToString form, hyphenated and
                // without braces, and must match the name used for the later reopen and delete in
                // this iteration. The writer stays open until the Close call near the end of this
                // iteration.
                BinaryWriter bw = new BinaryWriter(File.Open("Configurations\\F4E\\" + InputMappingSystem2.Joysticks[i].Js.Information.InstanceGuid.ToString() + ".mlvz", FileMode.OpenOrCreate));
                // n counts records appended for this device. Every block that writes a record
                // increments it once, including the second-button records, so it equals the number
                // of records rather than the number of bound slots.
                int n = 0;

                // uint.MaxValue is a four-byte placeholder at offset zero. It is overwritten by
                // the int count n once the records are known, which works because both values are
                // four bytes wide; changing either type would misalign the count with the first
                // record.
                bw.Write(uint.MaxValue);

                // Cached so every block below compares its binding's device against one Guid value
                // for this iteration.
                Guid jguid = InputMappingSystem2.Joysticks[i].Js.Information.InstanceGuid;

                // Every button or POV record has this shape, in order: a short function id, a POV
                // flag, a false bool, a short input id, a byte from brmod, a zero byte, the
                // GetData() value, four modifier values, then a zero short and two false bools.
                // BinaryWriter writes a short as two little-endian bytes and a bool as one byte.
                // Slot 0 is saved under function id 1. HasEvent() gates the record, so an empty
                // slot adds nothing and leaves n unchanged.
                if (amsj[0].HasEvent() && amsj[0].GetGuid() == jguid)
                {
                    bw.Write((short)1);

                    // The code treats -1 from GetPOVID() as no POV, in which case the button id
                    // replaces it below. The int result is cast to short, so values outside the
                    // short range wrap before they are tested or written.
                    short BJ_TYPE_ID = (short)amsj[0].GetPOVID();

                    // The flag is true for any POV id of 0 or more. A return below -1 writes false
                    // yet keeps that negative value as the input id, since the replacement below
                    // only runs for exactly -1.
                    bw.Write((BJ_TYPE_ID > -1));
                    // This second bool is written as false in every button record, and the axis
                    // records write false in the same position.
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        // Button ids are stored shifted up by one: GetButtonID() 0 is written as 1
                        // and 7 as 8, while -1 would be written as 0. POV ids are written
                        // unshifted, so POV 0 and button -1 both appear as 0 and only the flag
                        // written above tells them apart.
                        BJ_TYPE_ID = (short)(amsj[0].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    // brmod is inverted into a byte: true is written as 0 and false as 255.
                    bw.Write((byte)(amsj[0].brmod ? 0 : 255));
                    // This zero byte is constant in every record, button and axis alike.
                    bw.Write((byte)0);

                    // GetData() is written with whatever BinaryWriter overload its return type
                    // selects, so its width in the file follows that type. The axis records write
                    // a uint zero in this same position.
                    bw.Write(amsj[0].GetData());
                    // bmod, cmod, amod and smod go out in this fixed order. Several later slots
                    // write a literal in place of bmod, so the four-value group keeps the same
                    // position and count in every record.
                    bw.Write(amsj[0].bmod);
                    bw.Write(amsj[0].cmod);
                    bw.Write(amsj[0].amod);
                    bw.Write(amsj[0].smod);

                    // This closing short and the two bools after it are constants in every button
                    // record. The axis records put GetAxis(), GetReverse() and a false in the
                    // matching three positions.
                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    // Incremented only after the whole record is written, inside the same guard,
                    // so a skipped slot never counts.
                    n++;
                }

                // Slot 1, function id 2. The layout is identical to slot 0; only the array index
                // and the leading id differ, so any change to the record shape must be repeated in
                // every block.
                if (amsj[1].HasEvent() && amsj[1].GetGuid() == jguid)
                {
                    bw.Write((short)2);

                    short BJ_TYPE_ID = (short)amsj[1].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[1].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[1].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[1].GetData());
                    bw.Write(amsj[1].bmod);
                    bw.Write(amsj[1].cmod);
                    bw.Write(amsj[1].amod);
                    bw.Write(amsj[1].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 2 breaks the small-number run with function id 3001. Slots 3 and 4 follow
                // with 3002 and 3003, and the run resumes at id 4 with slot 5.
                if (amsj[2].HasEvent() && amsj[2].GetGuid() == jguid)
                {
                    bw.Write((short)3001);

                    short BJ_TYPE_ID = (short)amsj[2].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[2].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[2].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[2].GetData());
                    bw.Write(amsj[2].bmod);
                    bw.Write(amsj[2].cmod);
                    bw.Write(amsj[2].amod);
                    bw.Write(amsj[2].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }


                // Slot 3, function id 3002. This first record takes its input id from
                // GetButtonID(), and the block after it may add a second 3002 record for the other
                // button.
                if (amsj[3].HasEvent() && amsj[3].GetGuid() == jguid)
                {
                    bw.Write((short)3002);

                    short BJ_TYPE_ID = (short)amsj[3].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[3].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[3].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[3].GetData());
                    bw.Write(amsj[3].bmod);
                    bw.Write(amsj[3].cmod);
                    bw.Write(amsj[3].amod);
                    bw.Write(amsj[3].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }


                // Writes a second record with the same function id 3002 when amsj[3] binds two
                // buttons. Every field repeats the record above except the input id, which comes
                // from GetButton2ID() plus one. It is written only when GetButton2ID() is above -1,
                // and it counts toward n like any other record.
                if (amsj[3].HasEvent() && amsj[3].GetGuid() == jguid && amsj[3].multi_b && amsj[3].GetButton2ID() > -1)
                {
                    bw.Write((short)3002);

                    short BJ_TYPE_ID = (short)amsj[3].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        // For a POV binding the POV id is written here as well, so GetButton2ID()
                        // only affects second records whose GetPOVID() is -1.
                        BJ_TYPE_ID = (short)(amsj[3].GetButton2ID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[3].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[3].GetData());
                    bw.Write(amsj[3].bmod);
                    bw.Write(amsj[3].cmod);
                    bw.Write(amsj[3].amod);
                    bw.Write(amsj[3].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }


                // Slot 4, function id 3003, the last of the 3000-range ids.
                if (amsj[4].HasEvent() && amsj[4].GetGuid() == jguid)
                {
                    bw.Write((short)3003);

                    short BJ_TYPE_ID = (short)amsj[4].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[4].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[4].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[4].GetData());
                    bw.Write(amsj[4].bmod);
                    bw.Write(amsj[4].cmod);
                    bw.Write(amsj[4].amod);
                    bw.Write(amsj[4].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 5 starts the run of ids 4 to 19 for slots 5 to 20, where each function id
                // is the slot index minus one.
                if (amsj[5].HasEvent() && amsj[5].GetGuid() == jguid)
                {
                    bw.Write((short)4);

                    short BJ_TYPE_ID = (short)amsj[5].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[5].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[5].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[5].GetData());
                    // Slot 5 writes a literal true where most slots write bmod, so its bmod value
                    // is not saved. Slots 6, 8 to 13, 38 to 43, 45 and 46 do the same; slots 51 to
                    // 53 write false in this position.
                    bw.Write(true);
                    bw.Write(amsj[5].cmod);
                    bw.Write(amsj[5].amod);
                    bw.Write(amsj[5].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 6, function id 5, with the bmod position forced to true like slot 5.
                if (amsj[6].HasEvent() && amsj[6].GetGuid() == jguid)
                {
                    bw.Write((short)5);

                    short BJ_TYPE_ID = (short)amsj[6].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[6].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[6].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[6].GetData());
                    bw.Write(true);
                    bw.Write(amsj[6].cmod);
                    bw.Write(amsj[6].amod);
                    bw.Write(amsj[6].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 7, function id 6. Unlike slots 6 and 8, it saves its real bmod value.
                if (amsj[7].HasEvent() && amsj[7].GetGuid() == jguid)
                {
                    bw.Write((short)6);

                    short BJ_TYPE_ID = (short)amsj[7].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[7].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[7].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[7].GetData());
                    bw.Write(amsj[7].bmod);
                    bw.Write(amsj[7].cmod);
                    bw.Write(amsj[7].amod);
                    bw.Write(amsj[7].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 8, function id 7. Slots 8 through 13 all force the bmod position to true.
                if (amsj[8].HasEvent() && amsj[8].GetGuid() == jguid)
                {
                    bw.Write((short)7);

                    short BJ_TYPE_ID = (short)amsj[8].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[8].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[8].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[8].GetData());
                    bw.Write(true);
                    bw.Write(amsj[8].cmod);
                    bw.Write(amsj[8].amod);
                    bw.Write(amsj[8].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 9, function id 8, with bmod forced to true.
                if (amsj[9].HasEvent() && amsj[9].GetGuid() == jguid)
                {
                    bw.Write((short)8);

                    short BJ_TYPE_ID = (short)amsj[9].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[9].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[9].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[9].GetData());
                    bw.Write(true);
                    bw.Write(amsj[9].cmod);
                    bw.Write(amsj[9].amod);
                    bw.Write(amsj[9].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 10, function id 9, with bmod forced to true.
                if (amsj[10].HasEvent() && amsj[10].GetGuid() == jguid)
                {
                    bw.Write((short)9);

                    short BJ_TYPE_ID = (short)amsj[10].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[10].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[10].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[10].GetData());
                    bw.Write(true);
                    bw.Write(amsj[10].cmod);
                    bw.Write(amsj[10].amod);
                    bw.Write(amsj[10].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 11, function id 10, with bmod forced to true.
                if (amsj[11].HasEvent() && amsj[11].GetGuid() == jguid)
                {
                    bw.Write((short)10);

                    short BJ_TYPE_ID = (short)amsj[11].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[11].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[11].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[11].GetData());
                    bw.Write(true);
                    bw.Write(amsj[11].cmod);
                    bw.Write(amsj[11].amod);
                    bw.Write(amsj[11].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 12, function id 11, with bmod forced to true.
                if (amsj[12].HasEvent() && amsj[12].GetGuid() == jguid)
                {
                    bw.Write((short)11);

                    short BJ_TYPE_ID = (short)amsj[12].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[12].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[12].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[12].GetData());
                    bw.Write(true);
                    bw.Write(amsj[12].cmod);
                    bw.Write(amsj[12].amod);
                    bw.Write(amsj[12].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 13, function id 12, the last slot of this forced-true run.
                if (amsj[13].HasEvent() && amsj[13].GetGuid() == jguid)
                {
                    bw.Write((short)12);

                    short BJ_TYPE_ID = (short)amsj[13].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[13].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[13].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[13].GetData());
                    bw.Write(true);
                    bw.Write(amsj[13].cmod);
                    bw.Write(amsj[13].amod);
                    bw.Write(amsj[13].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 14, function id 13. Slots 14 to 20 all save their real bmod value again.
                if (amsj[14].HasEvent() && amsj[14].GetGuid() == jguid)
                {
                    bw.Write((short)13);

                    short BJ_TYPE_ID = (short)amsj[14].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[14].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[14].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[14].GetData());
                    bw.Write(amsj[14].bmod);
                    bw.Write(amsj[14].cmod);
                    bw.Write(amsj[14].amod);
                    bw.Write(amsj[14].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 15, function id 14, saving its own bmod.
                if (amsj[15].HasEvent() && amsj[15].GetGuid() == jguid)
                {
                    bw.Write((short)14);

                    short BJ_TYPE_ID = (short)amsj[15].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[15].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[15].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[15].GetData());
                    bw.Write(amsj[15].bmod);
                    bw.Write(amsj[15].cmod);
                    bw.Write(amsj[15].amod);
                    bw.Write(amsj[15].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 16, function id 15, saving its own bmod.
                if (amsj[16].HasEvent() && amsj[16].GetGuid() == jguid)
                {
                    bw.Write((short)15);

                    short BJ_TYPE_ID = (short)amsj[16].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[16].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[16].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[16].GetData());
                    bw.Write(amsj[16].bmod);
                    bw.Write(amsj[16].cmod);
                    bw.Write(amsj[16].amod);
                    bw.Write(amsj[16].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 17, function id 16, saving its own bmod.
                if (amsj[17].HasEvent() && amsj[17].GetGuid() == jguid)
                {
                    bw.Write((short)16);

                    short BJ_TYPE_ID = (short)amsj[17].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[17].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[17].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[17].GetData());
                    bw.Write(amsj[17].bmod);
                    bw.Write(amsj[17].cmod);
                    bw.Write(amsj[17].amod);
                    bw.Write(amsj[17].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 18, function id 17, saving its own bmod.
                if (amsj[18].HasEvent() && amsj[18].GetGuid() == jguid)
                {
                    bw.Write((short)17);

                    short BJ_TYPE_ID = (short)amsj[18].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[18].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[18].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[18].GetData());
                    bw.Write(amsj[18].bmod);
                    bw.Write(amsj[18].cmod);
                    bw.Write(amsj[18].amod);
                    bw.Write(amsj[18].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 19, function id 18, saving its own bmod.
                if (amsj[19].HasEvent() && amsj[19].GetGuid() == jguid)
                {
                    bw.Write((short)18);

                    short BJ_TYPE_ID = (short)amsj[19].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[19].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[19].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[19].GetData());
                    bw.Write(amsj[19].bmod);
                    bw.Write(amsj[19].cmod);
                    bw.Write(amsj[19].amod);
                    bw.Write(amsj[19].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 20, function id 19, the end of the slot-minus-one run that began at slot 5.
                if (amsj[20].HasEvent() && amsj[20].GetGuid() == jguid)
                {
                    bw.Write((short)19);

                    short BJ_TYPE_ID = (short)amsj[20].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[20].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[20].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[20].GetData());
                    bw.Write(amsj[20].bmod);
                    bw.Write(amsj[20].cmod);
                    bw.Write(amsj[20].amod);
                    bw.Write(amsj[20].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 49 is written here, between slots 20 and 21, with function id 53, and slot
                // 50 follows with id 54. Records are appended in code order, so moving a block
                // changes the byte order of the saved file.
                if (amsj[49].HasEvent() && amsj[49].GetGuid() == jguid)
                {
                    bw.Write((short)53);

                    short BJ_TYPE_ID = (short)amsj[49].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[49].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[49].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[49].GetData());
                    bw.Write(amsj[49].bmod);
                    bw.Write(amsj[49].cmod);
                    bw.Write(amsj[49].amod);
                    bw.Write(amsj[49].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 50, function id 54, saving its own bmod.
                if (amsj[50].HasEvent() && amsj[50].GetGuid() == jguid)
                {
                    bw.Write((short)54);

                    short BJ_TYPE_ID = (short)amsj[50].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[50].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[50].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[50].GetData());
                    bw.Write(amsj[50].bmod);
                    bw.Write(amsj[50].cmod);
                    bw.Write(amsj[50].amod);
                    bw.Write(amsj[50].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 21 resumes the main run with function id 20. Slots 21 to 27 are saved under
                // the slot index minus one, ending at id 26.
                if (amsj[21].HasEvent() && amsj[21].GetGuid() == jguid)
                {
                    bw.Write((short)20);

                    short BJ_TYPE_ID = (short)amsj[21].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[21].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[21].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[21].GetData());
                    bw.Write(amsj[21].bmod);
                    bw.Write(amsj[21].cmod);
                    bw.Write(amsj[21].amod);
                    bw.Write(amsj[21].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 22, function id 21.
                if (amsj[22].HasEvent() && amsj[22].GetGuid() == jguid)
                {
                    bw.Write((short)21);

                    short BJ_TYPE_ID = (short)amsj[22].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[22].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[22].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[22].GetData());
                    bw.Write(amsj[22].bmod);
                    bw.Write(amsj[22].cmod);
                    bw.Write(amsj[22].amod);
                    bw.Write(amsj[22].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 23, function id 22.
                if (amsj[23].HasEvent() && amsj[23].GetGuid() == jguid)
                {
                    bw.Write((short)22);

                    short BJ_TYPE_ID = (short)amsj[23].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[23].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[23].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[23].GetData());
                    bw.Write(amsj[23].bmod);
                    bw.Write(amsj[23].cmod);
                    bw.Write(amsj[23].amod);
                    bw.Write(amsj[23].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 24, function id 23.
                if (amsj[24].HasEvent() && amsj[24].GetGuid() == jguid)
                {
                    bw.Write((short)23);

                    short BJ_TYPE_ID = (short)amsj[24].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[24].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[24].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[24].GetData());
                    bw.Write(amsj[24].bmod);
                    bw.Write(amsj[24].cmod);
                    bw.Write(amsj[24].amod);
                    bw.Write(amsj[24].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 25, function id 24.
                if (amsj[25].HasEvent() && amsj[25].GetGuid() == jguid)
                {
                    bw.Write((short)24);

                    short BJ_TYPE_ID = (short)amsj[25].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[25].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[25].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[25].GetData());
                    bw.Write(amsj[25].bmod);
                    bw.Write(amsj[25].cmod);
                    bw.Write(amsj[25].amod);
                    bw.Write(amsj[25].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 26, function id 25.
                if (amsj[26].HasEvent() && amsj[26].GetGuid() == jguid)
                {
                    bw.Write((short)25);

                    short BJ_TYPE_ID = (short)amsj[26].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[26].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[26].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[26].GetData());
                    bw.Write(amsj[26].bmod);
                    bw.Write(amsj[26].cmod);
                    bw.Write(amsj[26].amod);
                    bw.Write(amsj[26].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 27, function id 26, the last id of this run.
                if (amsj[27].HasEvent() && amsj[27].GetGuid() == jguid)
                {
                    bw.Write((short)26);

                    short BJ_TYPE_ID = (short)amsj[27].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[27].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[27].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[27].GetData());
                    bw.Write(amsj[27].bmod);
                    bw.Write(amsj[27].cmod);
                    bw.Write(amsj[27].amod);
                    bw.Write(amsj[27].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }


                // Slot 48 is saved under id 52 and placed after slot 27. No block in this method
                // writes function id 27 or 28; the next block jumps straight to 29.
                if (amsj[48].HasEvent() && amsj[48].GetGuid() == jguid)
                {
                    bw.Write((short)52);

                    short BJ_TYPE_ID = (short)amsj[48].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[48].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[48].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[48].GetData());
                    bw.Write(amsj[48].bmod);
                    bw.Write(amsj[48].cmod);
                    bw.Write(amsj[48].amod);
                    bw.Write(amsj[48].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }



                // Slot 28 takes function id 29, so from here through slot 37 each function id is
                // the slot index plus one, ending at id 38.
                if (amsj[28].HasEvent() && amsj[28].GetGuid() == jguid)
                {
                    bw.Write((short)29);

                    short BJ_TYPE_ID = (short)amsj[28].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[28].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[28].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[28].GetData());
                    bw.Write(amsj[28].bmod);
                    bw.Write(amsj[28].cmod);
                    bw.Write(amsj[28].amod);
                    bw.Write(amsj[28].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 29, function id 30.
                if (amsj[29].HasEvent() && amsj[29].GetGuid() == jguid)
                {
                    bw.Write((short)30);

                    short BJ_TYPE_ID = (short)amsj[29].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[29].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[29].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[29].GetData());
                    bw.Write(amsj[29].bmod);
                    bw.Write(amsj[29].cmod);
                    bw.Write(amsj[29].amod);
                    bw.Write(amsj[29].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 30, function id 31.
                if (amsj[30].HasEvent() && amsj[30].GetGuid() == jguid)
                {
                    bw.Write((short)31);

                    short BJ_TYPE_ID = (short)amsj[30].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[30].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[30].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[30].GetData());
                    bw.Write(amsj[30].bmod);
                    bw.Write(amsj[30].cmod);
                    bw.Write(amsj[30].amod);
                    bw.Write(amsj[30].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 31, function id 32.
                if (amsj[31].HasEvent() && amsj[31].GetGuid() == jguid)
                {
                    bw.Write((short)32);

                    short BJ_TYPE_ID = (short)amsj[31].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[31].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[31].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[31].GetData());
                    bw.Write(amsj[31].bmod);
                    bw.Write(amsj[31].cmod);
                    bw.Write(amsj[31].amod);
                    bw.Write(amsj[31].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 32, function id 33.
                if (amsj[32].HasEvent() && amsj[32].GetGuid() == jguid)
                {
                    bw.Write((short)33);

                    short BJ_TYPE_ID = (short)amsj[32].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[32].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[32].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[32].GetData());
                    bw.Write(amsj[32].bmod);
                    bw.Write(amsj[32].cmod);
                    bw.Write(amsj[32].amod);
                    bw.Write(amsj[32].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 33, function id 34.
                if (amsj[33].HasEvent() && amsj[33].GetGuid() == jguid)
                {
                    bw.Write((short)34);

                    short BJ_TYPE_ID = (short)amsj[33].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[33].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[33].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[33].GetData());
                    bw.Write(amsj[33].bmod);
                    bw.Write(amsj[33].cmod);
                    bw.Write(amsj[33].amod);
                    bw.Write(amsj[33].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 34, function id 35. Like slot 3, it can be followed by a second record for
                // another button.
                if (amsj[34].HasEvent() && amsj[34].GetGuid() == jguid)
                {
                    bw.Write((short)35);

                    short BJ_TYPE_ID = (short)amsj[34].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[34].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[34].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[34].GetData());
                    bw.Write(amsj[34].bmod);
                    bw.Write(amsj[34].cmod);
                    bw.Write(amsj[34].amod);
                    bw.Write(amsj[34].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Second record for slot 34 under the same id 35, written when multi_b is set and
                // GetButton2ID() is above -1, matching the second slot-3 record. Both records add
                // to n, so a two-button binding counts as two.
                if (amsj[34].HasEvent() && amsj[34].GetGuid() == jguid && amsj[34].multi_b && amsj[34].GetButton2ID() > -1)
                {
                    bw.Write((short)35);

                    short BJ_TYPE_ID = (short)amsj[34].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        // The second button is shifted by one like the first: GetButton2ID() 4 is
                        // stored as 5.
                        BJ_TYPE_ID = (short)(amsj[34].GetButton2ID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[34].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[34].GetData());
                    bw.Write(amsj[34].bmod);
                    bw.Write(amsj[34].cmod);
                    bw.Write(amsj[34].amod);
                    bw.Write(amsj[34].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 35, function id 36.
                if (amsj[35].HasEvent() && amsj[35].GetGuid() == jguid)
                {
                    bw.Write((short)36);

                    short BJ_TYPE_ID = (short)amsj[35].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[35].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[35].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[35].GetData());
                    bw.Write(amsj[35].bmod);
                    bw.Write(amsj[35].cmod);
                    bw.Write(amsj[35].amod);
                    bw.Write(amsj[35].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 36, function id 37.
                if (amsj[36].HasEvent() && amsj[36].GetGuid() == jguid)
                {
                    bw.Write((short)37);

                    short BJ_TYPE_ID = (short)amsj[36].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[36].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[36].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[36].GetData());                    
                    bw.Write(amsj[36].bmod);
                    bw.Write(amsj[36].cmod);
                    bw.Write(amsj[36].amod);
                    bw.Write(amsj[36].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 37, function id 38, the end of the slot-plus-one run.
                if (amsj[37].HasEvent() && amsj[37].GetGuid() == jguid)
                {
                    bw.Write((short)38);

                    short BJ_TYPE_ID = (short)amsj[37].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[37].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[37].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[37].GetData());
                    bw.Write(amsj[37].bmod);
                    bw.Write(amsj[37].cmod);
                    bw.Write(amsj[37].amod);
                    bw.Write(amsj[37].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // amsja[0] is an axis binding saved under function id 39, between slots 37 and 38.
                // HasAxis() gates the record the way HasEvent() gates button records.
                if (amsja[0].HasAxis() && amsja[0].GetGuid() == jguid)
                {
                    // After the function id, the axis record writes constants where button records
                    // carry their data: two false flags, short 0, two zero bytes, uint 0 and four
                    // false values.
                    bw.Write((short)39);

                    bw.Write(false);
                    bw.Write(false);
                    bw.Write((short)0);
                    bw.Write((byte)0);
                    bw.Write((byte)0);
                    bw.Write((uint)0);
                    bw.Write(false);
                    bw.Write(false);
                    bw.Write(false);
                    bw.Write(false);

                    // GetAxis() and GetReverse() take the positions where button records write
                    // their zero short and first trailing false, and the last false matches the
                    // button records' final bool.
                    bw.Write(amsja[0].GetAxis());
                    bw.Write(amsja[0].GetReverse());
                    bw.Write(false);

                    // Axis records count toward n like button records, so a device with only an
                    // axis bound still keeps its file.
                    n++;
                }
                
                // Slot 38, function id 40. Slots 38 and 39 sit between the first and second axis
                // records and force the bmod position to true.
                if (amsj[38].HasEvent() && amsj[38].GetGuid() == jguid)
                {
                    bw.Write((short)40);

                    short BJ_TYPE_ID = (short)amsj[38].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[38].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[38].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[38].GetData());
                    bw.Write(true);
                    bw.Write(amsj[38].cmod);
                    bw.Write(amsj[38].amod);
                    bw.Write(amsj[38].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 39, function id 41, with bmod forced to true.
                if (amsj[39].HasEvent() && amsj[39].GetGuid() == jguid)
                {
                    bw.Write((short)41);

                    short BJ_TYPE_ID = (short)amsj[39].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[39].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[39].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[39].GetData());
                    bw.Write(true);
                    bw.Write(amsj[39].cmod);
                    bw.Write(amsj[39].amod);
                    bw.Write(amsj[39].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // amsja[1], function id 42, with the same constant-filled axis layout as amsja[0].
                // The axis ids 39, 42 and 45 are spaced three apart, with two button ids between
                // them.
                if (amsja[1].HasAxis() && amsja[1].GetGuid() == jguid)
                {
                    bw.Write((short)42);

                    bw.Write(false);
                    bw.Write(false);
                    bw.Write((short)0);
                    bw.Write((byte)0);
                    bw.Write((byte)0);
                    bw.Write((uint)0);
                    bw.Write(false);
                    bw.Write(false);
                    bw.Write(false);
                    bw.Write(false);

                    bw.Write(amsja[1].GetAxis());
                    bw.Write(amsja[1].GetReverse());
                    bw.Write(false);

                    n++;
                }

                // Slot 40, function id 43, with bmod forced to true.
                if (amsj[40].HasEvent() && amsj[40].GetGuid() == jguid)
                {
                    bw.Write((short)43);

                    short BJ_TYPE_ID = (short)amsj[40].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[40].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[40].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[40].GetData());
                    bw.Write(true);
                    bw.Write(amsj[40].cmod);
                    bw.Write(amsj[40].amod);
                    bw.Write(amsj[40].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 41, function id 44, with bmod forced to true.
                if (amsj[41].HasEvent() && amsj[41].GetGuid() == jguid)
                {
                    bw.Write((short)44);

                    short BJ_TYPE_ID = (short)amsj[41].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[41].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[41].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[41].GetData());
                    bw.Write(true);
                    bw.Write(amsj[41].cmod);
                    bw.Write(amsj[41].amod);
                    bw.Write(amsj[41].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // amsja[2], function id 45, the last axis record written.
                if (amsja[2].HasAxis() && amsja[2].GetGuid() == jguid)
                {
                    bw.Write((short)45);

                    bw.Write(false);
                    bw.Write(false);
                    bw.Write((short)0);
                    bw.Write((byte)0);
                    bw.Write((byte)0);
                    bw.Write((uint)0);
                    bw.Write(false);
                    bw.Write(false);
                    bw.Write(false);
                    bw.Write(false);

                    bw.Write(amsja[2].GetAxis());
                    bw.Write(amsja[2].GetReverse());
                    bw.Write(false);

                    n++;
                }                

                // Slots 42 to 47 take ids 46 to 51, the slot index plus four. Slots 44 and 47 save
                // their real bmod, while 42, 43, 45 and 46 force true.
                if (amsj[42].HasEvent() && amsj[42].GetGuid() == jguid)
                {
                    bw.Write((short)46);

                    short BJ_TYPE_ID = (short)amsj[42].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[42].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[42].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[42].GetData());
                    bw.Write(true);
                    bw.Write(amsj[42].cmod);
                    bw.Write(amsj[42].amod);
                    bw.Write(amsj[42].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 43, function id 47, with bmod forced to true.
                if (amsj[43].HasEvent() && amsj[43].GetGuid() == jguid)
                {
                    bw.Write((short)47);

                    short BJ_TYPE_ID = (short)amsj[43].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[43].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[43].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[43].GetData());
                    bw.Write(true);
                    bw.Write(amsj[43].cmod);
                    bw.Write(amsj[43].amod);
                    bw.Write(amsj[43].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 44, function id 48, saving its own bmod.
                if (amsj[44].HasEvent() && amsj[44].GetGuid() == jguid)
                {
                    bw.Write((short)48);

                    short BJ_TYPE_ID = (short)amsj[44].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[44].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[44].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[44].GetData());
                    bw.Write(amsj[44].bmod);
                    bw.Write(amsj[44].cmod);
                    bw.Write(amsj[44].amod);
                    bw.Write(amsj[44].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 45, function id 49, with bmod forced to true.
                if (amsj[45].HasEvent() && amsj[45].GetGuid() == jguid)
                {
                    bw.Write((short)49);

                    short BJ_TYPE_ID = (short)amsj[45].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[45].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[45].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[45].GetData());
                    bw.Write(true);
                    bw.Write(amsj[45].cmod);
                    bw.Write(amsj[45].amod);
                    bw.Write(amsj[45].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 46, function id 50, with bmod forced to true.
                if (amsj[46].HasEvent() && amsj[46].GetGuid() == jguid)
                {
                    bw.Write((short)50);

                    short BJ_TYPE_ID = (short)amsj[46].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[46].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[46].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[46].GetData());
                    bw.Write(true);
                    bw.Write(amsj[46].cmod);
                    bw.Write(amsj[46].amod);
                    bw.Write(amsj[46].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 47, function id 51, saving its own bmod.
                if (amsj[47].HasEvent() && amsj[47].GetGuid() == jguid)
                {
                    bw.Write((short)51);

                    short BJ_TYPE_ID = (short)amsj[47].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[47].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[47].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[47].GetData());
                    bw.Write(amsj[47].bmod);
                    bw.Write(amsj[47].cmod);
                    bw.Write(amsj[47].amod);
                    bw.Write(amsj[47].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }


                // Slots 51 to 53 close the record list with ids 55 to 57, written after id 51.
                if (amsj[51].HasEvent() && amsj[51].GetGuid() == jguid)
                {
                    bw.Write((short)55);

                    short BJ_TYPE_ID = (short)amsj[51].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[51].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[51].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[51].GetData());
                    // The literal false replaces bmod, so whatever bmod holds for slots 51 to 53
                    // is not saved.
                    bw.Write(false);
                    bw.Write(amsj[51].cmod);
                    bw.Write(amsj[51].amod);
                    bw.Write(amsj[51].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 52, function id 56, with false in the bmod position.
                if (amsj[52].HasEvent() && amsj[52].GetGuid() == jguid)
                {
                    bw.Write((short)56);

                    short BJ_TYPE_ID = (short)amsj[52].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[52].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[52].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[52].GetData());
                    bw.Write(false);
                    bw.Write(amsj[52].cmod);
                    bw.Write(amsj[52].amod);
                    bw.Write(amsj[52].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Slot 53, function id 57, the last record written for the device.
                if (amsj[53].HasEvent() && amsj[53].GetGuid() == jguid)
                {
                    bw.Write((short)57);

                    short BJ_TYPE_ID = (short)amsj[53].GetPOVID();

                    bw.Write((BJ_TYPE_ID > -1));
                    bw.Write(false);

                    if (BJ_TYPE_ID == -1)
                    {
                        BJ_TYPE_ID = (short)(amsj[53].GetButtonID() + 1);
                    }

                    bw.Write(BJ_TYPE_ID);
                    bw.Write((byte)(amsj[53].brmod ? 0 : 255));
                    bw.Write((byte)0);

                    bw.Write(amsj[53].GetData());
                    bw.Write(false);
                    bw.Write(amsj[53].cmod);
                    bw.Write(amsj[53].amod);
                    bw.Write(amsj[53].smod);

                    bw.Write((short)0);
                    bw.Write(false);
                    bw.Write(false);

                    n++;
                }

                // Closing flushes every record to the file and releases the handle, which must
                // happen before the same path is opened again below.
                bw.Close();

                bw.Dispose();

                // With n at zero the file holds only the placeholder, so it is removed. A device
                // with no bindings therefore has no .mlvz file after the save.
                if (n > 0)
                {
                    // OpenOrCreate opens the file just written without truncating it and starts at
                    // offset zero, so the next write replaces only the first four bytes. With
                    // three records, for example, the leading FF FF FF FF becomes 03 00 00 00, and
                    // the records after it stay in place.
                    bw = new BinaryWriter(File.Open("Configurations\\F4E\\" + InputMappingSystem2.Joysticks[i].Js.Information.InstanceGuid.ToString() + ".mlvz", FileMode.OpenOrCreate));

                    // n is an int, the same four bytes as the uint placeholder, so every record
                    // keeps its offset.
                    bw.Write(n);
                    bw.Close();
                    bw.Dispose();
                }
                else
                {
                    // This is the same path that was opened above, and the file exists here
                    // because this iteration has just created it.
                    File.Delete("Configurations\\F4E\\" + InputMappingSystem2.Joysticks[i].Js.Information.InstanceGuid.ToString() + ".mlvz");
                }
            }
        }
    }
}
