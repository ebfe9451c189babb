/*
 * Loads and saves keyboard bindings between the amsk array and the "Controls" section of
 * Configurations\F4E\keyboard.cfg. LoadKB reads each entry's stored text, passes it to
 * amsk[n].LoadFromINIString and shows amsk[n].GenerateHumanReadableString on the matching
 * k-numbered control. SaveKB does the reverse: it rebuilds the file from scratch and writes
 * GenerateINIString for every slot whose HasKeys is true. Both methods share one fixed mapping
 * from INI key to amsk index, so a change to one must be mirrored in the other. Entry 3 is
 * special: it owns three slots, amsk[2] to amsk[4], stored under keys 4001 to 4003 and shown
 * together on k03.
 */
using System.Windows;
using System.Windows.Controls;
using System.Text;
using System.IO;
using System.Windows.Threading;
using SharpDX.DirectInput;

namespace F4E
{
    public partial class Module_F4E : UserControl
    {
        /// <summary>
        /// Reads entries 3001 to 3057 and updates only the slots and controls whose key is present.
        /// A missing key leaves that amsk slot and its control as they were, except k03, which is
        /// always rewritten. amsk must already hold constructed objects up to index 53 when the
        /// highest keys are present.
        /// </summary>
        public void LoadKB()
        {
            // Runs i from 1 to 57, giving keys 3001 to 3057. The values 27, 28, 38, 39, 42 and 45
            // match no branch below, so text under those keys is read and then dropped.
            for (int i = 1; i <= 57; i++)
            {
                // A new buffer each pass; its capacity of 255 is also the size given to the call,
                // so longer stored values come back truncated.
                StringBuilder sb = new StringBuilder(255);
                // Format "D" gives plain decimal, so i = 7 reads key "3007". The default "NULL" is
                // returned when the key is absent and acts as the "missing" marker.
                GetPrivateProfileString("Controls", (i + 3000).ToString("D"), "NULL", sb, 255, @"Configurations\F4E\keyboard.cfg");
                string value = sb.ToString();
                // Entry 3 passes regardless of key 3003, because its branch ignores that value and
                // reads keys 4001 to 4003 itself. A stored value that is literally "NULL" is
                // treated the same as a missing key.
                if (value != "NULL" || i == 3) {
                    // Slot index is not i: i = 1 and 2 use amsk[0] and amsk[1], and after entry 3
                    // takes three slots the offset changes (see the later branches).
                    if        (i == 1) {
                        amsk[0].LoadFromINIString(value); k01.Content = amsk[0].GenerateHumanReadableString();
                    } else if (i == 2) {
                        amsk[1].LoadFromINIString(value); k02.Content = amsk[1].GenerateHumanReadableString();
                    } else if (i == 3) {
                        // The same StringBuilder is reused; each call overwrites its contents, so
                        // value is re-read right after every call.
                        GetPrivateProfileString("Controls", "4001", "NULL", sb, 255, @"Configurations\F4E\keyboard.cfg");
                        value = sb.ToString();
                        if (value != "NULL") {
                            amsk[2].LoadFromINIString(value); k03.Content = amsk[2].GenerateHumanReadableString();
                        } else {
                            // "UNMAPPED" doubles as a marker that the next two steps check to
                            // decide whether k03 already holds binding text.
                            k03.Content = "UNMAPPED";
                        }
                        // Second slot of entry 3, stored under 4002 into amsk[3].
                        GetPrivateProfileString("Controls", "4002", "NULL", sb, 255, @"Configurations\F4E\keyboard.cfg");
                        value = sb.ToString();
                        if (value != "NULL") {
                            amsk[3].LoadFromINIString(value);
                            // If k03 already shows text from an earlier slot, a "|" separator is
                            // appended. If it still shows "UNMAPPED", it is cleared so the
                            // placeholder is not kept in front of the binding text. Example: 4001
                            // missing, 4002 = A, 4003 = B gives "UNMAPPED", then "A", then "A|B".
                            if (k03.Content.ToString() != "UNMAPPED") {
                                k03.Content = k03.Content + "|";
                            }
                            else {
                                k03.Content = "";
                            }
                            k03.Content = k03.Content + amsk[3].GenerateHumanReadableString();
                        }
                        // Third slot, stored under 4003 into amsk[4], joined by the same rule. If
                        // only 4003 is present, k03 shows just its text. If none of the three keys
                        // is present, k03 stays "UNMAPPED".
                        GetPrivateProfileString("Controls", "4003", "NULL", sb, 255, @"Configurations\F4E\keyboard.cfg");
                        value = sb.ToString();
                        if (value != "NULL") {
                            amsk[4].LoadFromINIString(value);
                            if (k03.Content.ToString() != "UNMAPPED") {
                                k03.Content = k03.Content + "|";
                            }
                            else {
                                k03.Content = "";
                            }
                            k03.Content = k03.Content + amsk[4].GenerateHumanReadableString();
                        }
                    } else if (i == 4) {
                        // From here the slot index is i + 1, because entry 3 used three slots.
                        // Example: i = 4 loads amsk[5] and shows it on k04; i = 19 loads amsk[20].
                        amsk[5].LoadFromINIString(value); k04.Content = amsk[5].GenerateHumanReadableString();
                    } else if (i == 5) {
                        amsk[6].LoadFromINIString(value); k05.Content = amsk[6].GenerateHumanReadableString();
                    } else if (i == 6) {
                        amsk[7].LoadFromINIString(value); k06.Content = amsk[7].GenerateHumanReadableString();
                    } else if (i == 7) {
                        amsk[8].LoadFromINIString(value); k07.Content = amsk[8].GenerateHumanReadableString();
                    } else if (i == 8) {
                        amsk[9].LoadFromINIString(value); k08.Content = amsk[9].GenerateHumanReadableString();
                    } else if (i == 9) {
                        amsk[10].LoadFromINIString(value); k09.Content = amsk[10].GenerateHumanReadableString();
                    } else if (i == 10) {
                        amsk[11].LoadFromINIString(value); k10.Content = amsk[11].GenerateHumanReadableString();
                    } else if (i == 11) {
                        amsk[12].LoadFromINIString(value); k11.Content = amsk[12].GenerateHumanReadableString();
                    } else if (i == 12) {
                        amsk[13].LoadFromINIString(value); k12.Content = amsk[13].GenerateHumanReadableString();
                    } else if (i == 13) {
                        amsk[14].LoadFromINIString(value); k13.Content = amsk[14].GenerateHumanReadableString();
                    } else if (i == 14) {
                        amsk[15].LoadFromINIString(value); k14.Content = amsk[15].GenerateHumanReadableString();
                    } else if (i == 15) {
                        amsk[16].LoadFromINIString(value); k15.Content = amsk[16].GenerateHumanReadableString();
                    } else if (i == 16) {
                        amsk[17].LoadFromINIString(value); k16.Content = amsk[17].GenerateHumanReadableString();
                    } else if (i == 17) {
                        amsk[18].LoadFromINIString(value); k17.Content = amsk[18].GenerateHumanReadableString();
                    } else if (i == 18) {
                        amsk[19].LoadFromINIString(value); k18.Content = amsk[19].GenerateHumanReadableString();
                    } else if (i == 19) {
                        amsk[20].LoadFromINIString(value); k19.Content = amsk[20].GenerateHumanReadableString();
                    } else if (i == 53) {
                        amsk[49].LoadFromINIString(value); k53.Content = amsk[49].GenerateHumanReadableString();
                    } else if (i == 54) {
                        amsk[50].LoadFromINIString(value); k54.Content = amsk[50].GenerateHumanReadableString();
                    } else if (i == 20) {
                        amsk[21].LoadFromINIString(value); k20.Content = amsk[21].GenerateHumanReadableString();
                    } else if (i == 21) {
                        amsk[22].LoadFromINIString(value); k21.Content = amsk[22].GenerateHumanReadableString();
                    } else if (i == 22) {
                        amsk[23].LoadFromINIString(value); k22.Content = amsk[23].GenerateHumanReadableString();
                    } else if (i == 23) {
                        amsk[24].LoadFromINIString(value); k23.Content = amsk[24].GenerateHumanReadableString();
                    } else if (i == 24) {
                        amsk[25].LoadFromINIString(value); k24.Content = amsk[25].GenerateHumanReadableString();
                    } else if (i == 25) {
                        amsk[26].LoadFromINIString(value); k25.Content = amsk[26].GenerateHumanReadableString();
                    } else if (i == 26) {
                        amsk[27].LoadFromINIString(value); k26.Content = amsk[27].GenerateHumanReadableString();
                    } else if (i == 52) {
                        amsk[48].LoadFromINIString(value); k52.Content = amsk[48].GenerateHumanReadableString();
                    } else if (i == 29) {
                        amsk[28].LoadFromINIString(value); k29.Content = amsk[28].GenerateHumanReadableString();
                    } else if (i == 30) {
                        amsk[29].LoadFromINIString(value); k30.Content = amsk[29].GenerateHumanReadableString();
                    } else if (i == 31) {
                        amsk[30].LoadFromINIString(value); k31.Content = amsk[30].GenerateHumanReadableString();
                    } else if (i == 32) {
                        amsk[31].LoadFromINIString(value); k32.Content = amsk[31].GenerateHumanReadableString();
                    } else if (i == 33) {
                        amsk[32].LoadFromINIString(value); k33.Content = amsk[32].GenerateHumanReadableString();
                    } else if (i == 34) {
                        amsk[33].LoadFromINIString(value); k34.Content = amsk[33].GenerateHumanReadableString();
                    } else if (i == 35) {
                        amsk[34].LoadFromINIString(value); k35.Content = amsk[34].GenerateHumanReadableString();
                    } else if (i == 36) {
                        amsk[35].LoadFromINIString(value); k36.Content = amsk[35].GenerateHumanReadableString();
                    } else if (i == 37) {
                        amsk[36].LoadFromINIString(value); k37.Content = amsk[36].GenerateHumanReadableString();
                    } else if (i == 40) {
                        amsk[38].LoadFromINIString(value); k40.Content = amsk[38].GenerateHumanReadableString();
                    } else if (i == 41) {
                        amsk[39].LoadFromINIString(value); k41.Content = amsk[39].GenerateHumanReadableString();
                    } else if (i == 43) {
                        amsk[40].LoadFromINIString(value); k43.Content = amsk[40].GenerateHumanReadableString();
                    } else if (i == 44) {
                        amsk[41].LoadFromINIString(value); k44.Content = amsk[41].GenerateHumanReadableString();
                    } else if (i == 46) {
                        amsk[42].LoadFromINIString(value); k46.Content = amsk[42].GenerateHumanReadableString();
                    } else if (i == 47) {
                        amsk[43].LoadFromINIString(value); k47.Content = amsk[43].GenerateHumanReadableString();
                    } else if (i == 48) {
                        amsk[44].LoadFromINIString(value); k48.Content = amsk[44].GenerateHumanReadableString();
                    } else if (i == 49) {
                        amsk[45].LoadFromINIString(value); k49.Content = amsk[45].GenerateHumanReadableString();
                    } else if (i == 50) {
                        amsk[46].LoadFromINIString(value); k50.Content = amsk[46].GenerateHumanReadableString();
                    } else if (i == 51) {
                        amsk[47].LoadFromINIString(value); k51.Content = amsk[47].GenerateHumanReadableString();
                    } else if (i == 55) {
                        amsk[51].LoadFromINIString(value); k55.Content = amsk[51].GenerateHumanReadableString();
                    } else if (i == 56) {
                        amsk[52].LoadFromINIString(value); k56.Content = amsk[52].GenerateHumanReadableString();
                    } else if (i == 57) {
                        amsk[53].LoadFromINIString(value); k57.Content = amsk[53].GenerateHumanReadableString();
                    }
                }
            }
        }

