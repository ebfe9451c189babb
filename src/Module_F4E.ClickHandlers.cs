/*
 * Opens the key, button and axis assignment dialogs, and copies the general option controls into
 * settings objects. Button_Click reads a numeric Tag from the clicked button and shows either the
 * main panel or the separate "_fs" panel. It sets every option checkbox for that panel, stores the
 * tag in ctrlid and the button in ctb, then maps the tag to a slot in amsk or amsj to show the
 * current binding and call LoadMods. Axis_Click does the same for the three axis slots in amsja,
 * and shares ctrlid and ctb with Button_Click, so those fields always describe the dialog opened
 * last. The remaining handlers push radio button, checkbox and slider values into enel, ins,
 * insset and css, directly or through SetENEL and INSState.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using SharpDX.DirectInput;

namespace F4E
{
    public partial class Module_F4E : UserControl
    {
        /// <summary>
        /// One handler serves every key and joystick button binding. The button's Tag picks the
        /// control, which sets the dialog's labels, the visible options and the current assignment
        /// text.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The cast throws InvalidCastException if the sender is not a Button, so this handler
            // belongs on Button controls only.
            Button b = (Button)sender;
            // The Tag must hold a decimal number within short range. A null Tag throws on
            // ToString, and non-numeric text throws in Convert.ToInt16.
            short ctag = Convert.ToInt16(b.Tag.ToString());

            // Tags 3 and 3003 use the separate "_fs" panel with its own labels, storyboard and
            // checkboxes, and their assignment text goes to txt_assignment_fs in case 3003. Every
            // other tag uses the main panel.
            if (ctag != 3003 && ctag != 3)
            {
                // The title and help text are written on every open because Axis_Click writes its
                // own axis wording into these same two labels, and that text would otherwise stay
                // after an axis dialog.
                txt_assignlabel.Text = "Assign a Key";
                txt_assigninfo.Text = "Key combinations do not require keys to be hit simultaneously. Click save when you are finished.";
                (this.grd_assignkey.Resources["AssignKeyShow"] as Storyboard).Begin();
                // Tags above 3000 are keyboard bindings. They get no modifier, toggle, on-release
                // or multi-button options, because the modifiers are keys in the combination
                // itself.
                if (ctag > 3000)
                {
                    // Each branch sets all seven checkboxes of the main panel. Their visibility
                    // persists between openings, so a keyboard dialog opened right after a
                    // joystick one would otherwise keep the modifier or toggle boxes that the
                    // joystick dialog showed.
                    cbinvert_axis.Visibility = System.Windows.Visibility.Hidden;

                    // These are hidden even when the previous dialog was joystick tag 35, the one
                    // tag that shows them.
                    cbon_release.Visibility = System.Windows.Visibility.Hidden;
                    cbmulti_button.Visibility = System.Windows.Visibility.Hidden;
                    cbalt_mod.Visibility = System.Windows.Visibility.Hidden;
                    cbctrl_mod.Visibility = System.Windows.Visibility.Hidden;
                    cbshift_mod.Visibility = System.Windows.Visibility.Hidden;
                    // Toggle must be hidden here because the joystick branch may have left it
                    // visible for tags 14 to 30, 53 or 54.
                    cbtoggle.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    
                    // Invert-axis only applies to axes, so it is hidden for every button binding.
                    // Axis_Click is the only place that shows it.
                    cbinvert_axis.Visibility = System.Windows.Visibility.Hidden;

                    // On-release and multi-button are offered only for joystick tag 35. For every
                    // other joystick tag they are hidden.
                    cbon_release.Visibility = ctag == 35 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
                    cbmulti_button.Visibility = ctag == 35 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
                    // The three modifier checkboxes are shown for every joystick button tag, with
                    // no exception. LoadMods, called in the switch below with the slot index, runs
                    // after they are made visible.
                    cbalt_mod.Visibility = System.Windows.Visibility.Visible;
                    cbctrl_mod.Visibility = System.Windows.Visibility.Visible;
                    cbshift_mod.Visibility = System.Windows.Visibility.Visible;
                    // Toggle is offered only for joystick tags 14 through 30 and for 53 and 54.
                    // For example, tag 13 and tag 31 do not show it. Keyboard tags never show it.
                    cbtoggle.Visibility = ((ctag > 13 && ctag < 31) || (ctag == 53 || ctag == 54)) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
                }
            }
            else
            {
                // The "_fs" panel has its own title and help labels, so the main panel's labels
                // keep whatever they last held.
                txt_assignlabel_fs.Text = "Assign a Key";
                txt_assigninfo_fs.Text = "Key combinations do not require keys to be hit simultaneously. Click save when you are finished.";
                (this.grd_assignkey_fs.Resources["AssignKeyShowFS"] as Storyboard).Begin();
                // Each time this panel opens, the radio group resets to rbFU before SetFlapset
                // runs in case 3003, whatever was chosen last time.
                rbFU.IsChecked = true;
                // Unchecking the other two leaves exactly one button checked. SetFlapset tests
                // rbFU, rbFO and rbFOD in that order and each match overwrites fscid, so with
                // several checked the last one would win.
                rbFO.IsChecked = false;
                rbFOD.IsChecked = false;
                // The same split as the main panel: 3003 is the keyboard flap binding and 3 is the
                // joystick one. Both reach case 3003 below.
                if (ctag > 3000)
                {
                    // Unlike the main panel, no toggle checkbox is set for the "_fs" panel; only
                    // these six are handled.
                    cbinvert_axis_fs.Visibility = System.Windows.Visibility.Hidden;

                    // SetFlapset, reached through case 3003, sets these two again from fscid, so
                    // the values written here do not last past this call.
                    cbon_release_fs.Visibility = System.Windows.Visibility.Hidden;
                    cbmulti_button_fs.Visibility = System.Windows.Visibility.Hidden;
                    cbalt_mod_fs.Visibility = System.Windows.Visibility.Hidden;
                    cbctrl_mod_fs.Visibility = System.Windows.Visibility.Hidden;
                    cbshift_mod_fs.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    
                    // Invert-axis stays hidden for the joystick flap binding as well, since it is
                    // a button, not an axis.
                    cbinvert_axis_fs.Visibility = System.Windows.Visibility.Hidden;

                    // These read fscid as the last flap dialog left it, before the reset above has
                    // reached SetFlapset. SetFlapset then sets both again from the new fscid. With
                    // rbFU just checked, that is 1, so both end hidden.
                    cbon_release_fs.Visibility = fscid == 3 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
                    cbmulti_button_fs.Visibility = fscid == 3 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
                    // Modifiers are always offered for the joystick flap binding. SetFlapset later
                    // calls LoadMods for the chosen flap slot.
                    cbalt_mod_fs.Visibility = System.Windows.Visibility.Visible;
                    cbctrl_mod_fs.Visibility = System.Windows.Visibility.Visible;
                    cbshift_mod_fs.Visibility = System.Windows.Visibility.Visible;
                }
            }

            // The raw tag is stored, not the shifted value, so later code can still see whether a
            // keyboard or joystick binding is being edited. The clicked button is kept alongside
            // it.
            ctrlid = ctag;
            // Axis_Click writes the same ctb and ctrlid fields, so after either handler they refer
            // to the control whose dialog was opened last.
            ctb = b;
            // Keyboard tags sit above 3000 and joystick tags below it, so any tag under 3000 is
            // shifted up by 3000 to share one case per control. Tag 29 and tag 3029 both land in
            // case 3029. Inside each case, the check "ctrlid > 3000" still tells the two apart:
            // keyboard tags read amsk, and joystick tags read amsj.
            switch (ctrlid < 3000 ? ctrlid + 3000 : ctrlid)
            {
                // The array index is not simply the tag minus 3001, because the case list has
                // gaps. Indices 3 and 4 are never used, so 3004 reads index 5. Tags 3027 and 3028
                // take no index, so 3029 reads index 28. Tag 3039 takes none, so 3040 reads index
                // 38. Tags 3042 and 3045 take none, so 3043 reads 40 and 3046 reads 42. Adding or
                // removing a case shifts every index after it.
                case 3001:
                    // A tag of exactly 3000 passes neither side of this test, but no case matches
                    // 3000, so it never gets here.
                    if ((ctrlid > 3000 && amsk[0].HasKeys()) || (ctrlid < 3000 && amsj[0].HasEvent()))
                    {
                        // The text comes from the same array the test above checked, so a keyboard
                        // tag never reads amsj and a joystick tag never reads amsk.
                        txt_assignment.Text = ctrlid > 3000 ? amsk[0].GenerateHumanReadableString() : amsj[0].GenerateHumanReadableString();
                    }
                    else
                    {
                        // When nothing is bound yet, a prompt is shown instead of an empty string.
                        // The text is the same for keyboard and joystick tags.
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    // LoadMods receives the same index used for amsk and amsj, so the modifier
                    // state shown matches the slot being edited.
                    LoadMods(0);
                    // Every case ends with break because C# does not allow a non-empty case to
                    // fall through into the next one.
                    break;
                // Cases 3001 to 3003 use the tag minus 3001 as their slot, giving 0, 1 and 2. The
                // offset changes from 3004 on.
                case 3002:
                    if ((ctrlid > 3000 && amsk[1].HasKeys()) || (ctrlid < 3000 && amsj[1].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[1].GenerateHumanReadableString() : amsj[1].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(1);
                    break;
                // Case 3003 is the only case that writes txt_assignment_fs instead of
                // txt_assignment. Its dialog was opened on the "_fs" panel above.
                case 3003:
                    // With rbFU checked, SetFlapset repeats this same test on slot 2 and writes
                    // txt_assignment_fs again, so the text set here is replaced by the same
                    // string. It also calls LoadMods(2) for this case.
                    if ((ctrlid > 3000 && amsk[2].HasKeys()) || (ctrlid < 3000 && amsj[2].HasEvent()))
                    {
                        txt_assignment_fs.Text = ctrlid > 3000 ? amsk[2].GenerateHumanReadableString() : amsj[2].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment_fs.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    // This slot calls SetFlapset instead of LoadMods. Both arguments are null, so
                    // SetFlapset must not rely on its sender or event args when called from here.
                    SetFlapset(null, null);
                    break;
                // Slots 3 and 4 are the second and third flap positions that SetFlapset reads for
                // rbFO and rbFOD. That is why the main cases skip them and 3004 reads slot 5.
                case 3004:
                    if ((ctrlid > 3000 && amsk[5].HasKeys()) || (ctrlid < 3000 && amsj[5].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[5].GenerateHumanReadableString() : amsj[5].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(5);
                    break;
                // From 3004 through 3026 the slot is the tag minus 2999, so 3005 reads 6, 3010
                // reads 11 and 3026 reads 27.
                case 3005:
                    if ((ctrlid > 3000 && amsk[6].HasKeys()) || (ctrlid < 3000 && amsj[6].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[6].GenerateHumanReadableString() : amsj[6].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(6);
                    break;
                case 3006:
                    if ((ctrlid > 3000 && amsk[7].HasKeys()) || (ctrlid < 3000 && amsj[7].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[7].GenerateHumanReadableString() : amsj[7].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(7);
                    break;
                case 3007:
                    if ((ctrlid > 3000 && amsk[8].HasKeys()) || (ctrlid < 3000 && amsj[8].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[8].GenerateHumanReadableString() : amsj[8].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(8);
                    break;
                case 3008:
                    if ((ctrlid > 3000 && amsk[9].HasKeys()) || (ctrlid < 3000 && amsj[9].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[9].GenerateHumanReadableString() : amsj[9].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(9);
                    break;
                case 3009:
                    if ((ctrlid > 3000 && amsk[10].HasKeys()) || (ctrlid < 3000 && amsj[10].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[10].GenerateHumanReadableString() : amsj[10].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(10);
                    break;
                case 3010:
                    if ((ctrlid > 3000 && amsk[11].HasKeys()) || (ctrlid < 3000 && amsj[11].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[11].GenerateHumanReadableString() : amsj[11].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(11);
                    break;
                case 3011:
                    if ((ctrlid > 3000 && amsk[12].HasKeys()) || (ctrlid < 3000 && amsj[12].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[12].GenerateHumanReadableString() : amsj[12].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(12);
                    break;
                case 3012:
                    if ((ctrlid > 3000 && amsk[13].HasKeys()) || (ctrlid < 3000 && amsj[13].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[13].GenerateHumanReadableString() : amsj[13].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(13);
                    break;
                case 3013:
                    if ((ctrlid > 3000 && amsk[14].HasKeys()) || (ctrlid < 3000 && amsj[14].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[14].GenerateHumanReadableString() : amsj[14].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(14);
                    break;
                // Joystick tag 14, the first tag that shows the toggle checkbox, lands here on
                // slot 15. The toggle range ends at tag 30, which reads slot 29 in case 3030.
                case 3014:
                    if ((ctrlid > 3000 && amsk[15].HasKeys()) || (ctrlid < 3000 && amsj[15].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[15].GenerateHumanReadableString() : amsj[15].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(15);
                    break;
                case 3015:
                    if ((ctrlid > 3000 && amsk[16].HasKeys()) || (ctrlid < 3000 && amsj[16].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[16].GenerateHumanReadableString() : amsj[16].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(16);
                    break;
                case 3016:
                    if ((ctrlid > 3000 && amsk[17].HasKeys()) || (ctrlid < 3000 && amsj[17].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[17].GenerateHumanReadableString() : amsj[17].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(17);
                    break;
                case 3017:
                    if ((ctrlid > 3000 && amsk[18].HasKeys()) || (ctrlid < 3000 && amsj[18].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[18].GenerateHumanReadableString() : amsj[18].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(18);
                    break;
                case 3018:
                    if ((ctrlid > 3000 && amsk[19].HasKeys()) || (ctrlid < 3000 && amsj[19].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[19].GenerateHumanReadableString() : amsj[19].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(19);
                    break;
                case 3019:
                    if ((ctrlid > 3000 && amsk[20].HasKeys()) || (ctrlid < 3000 && amsj[20].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[20].GenerateHumanReadableString() : amsj[20].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(20);
                    break;
                case 3020:
                    if ((ctrlid > 3000 && amsk[21].HasKeys()) || (ctrlid < 3000 && amsj[21].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[21].GenerateHumanReadableString() : amsj[21].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(21);
                    break;
                case 3021:
                    if ((ctrlid > 3000 && amsk[22].HasKeys()) || (ctrlid < 3000 && amsj[22].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[22].GenerateHumanReadableString() : amsj[22].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(22);
                    break;
                case 3022:
                    if ((ctrlid > 3000 && amsk[23].HasKeys()) || (ctrlid < 3000 && amsj[23].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[23].GenerateHumanReadableString() : amsj[23].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(23);
                    break;
                case 3023:
                    if ((ctrlid > 3000 && amsk[24].HasKeys()) || (ctrlid < 3000 && amsj[24].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[24].GenerateHumanReadableString() : amsj[24].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(24);
                    break;
                case 3024:
                    if ((ctrlid > 3000 && amsk[25].HasKeys()) || (ctrlid < 3000 && amsj[25].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[25].GenerateHumanReadableString() : amsj[25].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(25);
                    break;
                case 3025:
                    if ((ctrlid > 3000 && amsk[26].HasKeys()) || (ctrlid < 3000 && amsj[26].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[26].GenerateHumanReadableString() : amsj[26].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(26);
                    break;
                case 3026:
                    if ((ctrlid > 3000 && amsk[27].HasKeys()) || (ctrlid < 3000 && amsj[27].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[27].GenerateHumanReadableString() : amsj[27].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(27);
                    break;
                // From 3029 through 3038 the slot is the tag minus 3001, two less than in the run
                // before, so 3030 reads 29 and 3038 reads 37.
                case 3029:
                    if ((ctrlid > 3000 && amsk[28].HasKeys()) || (ctrlid < 3000 && amsj[28].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[28].GenerateHumanReadableString() : amsj[28].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(28);
                    break;
                case 3030:
                    if ((ctrlid > 3000 && amsk[29].HasKeys()) || (ctrlid < 3000 && amsj[29].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[29].GenerateHumanReadableString() : amsj[29].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(29);
                    break;
                case 3031:
                    if ((ctrlid > 3000 && amsk[30].HasKeys()) || (ctrlid < 3000 && amsj[30].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[30].GenerateHumanReadableString() : amsj[30].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(30);
                    break;
                case 3032:
                    if ((ctrlid > 3000 && amsk[31].HasKeys()) || (ctrlid < 3000 && amsj[31].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[31].GenerateHumanReadableString() : amsj[31].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(31);
                    break;
                case 3033:
                    if ((ctrlid > 3000 && amsk[32].HasKeys()) || (ctrlid < 3000 && amsj[32].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[32].GenerateHumanReadableString() : amsj[32].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(32);
                    break;
                case 3034:
                    if ((ctrlid > 3000 && amsk[33].HasKeys()) || (ctrlid < 3000 && amsj[33].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[33].GenerateHumanReadableString() : amsj[33].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(33);
                    break;
                // Joystick tag 35 reaches this case. It is the only joystick tag for which
                // on-release and multi-button were shown above, and its slot is 34.
                case 3035:
                    if ((ctrlid > 3000 && amsk[34].HasKeys()) || (ctrlid < 3000 && amsj[34].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[34].GenerateHumanReadableString() : amsj[34].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(34);
                    break;
                case 3036:
                    if ((ctrlid > 3000 && amsk[35].HasKeys()) || (ctrlid < 3000 && amsj[35].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[35].GenerateHumanReadableString() : amsj[35].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(35);
                    break;
                case 3037:
                    if ((ctrlid > 3000 && amsk[36].HasKeys()) || (ctrlid < 3000 && amsj[36].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[36].GenerateHumanReadableString() : amsj[36].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(36);
                    break;
                case 3038:
                    if ((ctrlid > 3000 && amsk[37].HasKeys()) || (ctrlid < 3000 && amsj[37].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[37].GenerateHumanReadableString() : amsj[37].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(37);
                    break;
                // After the gap at 3039, the slot is the tag minus 3002, so 3040 reads 38 and 3041
                // reads 39.
                case 3040:
                    if ((ctrlid > 3000 && amsk[38].HasKeys()) || (ctrlid < 3000 && amsj[38].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[38].GenerateHumanReadableString() : amsj[38].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(38);
                    break;
                case 3041:
                    if ((ctrlid > 3000 && amsk[39].HasKeys()) || (ctrlid < 3000 && amsj[39].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[39].GenerateHumanReadableString() : amsj[39].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(39);
                    break;
                // After the gap at 3042, 3043 and 3044 use the tag minus 3003 and read slots 40
                // and 41.
                case 3043:
                    if ((ctrlid > 3000 && amsk[40].HasKeys()) || (ctrlid < 3000 && amsj[40].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[40].GenerateHumanReadableString() : amsj[40].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(40);
                    break;
                case 3044:
                    if ((ctrlid > 3000 && amsk[41].HasKeys()) || (ctrlid < 3000 && amsj[41].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[41].GenerateHumanReadableString() : amsj[41].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(41);
                    break;
                // From 3046 to the last case, 3057, the slot is the tag minus 3004. The highest
                // slot read is therefore 53, so amsk and amsj need at least 54 entries or this
                // switch throws IndexOutOfRangeException.
                case 3046:
                    if ((ctrlid > 3000 && amsk[42].HasKeys()) || (ctrlid < 3000 && amsj[42].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[42].GenerateHumanReadableString() : amsj[42].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(42);
                    break;
                case 3047:
                    if ((ctrlid > 3000 && amsk[43].HasKeys()) || (ctrlid < 3000 && amsj[43].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[43].GenerateHumanReadableString() : amsj[43].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(43);
                    break;
                case 3048:
                    if ((ctrlid > 3000 && amsk[44].HasKeys()) || (ctrlid < 3000 && amsj[44].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[44].GenerateHumanReadableString() : amsj[44].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(44);
                    break;
                case 3049:
                    if ((ctrlid > 3000 && amsk[45].HasKeys()) || (ctrlid < 3000 && amsj[45].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[45].GenerateHumanReadableString() : amsj[45].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(45);
                    break;
                case 3050:
                    if ((ctrlid > 3000 && amsk[46].HasKeys()) || (ctrlid < 3000 && amsj[46].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[46].GenerateHumanReadableString() : amsj[46].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(46);
                    break;
                case 3051:
                    if ((ctrlid > 3000 && amsk[47].HasKeys()) || (ctrlid < 3000 && amsj[47].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[47].GenerateHumanReadableString() : amsj[47].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(47);
                    break;
                case 3052:
                    if ((ctrlid > 3000 && amsk[48].HasKeys()) || (ctrlid < 3000 && amsj[48].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[48].GenerateHumanReadableString() : amsj[48].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(48);
                    break;
                // Joystick tags 53 and 54 reach this case and the next. Both show the toggle
                // checkbox, and they read slots 49 and 50.
                case 3053:
                    if ((ctrlid > 3000 && amsk[49].HasKeys()) || (ctrlid < 3000 && amsj[49].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[49].GenerateHumanReadableString() : amsj[49].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(49);
                    break;
                case 3054:
                    if ((ctrlid > 3000 && amsk[50].HasKeys()) || (ctrlid < 3000 && amsj[50].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[50].GenerateHumanReadableString() : amsj[50].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(50);
                    break;
                case 3055:
                    if ((ctrlid > 3000 && amsk[51].HasKeys()) || (ctrlid < 3000 && amsj[51].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[51].GenerateHumanReadableString() : amsj[51].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(51);
                    break;
                case 3056:
                    if ((ctrlid > 3000 && amsk[52].HasKeys()) || (ctrlid < 3000 && amsj[52].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[52].GenerateHumanReadableString() : amsj[52].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(52);
                    break;
                case 3057:
                    if ((ctrlid > 3000 && amsk[53].HasKeys()) || (ctrlid < 3000 && amsj[53].HasEvent()))
                    {
                        txt_assignment.Text = ctrlid > 3000 ? amsk[53].GenerateHumanReadableString() : amsj[53].GenerateHumanReadableString();
                    }
                    else
                    {
                        txt_assignment.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                    }
                    LoadMods(53);
                    break;
                // These tags have no key or button slot and leave the assignment text as it was.
                // Tags 39, 42 and 45 are the axis buttons, which Axis_Click handles. The panel
                // animation and checkbox visibility above still run for them.
                case 3027:
                // Tags 27 and 28 fall inside the toggle range of 14 to 30, so a joystick dialog
                // for them can still show the toggle checkbox with no slot behind it.
                case 3028:
                case 3039:
                case 3042:
                case 3045:
                    // There is no default case, so any tag with no case, such as 0 (shifted to
                    // 3000) or 3058, also passes through without changing the assignment text or
                    // calling LoadMods.
                    break;
            }
        }
        /// <summary>
        /// Axis buttons always use the main panel, never the "_fs" one. Like Button_Click, this
        /// handler sets every main-panel checkbox, so nothing carries over from an earlier button
        /// dialog.
        /// </summary>
        private void Axis_Click(object sender, RoutedEventArgs e)
        {
            // This replaces the key-assignment title that Button_Click wrote, and Button_Click
            // writes its own title back on its next run.
            txt_assignlabel.Text = "Assign a Axis";
            txt_assigninfo.Text = "Only one axis may be assigned at once. Click save when you are finished.";
            (this.grd_assignkey.Resources["AssignKeyShow"] as Storyboard).Begin();

            // The axis dialog shows only invert-axis. Modifiers, toggle, on-release and
            // multi-button are all hidden because they apply to buttons and keys.
            cbinvert_axis.Visibility = System.Windows.Visibility.Visible;

            // These two may still be visible from a joystick tag 35 dialog, so they are hidden
            // again here.
            cbon_release.Visibility = System.Windows.Visibility.Hidden;
            cbmulti_button.Visibility = System.Windows.Visibility.Hidden;

            // The modifiers shown for joystick buttons are hidden again, because an axis binding
            // takes none.
            cbctrl_mod.Visibility = System.Windows.Visibility.Hidden;
            cbalt_mod.Visibility = System.Windows.Visibility.Hidden;
            cbshift_mod.Visibility = System.Windows.Visibility.Hidden;
            cbtoggle.Visibility = System.Windows.Visibility.Hidden;

            // As in Button_Click, the sender must be a Button whose Tag is decimal text within
            // short range. Otherwise the cast or Convert.ToInt16 throws, after the dialog has
            // already started to show.
            Button b = (Button)sender;
            ctb = b;
            // The tag goes straight into ctrlid with no +3000 shift, so the axis tags keep their
            // joystick-range values of 39, 42 and 45.
            ctrlid = Convert.ToInt16(b.Tag.ToString());

            // Only tags 39, 42 and 45 map to axis slots 0, 1 and 2 of amsja. Any other tag updates
            // ctrlid and ctb but leaves the assignment text from the previous dialog.
            if (ctrlid == 39)
            {
                // Axis slots are read from amsja only, with no keyboard or joystick-button split,
                // because an axis can only come from a joystick.
                if (amsja[0].HasAxis())
                {
                    txt_assignment.Text = amsja[0].GenerateHumanReadableString();
                }
                else
                {
                    // The empty prompt differs from the button dialogs' prompt, to ask for axis
                    // movement instead of a key or button.
                    txt_assignment.Text = "[MOVE JOYSTICK AXIS]";
                }
                // LoadMods is passed the axis slot number, 0, 1 or 2, which is the same index used
                // here for amsja.
                LoadMods(0);
            }
            // These are separate if statements, not else-if, but ctrlid holds one value, so at
            // most one of the three blocks runs.
            if (ctrlid == 42)
            {
                if (amsja[1].HasAxis())
                {
                    txt_assignment.Text = amsja[1].GenerateHumanReadableString();
                }
                else
                {
                    txt_assignment.Text = "[MOVE JOYSTICK AXIS]";
                }
                // LoadMods receives 1 here, the same argument that Button_Click passes for case
                // 3002.
                LoadMods(1);
            }
            if (ctrlid == 45)
            {
                if (amsja[2].HasAxis())
                {
                    txt_assignment.Text = amsja[2].GenerateHumanReadableString();
                }
                else
                {
                    txt_assignment.Text = "[MOVE JOYSTICK AXIS]";
                }
                LoadMods(2);
            }  
        }
        /// <summary>
        /// This runs as a handler for the radio button, so it checks IsChecked before acting. Only
        /// the newly checked state applies the preset. IsChecked.Value throws if the value is null.
        /// </summary>
        private void SetColdDark(object sender, RoutedEventArgs e)
        {
            if (rbn_general_defaultstate_coldanddark.IsChecked.Value)
            {
                // Cold and dark turns both enel and INS state off. Ready to fly, in SetRTF, turns
                // both on. Each state always sets the pair together.
                SetENEL(false);
                INSState(false);             
            }
        }
        /// <summary>
        /// The counterpart of SetColdDark. If this runs while its radio button is unchecked,
        /// nothing changes.
        /// </summary>
        private void SetRTF(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, and .Value throws InvalidOperationException if the
            // radio button is ever left indeterminate.
            if (rbn_general_defaultstate_readytofly.IsChecked.Value)
            {
                SetENEL(true);
                INSState(true);              
            }
        }
        /// <summary>
        /// Outboard afterburner sets abset to true, and the throttle-position mode in SetABPos sets
        /// it to false. Each handler writes only when its own radio button is checked.
        /// </summary>
        private void SetABToggle(object sender, RoutedEventArgs e)
        {
            // Writes only when the outboard button reads checked, so the event for the button
            // being unchecked leaves abset alone.
            if (rbn_general_afterburner_outboard.IsChecked.Value)
            {
                // In this file abset becomes true only here, and returns to false only through
                // SetABPos.
                enel.abset = true;
            }       
        }
        /// <summary>
        /// Together with SetABToggle, this makes enel.abset follow whichever afterburner radio
        /// button is checked.
        /// </summary>
        private void SetABPos(object sender, RoutedEventArgs e)
        {
            if (rbn_general_afterburner_throttle.IsChecked.Value)
            {
                enel.abset = false;
            }
        }
        /// <summary>
        /// Unlike SetABThreshold and SetPitchDamp, this slider updates no text label. Only
        /// ins.algntime changes.
        /// </summary>
        private void INSSlider(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The slider value is scaled by 0.01 before it is stored. A slider value of 100 gives
            // an algntime of 1.0, and 250 gives 2.5.
            ins.algntime = (float)sld_general_afterburner_insalignmenttime.Value * 0.01f;
        }
        /// <summary>
        /// Writes enel.burner on the same enel object whose abset the afterburner radio handlers
        /// set.
        /// </summary>
        private void SetABThreshold(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The threshold is 50 plus half the slider value. A slider at 0 gives 50%, at 60 gives
            // 80%, and at 100 gives 100%. A slider range of 0 to 100 therefore keeps the threshold
            // between 50 and 100.
            enel.burner = 50 + ((float)sld_general_afterburner_threshold.Value * 0.5f);
            // "F0" rounds for display only. The stored burner value keeps its fraction, so a
            // slider at 45 stores 72.5, which is shown here rounded to a whole number.
            ABTEXT.Text = "Afterburner Threshold: " + enel.burner.ToString("F0") + "%";
        }
		private void SetRadWarm(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// The checkbox state is copied whatever it is, so the same code gives the right value
        /// whether it runs on check or on uncheck.
        /// </summary>
        private void SetPPUpdate(object sender, RoutedEventArgs e)
        {
            // This copies the checkbox state straight into insset.appupd. IsChecked.Value throws
            // if the checkbox is ever left in the indeterminate (null) state.
            insset.appupd = cbx_general_misc_autopresentpositionupdate.IsChecked.Value;
        }
        /// <summary>
        /// Like SetPPUpdate, the full state is copied, so awpseq always matches the checkbox after
        /// its event.
        /// </summary>
        private void SetSequence(object sender, RoutedEventArgs e)
        {
            // This copies the checkbox into insset.awpseq each time the checkbox event fires, and
            // the same null rule applies.
            insset.awpseq = cbx_general_misc_autosteerpointsequence.IsChecked.Value;

        }
        /// <summary>
        /// Uses the same 0.01 scale and "F2" label as SetRollDamp, so pitch and roll dampening read
        /// on the same scale.
        /// </summary>
        private void SetPitchDamp(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The slider value is scaled by 0.01. A slider at 35 gives a pdp of 0.35, and 100
            // gives 1.00.
            css.pdp = (float)sld_general_css_pitchdampening.Value * 0.01f;
            // The label shows two decimals, matching the 0.01 step that whole slider values
            // produce.
            PDPTEXT.Text = "Pitch Dampening: " + css.pdp.ToString("F2");
        }
    }
}
