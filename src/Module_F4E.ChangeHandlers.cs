/*
 * Handles changes from the module's sliders, pickers and radio buttons by copying their values
 * into shared fields. Stick deadzone and dampening sliders are scaled into the css settings and
 * echoed into their labels. COM and ADF channel frequencies are kept in one of two radio objects,
 * chosen by the aux selector, and indexed by a 1-based channel number. The channel and aux
 * handlers reload the displayed frequency, and the frequency handlers write edits back to the same
 * slot. The flap radio buttons choose a flap state and show that state's stored key or joystick
 * binding.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SDX = SharpDX;
using SDXDI = SharpDX.DirectInput;

namespace F4E
{
    public partial class Module_F4E : UserControl
    {
        private void SetPitchDead(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The slider value is scaled by 80 and the label divides by 163.83, so a slider value
            // of 100 gives pdz 8000 and shows "49%".
            css.pdz = (float)sld_general_css_pitchdeadzone.Value * 80f;
            PDZTEXT.Text = "Pitch Deadzone: " + (css.pdz / 163.83f).ToString("F0") + "%";
        }

        private void SetRollDamp(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // A slider value of 50 gives rdp 0.50.
            css.rdp = (float)sld_general_css_rolldampening.Value * .01f;
            RDPTEXT.Text = "Roll Dampening: " + css.rdp.ToString("F2");
        }

        private void SetRollDead(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            css.rdz = (float)sld_general_css_rolldeadzone.Value * 80f;
            RDZTEXT.Text = "Roll Deadzone: " + (css.rdz / 163.83f).ToString("F0") + "%";
        }

        private void COMAUXFREQ(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (comfr)
            {
                // Values below 118 are not stored, so the slot keeps its previous frequency.
                // Otherwise 121.5 is stored as 12150 in slot comch-1, so comch must be 1 or more.
                if (COMFREQ.Value.Value >= 118)
                {
                    fradio.ac_ch[comch - 1] = COMFREQ.Value.Value * 100f;
                    return;
                }
            }
            else
            {
                if (COMFREQ.Value.Value >= 118)
                {
                    rradio.ac_ch[comch - 1] = COMFREQ.Value.Value * 100f;
                    return;
                }
            }
        }

        private void ADFAUXFREQ(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (adffr)
            {
                if (ADFFREQ.Value.Value >= 100)
                {
                    // Values below 100 are not stored. Otherwise 350.5 is stored as 3505;
                    // Convert.ToUInt32 rounds any leftover fraction to the nearest whole number.
                    fradio.aadf_ch[adfch - 1] = Convert.ToUInt32(ADFFREQ.Value.Value * 10f);
                    return;
                }
            }
            else
            {
                if (ADFFREQ.Value.Value >= 100)
                {
                    rradio.aadf_ch[adfch - 1] = Convert.ToUInt32(ADFFREQ.Value.Value * 10f);
                    return;
                }
            }
        }

        private void COMAUXFR(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 selects rradio and any other index selects fradio. The stored value is then
            // scaled back for display, so 12150 shows as 121.5.
            comfr = COMAUXCH.SelectedIndex != 0;
            COMFREQ.Value = comfr ? fradio.ac_ch[comch - 1] * .01f : rradio.ac_ch[comch - 1] * .01f;
        }

        private void ADFAUXFR(object sender, SelectionChangedEventArgs e)
        {
            adffr = ADFAUXCH.SelectedIndex != 0;
            ADFFREQ.Value = adffr ? Convert.ToSingle(fradio.aadf_ch[adfch - 1]) * .1f : Convert.ToSingle(rradio.aadf_ch[adfch - 1]) * .1f;
        }

        private void COMCH(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Changing the channel reloads the display from the newly chosen slot. The slot is in
            // the radio picked by comfr.
            comch = COMFREQCH.Value.Value;
            COMFREQ.Value = comfr ? fradio.ac_ch[comch - 1] * .01f : rradio.ac_ch[comch - 1] * .01f;
        }

        private void ADFCH(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            adfch = ADFFREQCH.Value.Value;
            ADFFREQ.Value = adffr ? Convert.ToSingle(fradio.aadf_ch[adfch - 1]) * .1f : Convert.ToSingle(rradio.aadf_ch[adfch - 1]) * .1f;
        }

        /// <summary>
        /// The checked button sets fscid to 1, 2 or 3, which maps to binding slot 2, 3 or 4. If no
        /// button is checked, fscid keeps its previous value.
        /// </summary>
        private void SetFlapset(object sender, RoutedEventArgs e)
        {
            if (rbFU.IsChecked.Value)
            {
                fscid = 1;
                // A ctrlid above 3000 reads the keyboard binding in amsk, and one below 3000 reads
                // the joystick binding in amsj. A ctrlid of exactly 3000 always shows the prompt.
                if (ctrlid > 3000 && amsk[2].HasKeys() || ctrlid < 3000 && amsj[2].HasEvent())
                    txt_assignment_fs.Text = ctrlid > 3000 ? amsk[2].GenerateHumanReadableString() : amsj[2].GenerateHumanReadableString();
                else
                    txt_assignment_fs.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                LoadMods(2);
            }
            if (rbFO.IsChecked.Value)
            {
                fscid = 2;
                if (ctrlid > 3000 && amsk[3].HasKeys() || ctrlid < 3000 && amsj[3].HasEvent())
                    txt_assignment_fs.Text = ctrlid > 3000 ? amsk[3].GenerateHumanReadableString() : amsj[3].GenerateHumanReadableString();
                else
                    txt_assignment_fs.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                LoadMods(3);
            }
            if (rbFOD.IsChecked.Value)
            {
                fscid = 3;
                if (ctrlid > 3000 && amsk[4].HasKeys() || ctrlid < 3000 && amsj[4].HasEvent())
                    txt_assignment_fs.Text = ctrlid > 3000 ? amsk[4].GenerateHumanReadableString() : amsj[4].GenerateHumanReadableString();
                else
                    txt_assignment_fs.Text = "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]";
                LoadMods(4);
            }
            // The on-release and multi-button options are shown only for the second flap state.
            cbon_release_fs.Visibility = fscid == 2 ? Visibility.Visible : Visibility.Hidden;
            cbmulti_button_fs.Visibility = fscid == 2 ? Visibility.Visible : Visibility.Hidden;
        }

        private void cb_aoatone_sel(object sender, SelectionChangedEventArgs e)
        {
            // Stores the selected index, which is -1 when nothing is selected.
            aoatonedev = cb_aoatone.SelectedIndex;
        }

        private void cb_throttlegate_sel(object sender, SelectionChangedEventArgs e)
        {
            throttlegatedev = cb_throttlegate.SelectedIndex;
        }

        private void cb_aim9tone_sel(object sender, SelectionChangedEventArgs e)
        {
            aim9tonedev = cb_aim9tone.SelectedIndex;
        }

        private void cb_gunfire_sel(object sender, SelectionChangedEventArgs e)
        {
            gunfiredev = cb_gunfire.SelectedIndex;
        }

        private void cb_rwralert_sel(object sender, SelectionChangedEventArgs e)
        {
            rwralertdev = cb_rwralert.SelectedIndex;
        }

        private void EnableMod(object sender, RoutedEventArgs e)
        {

        }
    }
}