        /// <summary>
        /// Writes every slot that has keys back under the same INI keys LoadKB reads. The method
        /// first removes the old file, so the result holds only the current bindings.
        /// </summary>
        public void SaveKB()
        {
            // Relative paths resolve against the process's current directory. CreateDirectory also
            // creates the parent Configurations folder if it is missing.
            string savePath = "Configurations\\F4E";
            if (!Directory.Exists(savePath))
            {
                DirectoryInfo di = Directory.CreateDirectory(@"Configurations\F4E");
            }
            // Deleting first matters because WritePrivateProfileString only adds or replaces the
            // keys it is given. Without the delete, a binding cleared since the last save would
            // survive in the file and come back on the next load. If no slot has keys, no file is
            // left, and LoadKB then finds every entry missing.
            if (File.Exists(@"Configurations\F4E\keyboard.cfg"))
            {
                File.Delete(@"Configurations\F4E\keyboard.cfg");
            }
            // A slot without keys is skipped, so its key is absent and LoadKB treats it as
            // unmapped. amsk[0] and amsk[1] map to 3001 and 3002.
            if (amsk[0].HasKeys()) WritePrivateProfileString("Controls", "3001", amsk[0].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[1].HasKeys()) WritePrivateProfileString("Controls", "3002", amsk[1].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            // Entry 3's three slots go to 4001, 4002 and 4003, the keys LoadKB reads for k03. No
            // key 3003 is ever written.
            if (amsk[2].HasKeys()) WritePrivateProfileString("Controls", "4001", amsk[2].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[3].HasKeys()) WritePrivateProfileString("Controls", "4002", amsk[3].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[4].HasKeys()) WritePrivateProfileString("Controls", "4003", amsk[4].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            // From amsk[5] to amsk[20] the key is 3000 + index - 1. Example: amsk[5] goes to 3004
            // and amsk[20] to 3019.
            if (amsk[5].HasKeys()) WritePrivateProfileString("Controls", "3004", amsk[5].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[6].HasKeys()) WritePrivateProfileString("Controls", "3005", amsk[6].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[7].HasKeys()) WritePrivateProfileString("Controls", "3006", amsk[7].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[8].HasKeys()) WritePrivateProfileString("Controls", "3007", amsk[8].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[9].HasKeys()) WritePrivateProfileString("Controls", "3008", amsk[9].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[10].HasKeys()) WritePrivateProfileString("Controls", "3009", amsk[10].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[11].HasKeys()) WritePrivateProfileString("Controls", "3010", amsk[11].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[12].HasKeys()) WritePrivateProfileString("Controls", "3011", amsk[12].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[13].HasKeys()) WritePrivateProfileString("Controls", "3012", amsk[13].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[14].HasKeys()) WritePrivateProfileString("Controls", "3013", amsk[14].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[15].HasKeys()) WritePrivateProfileString("Controls", "3014", amsk[15].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[16].HasKeys()) WritePrivateProfileString("Controls", "3015", amsk[16].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[17].HasKeys()) WritePrivateProfileString("Controls", "3016", amsk[17].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[18].HasKeys()) WritePrivateProfileString("Controls", "3017", amsk[18].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[19].HasKeys()) WritePrivateProfileString("Controls", "3018", amsk[19].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[20].HasKeys()) WritePrivateProfileString("Controls", "3019", amsk[20].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            // amsk[49] and amsk[50] go to 3053 and 3054 (3000 + index + 4), written in the same
            // position as LoadKB's branches for them.
            if (amsk[49].HasKeys()) WritePrivateProfileString("Controls", "3053", amsk[49].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[50].HasKeys()) WritePrivateProfileString("Controls", "3054", amsk[50].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            // amsk[21] to amsk[27] go to 3020 to 3026, continuing the index - 1 rule.
            if (amsk[21].HasKeys()) WritePrivateProfileString("Controls", "3020", amsk[21].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[22].HasKeys()) WritePrivateProfileString("Controls", "3021", amsk[22].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[23].HasKeys()) WritePrivateProfileString("Controls", "3022", amsk[23].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[24].HasKeys()) WritePrivateProfileString("Controls", "3023", amsk[24].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[25].HasKeys()) WritePrivateProfileString("Controls", "3024", amsk[25].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[26].HasKeys()) WritePrivateProfileString("Controls", "3025", amsk[26].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[27].HasKeys()) WritePrivateProfileString("Controls", "3026", amsk[27].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            // amsk[48] goes to 3052. Then amsk[28] onward use 3000 + index + 1: amsk[28] goes to
            // 3029.
            if (amsk[48].HasKeys()) WritePrivateProfileString("Controls", "3052", amsk[48].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[28].HasKeys()) WritePrivateProfileString("Controls", "3029", amsk[28].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[29].HasKeys()) WritePrivateProfileString("Controls", "3030", amsk[29].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[30].HasKeys()) WritePrivateProfileString("Controls", "3031", amsk[30].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[31].HasKeys()) WritePrivateProfileString("Controls", "3032", amsk[31].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[32].HasKeys()) WritePrivateProfileString("Controls", "3033", amsk[32].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[33].HasKeys()) WritePrivateProfileString("Controls", "3034", amsk[33].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[34].HasKeys()) WritePrivateProfileString("Controls", "3035", amsk[34].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[35].HasKeys()) WritePrivateProfileString("Controls", "3036", amsk[35].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[36].HasKeys()) WritePrivateProfileString("Controls", "3037", amsk[36].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[37].HasKeys()) WritePrivateProfileString("Controls", "3038", amsk[37].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            // amsk[38] and amsk[39] go to 3040 and 3041, and amsk[40] and amsk[41] to 3043 and
            // 3044. Keys 3042 and 3045 are never written.
            if (amsk[38].HasKeys()) WritePrivateProfileString("Controls", "3040", amsk[38].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[39].HasKeys()) WritePrivateProfileString("Controls", "3041", amsk[39].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[40].HasKeys()) WritePrivateProfileString("Controls", "3043", amsk[40].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[41].HasKeys()) WritePrivateProfileString("Controls", "3044", amsk[41].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            // amsk[42] to amsk[47] go to 3046 to 3051 (3000 + index + 4).
            if (amsk[42].HasKeys()) WritePrivateProfileString("Controls", "3046", amsk[42].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[43].HasKeys()) WritePrivateProfileString("Controls", "3047", amsk[43].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[44].HasKeys()) WritePrivateProfileString("Controls", "3048", amsk[44].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[45].HasKeys()) WritePrivateProfileString("Controls", "3049", amsk[45].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[46].HasKeys()) WritePrivateProfileString("Controls", "3050", amsk[46].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[47].HasKeys()) WritePrivateProfileString("Controls", "3051", amsk[47].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            // amsk[51] to amsk[53] go to 3055 to 3057, the same keys LoadKB maps back to k55 to
            // k57.
            if (amsk[51].HasKeys()) WritePrivateProfileString("Controls", "3055", amsk[51].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[52].HasKeys()) WritePrivateProfileString("Controls", "3056", amsk[52].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
            if (amsk[53].HasKeys()) WritePrivateProfileString("Controls", "3057", amsk[53].GenerateINIString(), @"Configurations\F4E\keyboard.cfg");
        }
    }
}
