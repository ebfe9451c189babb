/*
 * Restores saved joystick bindings into the form. For each joystick in
 * InputMappingSystem2.Joysticks it opens a binary file named after the device's instance GUID. It
 * reads a record count and then fixed-layout records, and sends each record by its id into one
 * entry of amsj (button or POV events) or amsja (axes). Each applied record also refreshes the
 * matching jNN control's Content. LoadJY never clears amsj or amsja, so records from several
 * joysticks accumulate in the same entries. An exception while reading one device's file ends that
 * device's load but keeps the records already applied.
 */
using System.IO;
using System.Windows.Controls;
using AMS;
using F4EKeys;
using SharpDX.DirectInput;

namespace F4E
{
  /// <summary>
  /// Interaction logic for Module_F4E.xaml
  /// </summary>
  public partial class Module_F4E : UserControl
  {
    // ---------------------------------------------------------------
    // Loads the joystick mappings from disk -------------------------
    // ---------------------------------------------------------------

    public void LoadJY()
    {
      // The relative path resolves against the process's current working directory, not the
      // executable's folder. Creating the folder when it is absent means File.Open below can only
      // fail because the file is missing, and that case ends in the catch like any other failure.
      string dir = "Configurations\\F4E";
      if (!Directory.Exists(dir))
        Directory.CreateDirectory(dir);

      // A single K_EV instance is reused as scratch space for every joystick and every record.
      // Each record overwrites its fields before they are used, so no value carries from one
      // record to the next.
      K_EV kk = new K_EV();
      // One pass per joystick currently known to InputMappingSystem2. With no joysticks the method
      // only makes sure the folder exists. The index n also picks the device whose Buttons, POVs
      // and Axes supply display names for that file's records.
      for (int n = 0; n < InputMappingSystem2.Joysticks.Count; n++)
      {
        // Declared outside the try so the catch can still reach and dispose the reader when a read
        // in the middle of the file throws.
        BinaryReader br = null;
        try
        {
          // Resets the scratch record before each device's file. Every field used in the branches
          // is overwritten by the record reads, so this reset matters only for fields no record
          // sets. axid and axinv are not reset here, but every record reads them too.
          kk.id = -1;
          kk.bpov = false;
          kk.hid = -1;
          kk.evb = 0;
          kk.evp = 0;
          kk.set = false;
          // A fresh three-slot array per joystick. Its slots are overwritten for every record, in
          // the order ctrl, alt, shift, and then copied to cmod, amod and smod in each button/POV
          // branch.
          kk.mods = new bool[3];
          // The file name is the GUID's default string form followed by ".mlvz", so each physical
          // device keeps its own file. FileMode.Open throws FileNotFoundException when the device
          // has no saved file; the catch swallows it and the loop moves on to the next joystick.
          br = new BinaryReader(File.Open("Configurations\\F4E\\" + InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid + ".mlvz", FileMode.Open));
          // The header is a little-endian Int32 record count. A zero or negative count skips the
          // loop. A count larger than the records actually stored makes a later read throw
          // EndOfStreamException, leaving the earlier records applied.
          int count = br.ReadInt32();
          for (int k = 0; k < count; k++)
          {
            // Each record is 20 bytes in this order: Int16 id, bool bpov, one discarded bool,
            // Int16 hid, byte evb, one discarded byte, UInt32 evp, bool set, three modifier bools,
            // Int16 axid, bool axinv, one discarded bool. Every byte must be consumed even for ids
            // no branch handles, or the next record would start at the wrong offset.
            kk.id = br.ReadInt16();
            kk.bpov = br.ReadBoolean();
            // Read only to advance the stream past this byte and keep the record layout aligned.
            br.ReadBoolean();
            // For button records hid counts from 1, which is why the branches use hid - 1 as the
            // button index. For POV records it is used as a zero-based POV index directly.
            kk.hid = br.ReadInt16();
            // Only tested for zero later, where it decides each entry's brmod flag.
            kk.evb = br.ReadByte();

            // Discarded to stay aligned with the 20-byte record layout.
            br.ReadByte();
            // Only POV records use this value: it is cast to int and passed to AddEvent. Button
            // records pass 0 instead.
            kk.evp = br.ReadUInt32();
            // Used only by the branches that copy it into bmod (ids 14 to 26 except 52 to 54, plus
            // 29 and 30). Every other branch sets bmod to a fixed value.
            kk.set = br.ReadBoolean();
            kk.mods[0] = br.ReadBoolean(); // ctrl
            kk.mods[1] = br.ReadBoolean(); // alt
            kk.mods[2] = br.ReadBoolean(); // shift
            // Read from every record, but only the axis ids 39, 42 and 45 turn it into an axis
            // name.
            kk.axid = br.ReadInt16();
            kk.axinv = br.ReadBoolean();
            // Discarded so the next record starts on its own boundary.
            br.ReadBoolean();

            // --flaps down--
            if (kk.id == 1)
            {
              // The AddEvent arguments split on bpov. A button record with hid = 5 passes button
              // index 4, POV index -1, the name Buttons[4].Name and value 0. A POV record with hid
              // = 0 and evp = 7 passes button index -1, POV index 0, POVs[0].Name and value 7. An
              // hid outside the device's collections makes the indexer throw, which ends this
              // device's load in the catch.
              amsj[0].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              // This entry always gets bmod = false whatever the record holds. Other branches use
              // true or the record's set flag, so the value is fixed per binding id, not per
              // record.
              amsj[0].bmod = false;
              // brmod is true only when the stored evb byte is 0. For example evb = 0 gives true
              // and evb = 1 gives false.
              amsj[0].brmod = (kk.evb == 0);
              amsj[0].cmod = kk.mods[0];
              amsj[0].amod = kk.mods[1];
              amsj[0].smod = kk.mods[2];
              // Runs last in the branch, so the entry already holds the new event and flags when
              // its text is produced for the control.
              j01.Content = amsj[0].GenerateHumanReadableString();
            }

            // --flaps mid--
            if (kk.id == 2)
            {
              // Same steps as id 1, against amsj[1] and control j02. The id-to-index mapping is
              // hard-coded per branch, so a saved id must match this table exactly to be restored.
              amsj[1].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[1].bmod = false;
              amsj[1].brmod = (kk.evb == 0);
              amsj[1].cmod = kk.mods[0];
              amsj[1].amod = kk.mods[1];
              amsj[1].smod = kk.mods[2];
              j02.Content = amsj[1].GenerateHumanReadableString();

            }

            // --flaps full--
            if (kk.id == 3001)
            {
              // Id 3001 fills amsj[2]. The ids 3001, 3002 and 3003 all write the fixed text
              // "MAPPED" to the single control j03 instead of generated text, so j03 shows it when
              // any one of the three is present.
              amsj[2].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[2].bmod = false;
              amsj[2].brmod = (kk.evb == 0);
              amsj[2].cmod = kk.mods[0];
              amsj[2].amod = kk.mods[1];
              amsj[2].smod = kk.mods[2];
              j03.Content = "MAPPED";
            }

            // --speed brake ON--
            if (kk.id == 3002)
            {
              // HasEvent is checked before AddEvent, so multi_b turns true only from the second
              // 3002 record onward. amsj persists across the joystick loop, so that second record
              // may come from a different device's file. The flag is only ever set here, never
              // reset.
              if (amsj[3].HasEvent()) amsj[3].multi_b = true;
              amsj[3].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[3].bmod = false;
              amsj[3].brmod = (kk.evb == 0);
              amsj[3].cmod = kk.mods[0];
              amsj[3].amod = kk.mods[1];
              amsj[3].smod = kk.mods[2];
              j03.Content = "MAPPED";
            }

            // --speed brake OFF--
            if (kk.id == 3003)
            {
              // Id 3003 fills amsj[4] and, like 3001 and 3002, only marks j03 as "MAPPED".
              amsj[4].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[4].bmod = false;
              amsj[4].brmod = (kk.evb == 0);
              amsj[4].cmod = kk.mods[0];
              amsj[4].amod = kk.mods[1];
              amsj[4].smod = kk.mods[2];
              j03.Content = "MAPPED";
            }

            // --landing gear down--
            if (kk.id == 4)
            {
              // From id 4 through id 26 the array slot is id + 1 (id 4 to amsj[5], id 26 to
              // amsj[27]), and the control is jNN with NN equal to the id. This entry and id 5
              // force bmod to true.
              amsj[5].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[5].bmod = true;
              amsj[5].brmod = (kk.evb == 0);
              amsj[5].cmod = kk.mods[0];
              amsj[5].amod = kk.mods[1];
              amsj[5].smod = kk.mods[2];
              j04.Content = amsj[5].GenerateHumanReadableString();
            }

            // --landing gear up--
            if (kk.id == 5)
            {
              // Id 5 fills amsj[6] with bmod forced true, mirroring id 4.
              amsj[6].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[6].bmod = true;
              amsj[6].brmod = (kk.evb == 0);
              amsj[6].cmod = kk.mods[0];
              amsj[6].amod = kk.mods[1];
              amsj[6].smod = kk.mods[2];
              j05.Content = amsj[6].GenerateHumanReadableString();
            }

            // --AFB civilian--
            if (kk.id == 6)
            {
              // Id 6 fills amsj[7], and unlike ids 4 and 5 its bmod is forced false.
              amsj[7].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[7].bmod = false;
              amsj[7].brmod = (kk.evb == 0);
              amsj[7].cmod = kk.mods[0];
              amsj[7].amod = kk.mods[1];
              amsj[7].smod = kk.mods[2];
              j06.Content = amsj[7].GenerateHumanReadableString();
            }

            // --RCS up bank left--
            if (kk.id == 7)
            {
              // Ids 7 to 12 (amsj[8] to amsj[13]) all force bmod to true and differ only in slot
              // and control.
              amsj[8].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[8].bmod = true;
              amsj[8].brmod = (kk.evb == 0);
              amsj[8].cmod = kk.mods[0];
              amsj[8].amod = kk.mods[1];
              amsj[8].smod = kk.mods[2];
              j07.Content = amsj[8].GenerateHumanReadableString();
            }

            // --RCS up bank right--
            if (kk.id == 8)
            {
              // Id 8 fills amsj[9], same flag pattern as id 7.
              amsj[9].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[9].bmod = true;
              amsj[9].brmod = (kk.evb == 0);
              amsj[9].cmod = kk.mods[0];
              amsj[9].amod = kk.mods[1];
              amsj[9].smod = kk.mods[2];
              j08.Content = amsj[9].GenerateHumanReadableString();
            }

            // --RCS down bank left--
            if (kk.id == 9)
            {
              // Id 9 fills amsj[10], same flag pattern as id 7.
              amsj[10].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[10].bmod = true;
              amsj[10].brmod = (kk.evb == 0);
              amsj[10].cmod = kk.mods[0];
              amsj[10].amod = kk.mods[1];
              amsj[10].smod = kk.mods[2];
              j09.Content = amsj[10].GenerateHumanReadableString();
            }

            // --RCS down bank right--
            if (kk.id == 10)
            {
              // Id 10 fills amsj[11], same flag pattern as id 7.
              amsj[11].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[11].bmod = true;
              amsj[11].brmod = (kk.evb == 0);
              amsj[11].cmod = kk.mods[0];
              amsj[11].amod = kk.mods[1];
              amsj[11].smod = kk.mods[2];
              j10.Content = amsj[11].GenerateHumanReadableString();
            }

            // --RCS forwards--
            if (kk.id == 11)
            {
              // Id 11 fills amsj[12], same flag pattern as id 7.
              amsj[12].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[12].bmod = true;
              amsj[12].brmod = (kk.evb == 0);
              amsj[12].cmod = kk.mods[0];
              amsj[12].amod = kk.mods[1];
              amsj[12].smod = kk.mods[2];
              j11.Content = amsj[12].GenerateHumanReadableString();
            }

            // --RCS backwards--
            if (kk.id == 12)
            {
              // Id 12 fills amsj[13], the last of the run that forces bmod true.
              amsj[13].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[13].bmod = true;
              amsj[13].brmod = (kk.evb == 0);
              amsj[13].cmod = kk.mods[0];
              amsj[13].amod = kk.mods[1];
              amsj[13].smod = kk.mods[2];
              j12.Content = amsj[13].GenerateHumanReadableString();
            }

            // --toggle COMMS panel--
            if (kk.id == 13)
            {
              // Id 13 fills amsj[14] with bmod forced false. It is the only id in 13 to 26 that
              // ignores the record's set flag.
              amsj[14].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[14].bmod = false;
              amsj[14].brmod = (kk.evb == 0);
              amsj[14].cmod = kk.mods[0];
              amsj[14].amod = kk.mods[1];
              amsj[14].smod = kk.mods[2];
              j13.Content = amsj[14].GenerateHumanReadableString();
            }

            // --toggle STATUS panel--
            if (kk.id == 14)
            {
              // Id 14 fills amsj[15]. From here through id 26 the branches copy bmod from the
              // record instead of fixing it.
              amsj[15].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              // bmod comes from the stored set byte, so the saved file decides this flag for ids
              // 14 to 26 and for 29 and 30.
              amsj[15].bmod = kk.set;
              amsj[15].brmod = (kk.evb == 0);
              amsj[15].cmod = kk.mods[0];
              amsj[15].amod = kk.mods[1];
              amsj[15].smod = kk.mods[2];
              j14.Content = amsj[15].GenerateHumanReadableString();
            }

            // --toggle SYS panel--
            if (kk.id == 15)
            {
              // Id 15 fills amsj[16] with bmod from the record.
              amsj[16].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[16].bmod = kk.set;
              amsj[16].brmod = (kk.evb == 0);
              amsj[16].cmod = kk.mods[0];
              amsj[16].amod = kk.mods[1];
              amsj[16].smod = kk.mods[2];
              j15.Content = amsj[16].GenerateHumanReadableString();
            }

            // --toggle ENG panel--
            if (kk.id == 16)
            {
              // Id 16 fills amsj[17] with bmod from the record.
              amsj[17].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[17].bmod = kk.set;
              amsj[17].brmod = (kk.evb == 0);
              amsj[17].cmod = kk.mods[0];
              amsj[17].amod = kk.mods[1];
              amsj[17].smod = kk.mods[2];
              j16.Content = amsj[17].GenerateHumanReadableString();
            }

            // --toggle FLT panel--
            if (kk.id == 17)
            {
              // Id 17 fills amsj[18] with bmod from the record.
              amsj[18].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[18].bmod = kk.set;
              amsj[18].brmod = (kk.evb == 0);
              amsj[18].cmod = kk.mods[0];
              amsj[18].amod = kk.mods[1];
              amsj[18].smod = kk.mods[2];
              j17.Content = amsj[18].GenerateHumanReadableString();
            }

            // --toggle NAVFLR panel--
            if (kk.id == 18)
            {
              // Id 18 fills amsj[19] with bmod from the record.
              amsj[19].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[19].bmod = kk.set;
              amsj[19].brmod = (kk.evb == 0);
              amsj[19].cmod = kk.mods[0];
              amsj[19].amod = kk.mods[1];
              amsj[19].smod = kk.mods[2];
              j18.Content = amsj[19].GenerateHumanReadableString();
            }

            // --toggle HSI panel--
            if (kk.id == 19)
            {
              // Id 19 fills amsj[20] with bmod from the record.
              amsj[20].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[20].bmod = kk.set;
              amsj[20].brmod = (kk.evb == 0);
              amsj[20].cmod = kk.mods[0];
              amsj[20].amod = kk.mods[1];
              amsj[20].smod = kk.mods[2];
              j19.Content = amsj[20].GenerateHumanReadableString();
            }

            // --toggle RDR--
            if (kk.id == 53)
            {
              // Id 53 fills amsj[49] and sits out of numeric order in this chain. Order has no
              // effect because the ids tested are all different, so each record matches at most
              // one branch. bmod is forced false here.
              amsj[49].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[49].bmod = false;
              amsj[49].brmod = (kk.evb == 0);
              amsj[49].cmod = kk.mods[0];
              amsj[49].amod = kk.mods[1];
              amsj[49].smod = kk.mods[2];
              j53.Content = amsj[49].GenerateHumanReadableString();
            }

            // --toggle LDGCRM--
            if (kk.id == 54)
            {
              // Id 54 fills amsj[50] with bmod forced false, like id 53.
              amsj[50].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[50].bmod = false;
              amsj[50].brmod = (kk.evb == 0);
              amsj[50].cmod = kk.mods[0];
              amsj[50].amod = kk.mods[1];
              amsj[50].smod = kk.mods[2];
              j54.Content = amsj[50].GenerateHumanReadableString();
            }

            // --toggle TURBOSYNC panel--
            if (kk.id == 20)
            {
              // Id 20 fills amsj[21], resuming the id + 1 slot rule and bmod from the record.
              amsj[21].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[21].bmod = kk.set;
              amsj[21].brmod = (kk.evb == 0);
              amsj[21].cmod = kk.mods[0];
              amsj[21].amod = kk.mods[1];
              amsj[21].smod = kk.mods[2];
              j20.Content = amsj[21].GenerateHumanReadableString();
            }

            // --toggle DEFOG panel--
            if (kk.id == 21)
            {
              // Id 21 fills amsj[22] with bmod from the record.
              amsj[22].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[22].bmod = kk.set;
              amsj[22].brmod = (kk.evb == 0);
              amsj[22].cmod = kk.mods[0];
              amsj[22].amod = kk.mods[1];
              amsj[22].smod = kk.mods[2];
              j21.Content = amsj[22].GenerateHumanReadableString();
            }

            // --toggle DATA panel--
            if (kk.id == 22)
            {
              // Id 22 fills amsj[23] with bmod from the record.
              amsj[23].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[23].bmod = kk.set;
              amsj[23].brmod = (kk.evb == 0);
              amsj[23].cmod = kk.mods[0];
              amsj[23].amod = kk.mods[1];
              amsj[23].smod = kk.mods[2];
              j22.Content = amsj[23].GenerateHumanReadableString();
            }

            // --toggle BDU panel--
            if (kk.id == 23)
            {
              // Id 23 fills amsj[24] with bmod from the record.
              amsj[24].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[24].bmod = kk.set;
              amsj[24].brmod = (kk.evb == 0);
              amsj[24].cmod = kk.mods[0];
              amsj[24].amod = kk.mods[1];
              amsj[24].smod = kk.mods[2];
              j23.Content = amsj[24].GenerateHumanReadableString();
            }

            // --toggle RALT panel--
            if (kk.id == 24)
            {
              // Id 24 fills amsj[25] with bmod from the record.
              amsj[25].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[25].bmod = kk.set;
              amsj[25].brmod = (kk.evb == 0);
              amsj[25].cmod = kk.mods[0];
              amsj[25].amod = kk.mods[1];
              amsj[25].smod = kk.mods[2];
              j24.Content = amsj[25].GenerateHumanReadableString();
            }

            // --toggle FLCS panel--
            if (kk.id == 25)
            {
              // Id 25 fills amsj[26] with bmod from the record.
              amsj[26].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[26].bmod = kk.set;
              amsj[26].brmod = (kk.evb == 0);
              amsj[26].cmod = kk.mods[0];
              amsj[26].amod = kk.mods[1];
              amsj[26].smod = kk.mods[2];
              j25.Content = amsj[26].GenerateHumanReadableString();
            }

            // --toggle HUD panel--
            if (kk.id == 26)
            {
              // Id 26 fills amsj[27], the last slot of the id + 1 run.
              amsj[27].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[27].bmod = kk.set;
              amsj[27].brmod = (kk.evb == 0);
              amsj[27].cmod = kk.mods[0];
              amsj[27].amod = kk.mods[1];
              amsj[27].smod = kk.mods[2];
              j26.Content = amsj[27].GenerateHumanReadableString();
            }

            // --toggle RWR panel--
            if (kk.id == 52)
            {
              // Id 52 fills amsj[48] with bmod forced false, the same fixed value as ids 53 and
              // 54.
              amsj[48].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[48].bmod = false;
              amsj[48].brmod = (kk.evb == 0);
              amsj[48].cmod = kk.mods[0];
              amsj[48].amod = kk.mods[1];
              amsj[48].smod = kk.mods[2];
              j52.Content = amsj[48].GenerateHumanReadableString();
            }

            // --toggle MAIN panel--
            if (kk.id == 29)
            {
              // From id 29 through id 37 the slot is id - 1 (id 29 to amsj[28], id 37 to
              // amsj[36]). Ids 29 and 30 still take bmod from the record.
              amsj[28].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[28].bmod = kk.set;
              amsj[28].brmod = (kk.evb == 0);
              amsj[28].cmod = kk.mods[0];
              amsj[28].amod = kk.mods[1];
              amsj[28].smod = kk.mods[2];
              j29.Content = amsj[28].GenerateHumanReadableString();
            }

            // --toggle MFDLEFT panel--
            if (kk.id == 30)
            {
              // Id 30 fills amsj[29] with bmod from the record.
              amsj[29].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[29].bmod = kk.set;
              amsj[29].brmod = (kk.evb == 0);
              amsj[29].cmod = kk.mods[0];
              amsj[29].amod = kk.mods[1];
              amsj[29].smod = kk.mods[2];
              j30.Content = amsj[29].GenerateHumanReadableString();
            }

            // --harness up--
            if (kk.id == 31)
            {
              // Ids 31 to 34 (amsj[30] to amsj[33]) force bmod to false and keep one event each.
              // Only id 35 in this group tracks repeated records.
              amsj[30].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[30].bmod = false;
              amsj[30].brmod = (kk.evb == 0);
              amsj[30].cmod = kk.mods[0];
              amsj[30].amod = kk.mods[1];
              amsj[30].smod = kk.mods[2];
              j31.Content = amsj[30].GenerateHumanReadableString();
            }

            // --harness down--
            if (kk.id == 32)
            {
              // Id 32 fills amsj[31], same flags as id 31.
              amsj[31].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[31].bmod = false;
              amsj[31].brmod = (kk.evb == 0);
              amsj[31].cmod = kk.mods[0];
              amsj[31].amod = kk.mods[1];
              amsj[31].smod = kk.mods[2];
              j32.Content = amsj[31].GenerateHumanReadableString();
            }

            // --harness right--
            if (kk.id == 33)
            {
              // Id 33 fills amsj[32], same flags as id 31.
              amsj[32].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[32].bmod = false;
              amsj[32].brmod = (kk.evb == 0);
              amsj[32].cmod = kk.mods[0];
              amsj[32].amod = kk.mods[1];
              amsj[32].smod = kk.mods[2];
              j33.Content = amsj[32].GenerateHumanReadableString();
            }

            // --harness left--
            if (kk.id == 34)
            {
              // Id 34 fills amsj[33], same flags as id 31.
              amsj[33].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[33].bmod = false;
              amsj[33].brmod = (kk.evb == 0);
              amsj[33].cmod = kk.mods[0];
              amsj[33].amod = kk.mods[1];
              amsj[33].smod = kk.mods[2];
              j34.Content = amsj[33].GenerateHumanReadableString();
            }

            // --harness next--
            if (kk.id == 35)
            {
              // Same pattern as id 3002: a second record with id 35, from this device or an
              // earlier one, finds an event already present and marks amsj[34] as multi_b before
              // adding its own.
              if (amsj[34].HasEvent()) amsj[34].multi_b = true;
              amsj[34].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[34].bmod = false;
              amsj[34].brmod = (kk.evb == 0);
              amsj[34].cmod = kk.mods[0];
              amsj[34].amod = kk.mods[1];
              amsj[34].smod = kk.mods[2];
              j35.Content = amsj[34].GenerateHumanReadableString();
            }

            // --toggle HC HORIZONTAL panel--
            if (kk.id == 36)
            {
              // Ids 36 and 37 fill amsj[35] and amsj[36] with bmod forced false.
              amsj[35].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[35].bmod = false;
              amsj[35].brmod = (kk.evb == 0);
              amsj[35].cmod = kk.mods[0];
              amsj[35].amod = kk.mods[1];
              amsj[35].smod = kk.mods[2];
              j36.Content = amsj[35].GenerateHumanReadableString();
            }

            // --toggle HC VERTICAL panel--
            if (kk.id == 37)
            {
              // Id 37 fills amsj[36], the last slot of the id - 1 run.
              amsj[36].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[36].bmod = false;
              amsj[36].brmod = (kk.evb == 0);
              amsj[36].cmod = kk.mods[0];
              amsj[36].amod = kk.mods[1];
              amsj[36].smod = kk.mods[2];
              j37.Content = amsj[36].GenerateHumanReadableString();
            }

            // ------ AXIS

            // --elevator axis--
            if (kk.id == 39)
            {
              // Turns the stored axis code into the string key used to index the device's Axes
              // collection. For example axid = 4 gives "XAxis" and axid = 7 gives "slider". Codes
              // outside 1 to 7 leave the initial value in place.
              string axisName = "";
              switch (kk.axid)
              {
                case 1:
                  axisName = "RxAxis";
                  break;
                case 2:
                  axisName = "RyAxis";
                  break;
                case 3:
                  axisName = "RzAxis";
                  break;
                case 4:
                  axisName = "XAxis";
                  break;
                case 5:
                  axisName = "YAxis";
                  break;
                case 6:
                  axisName = "ZAxis";
                  break;
                case 7:
                  axisName = "slider";
                  break;
              }
              // Axis records skip the button fields and call AddAxis with the device GUID, the
              // axis key, the device name and that axis's display name. Axes[axisName] must
              // succeed for this joystick; if the lookup throws, the catch drops the rest of this
              // device's file.
              amsja[0].AddAxis(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, axisName, InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, InputMappingSystem2.Joysticks[n].Axes[axisName].Name);
              // Axis entries get only the stored inversion flag. None of the modifier or bmod
              // flags apply to them.
              amsja[0].Reverse = kk.axinv;
              // Refreshes j39 from the axis entry after Reverse is set.
              j39.Content = amsja[0].GenerateHumanReadableString();
            }

            // --alt wheel--
            if (kk.id == 40)
            {
              // Id 40 fills amsj[38] with bmod forced true. Axis ids 39, 42 and 45 fill amsja
              // instead, which is why button slots skip ahead around them.
              amsj[38].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[38].bmod = true;
              amsj[38].brmod = (kk.evb == 0);
              amsj[38].cmod = kk.mods[0];
              amsj[38].amod = kk.mods[1];
              amsj[38].smod = kk.mods[2];
              j40.Content = amsj[38].GenerateHumanReadableString();
            }

            // --everso altitude--
            if (kk.id == 41)
            {
              // Id 41 fills amsj[39] with bmod forced true.
              amsj[39].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[39].bmod = true;
              amsj[39].brmod = (kk.evb == 0);
              amsj[39].cmod = kk.mods[0];
              amsj[39].amod = kk.mods[1];
              amsj[39].smod = kk.mods[2];
              j41.Content = amsj[39].GenerateHumanReadableString();
            }

            // --aileron axis--
            if (kk.id == 42)
            {
              // Same code-to-key mapping as the elevator branch, feeding amsja[1] and control j42.
              string axisName = "";
              switch (kk.axid)
              {
                case 1:
                  axisName = "RxAxis";
                  break;
                case 2:
                  axisName = "RyAxis";
                  break;
                case 3:
                  axisName = "RzAxis";
                  break;
                case 4:
                  axisName = "XAxis";
                  break;
                case 5:
                  axisName = "YAxis";
                  break;
                case 6:
                  axisName = "ZAxis";
                  break;
                case 7:
                  axisName = "slider";
                  break;
              }
              // Aileron axis goes into amsja[1], with the same lookup requirement on the device's
              // Axes as the elevator.
              amsja[1].AddAxis(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, axisName, InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, InputMappingSystem2.Joysticks[n].Axes[axisName].Name);
              amsja[1].Reverse = kk.axinv;
              j42.Content = amsja[1].GenerateHumanReadableString();
            }

            // --fwd scroll--
            if (kk.id == 43)
            {
              // Ids 43 and 44 fill amsj[40] and amsj[41] with bmod forced true.
              amsj[40].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[40].bmod = true;
              amsj[40].brmod = (kk.evb == 0);
              amsj[40].cmod = kk.mods[0];
              amsj[40].amod = kk.mods[1];
              amsj[40].smod = kk.mods[2];
              j43.Content = amsj[40].GenerateHumanReadableString();
            }

            // --aft scroll--
            if (kk.id == 44)
            {
              // Id 44 fills amsj[41], same flags as id 43.
              amsj[41].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[41].bmod = true;
              amsj[41].brmod = (kk.evb == 0);
              amsj[41].cmod = kk.mods[0];
              amsj[41].amod = kk.mods[1];
              amsj[41].smod = kk.mods[2];
              j44.Content = amsj[41].GenerateHumanReadableString();
            }

            // --rudder axis--
            if (kk.id == 45)
            {
              // Third copy of the axis-code mapping, for the rudder in amsja[2] and control j45.
              string axisName = "";
              switch (kk.axid)
              {
                case 1:
                  axisName = "RxAxis";
                  break;
                case 2:
                  axisName = "RyAxis";
                  break;
                case 3:
                  axisName = "RzAxis";
                  break;
                case 4:
                  axisName = "XAxis";
                  break;
                case 5:
                  axisName = "YAxis";
                  break;
                case 6:
                  axisName = "ZAxis";
                  break;
                case 7:
                  axisName = "slider";
                  break;
              }
              // Rudder axis goes into amsja[2], with Reverse taken from axinv on the next line.
              amsja[2].AddAxis(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, axisName, InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, InputMappingSystem2.Joysticks[n].Axes[axisName].Name);
              amsja[2].Reverse = kk.axinv;
              j45.Content = amsja[2].GenerateHumanReadableString();
            }

            // --cursor enable--
            if (kk.id == 46)
            {
              // From id 46 through id 57 the slot is id - 4 (id 46 to amsj[42], id 57 to
              // amsj[53]). Id 46 forces bmod true.
              amsj[42].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[42].bmod = true;
              amsj[42].brmod = (kk.evb == 0);
              amsj[42].cmod = kk.mods[0];
              amsj[42].amod = kk.mods[1];
              amsj[42].smod = kk.mods[2];
              j46.Content = amsj[42].GenerateHumanReadableString();
            }

            // --TMS up--
            if (kk.id == 47)
            {
              // Id 47 fills amsj[43] with bmod forced true.
              amsj[43].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[43].bmod = true;
              amsj[43].brmod = (kk.evb == 0);
              amsj[43].cmod = kk.mods[0];
              amsj[43].amod = kk.mods[1];
              amsj[43].smod = kk.mods[2];
              j47.Content = amsj[43].GenerateHumanReadableString();
            }

            // --TMS down--
            if (kk.id == 48)
            {
              amsj[44].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              // Id 48 fills amsj[44] with bmod forced false, unlike ids 47, 49 and 50 beside it.
              amsj[44].bmod = false;
              amsj[44].brmod = (kk.evb == 0);
              amsj[44].cmod = kk.mods[0];
              amsj[44].amod = kk.mods[1];
              amsj[44].smod = kk.mods[2];
              j48.Content = amsj[44].GenerateHumanReadableString();
            }

            // --TMS right--
            if (kk.id == 49)
            {
              // Id 49 fills amsj[45] with bmod forced true.
              amsj[45].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[45].bmod = true;
              amsj[45].brmod = (kk.evb == 0);
              amsj[45].cmod = kk.mods[0];
              amsj[45].amod = kk.mods[1];
              amsj[45].smod = kk.mods[2];
              j49.Content = amsj[45].GenerateHumanReadableString();
            }

            // --TMS left--
            if (kk.id == 50)
            {
              // Id 50 fills amsj[46] with bmod forced true.
              amsj[46].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[46].bmod = true;
              amsj[46].brmod = (kk.evb == 0);
              amsj[46].cmod = kk.mods[0];
              amsj[46].amod = kk.mods[1];
              amsj[46].smod = kk.mods[2];
              j50.Content = amsj[46].GenerateHumanReadableString();
            }

            // --TMS next--
            if (kk.id == 51)
            {
              // Id 51 fills amsj[47] with bmod forced false, and unlike id 35 it does not track
              // repeated records.
              amsj[47].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[47].bmod = false;
              amsj[47].brmod = (kk.evb == 0);
              amsj[47].cmod = kk.mods[0];
              amsj[47].amod = kk.mods[1];
              amsj[47].smod = kk.mods[2];
              j51.Content = amsj[47].GenerateHumanReadableString();
            }

            // --DMS up--
            if (kk.id == 55)
            {
              // Ids 55 to 57 fill amsj[51] to amsj[53], all with bmod forced false.
              amsj[51].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[51].bmod = false;
              amsj[51].brmod = (kk.evb == 0);
              amsj[51].cmod = kk.mods[0];
              amsj[51].amod = kk.mods[1];
              amsj[51].smod = kk.mods[2];
              j55.Content = amsj[51].GenerateHumanReadableString();
            }

            // --DMS down--
            if (kk.id == 56)
            {
              // Id 56 fills amsj[52], same flags as id 55.
              amsj[52].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[52].bmod = false;
              amsj[52].brmod = (kk.evb == 0);
              amsj[52].cmod = kk.mods[0];
              amsj[52].amod = kk.mods[1];
              amsj[52].smod = kk.mods[2];
              j56.Content = amsj[52].GenerateHumanReadableString();
            }

            // --DMS right--
            if (kk.id == 57)
            {
              // Id 57 fills amsj[53], the last slot this method writes.
              amsj[53].AddEvent(InputMappingSystem2.Joysticks[n].Js.Information.InstanceGuid, (kk.bpov ? -1 : kk.hid - 1), (kk.bpov ? kk.hid : -1), InputMappingSystem2.Joysticks[n].Js.Information.InstanceName, kk.bpov ? InputMappingSystem2.Joysticks[n].POVs[kk.hid].Name : InputMappingSystem2.Joysticks[n].Buttons[kk.hid - 1].Name, kk.bpov ? (int)kk.evp : 0);
              amsj[53].bmod = false;
              amsj[53].brmod = (kk.evb == 0);
              amsj[53].cmod = kk.mods[0];
              amsj[53].amod = kk.mods[1];
              amsj[53].smod = kk.mods[2];
              j57.Content = amsj[53].GenerateHumanReadableString();
            }
          }
          // The reader is closed here when the whole file was read, and in the catch otherwise.
          br.Close(); br.Dispose();
        }
        catch
        {
          // Catches every exception from this device's load: a missing file, a short read, or a
          // bad button, POV or axis lookup. It disposes the reader if it was opened and goes on to
          // the next joystick. Entries and controls updated before the failure keep their new
          // values.
          if (br != null) br.Dispose();
        }
      }
    }
  }
}
