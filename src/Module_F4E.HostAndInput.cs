/*
 * Handles the F-4E module's settings and input capture. ActivateModule starts joystick polling
 * with three callbacks, fills five audio-device lists from DirectSound, and then calls
 * read_settings. read_settings allocates the key, joystick and axis mapping arrays and loads every
 * settings group, including the device indices in Sounds.ini. While an assignment overlay is open
 * (its Height is not 0), keystrokes and joystick button, POV and axis events go into the mapping
 * slot chosen by ctrlid (and fscid). The captured binding is then shown in txt_assignment or
 * txt_assignment_fs, and the matching save button is enabled. write_settings saves every group in
 * a fixed order and reports any failure in a message box.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
using AMS;
using System.Windows.Threading;
using System.IO;
using SharpDX.DirectInput;
using SharpDX.DirectSound;


namespace F4E
{
    /// <summary>
    /// Interaction logic for Module_F4E.xaml
    /// </summary>
    public partial class Module_F4E : System.Windows.Controls.UserControl
    {

        /// <summary>
        /// Reads five DirectSound device indices from the SOUNDS section of
        /// Configurations\F4E\Sounds.ini into fields, then selects them in the five combo boxes.
        /// The path is relative, so it resolves against the process working directory. A missing
        /// file or key yields the default "0", so each list selects its first entry. Text that is
        /// not an integer makes Convert.ToInt32 throw.
        /// </summary>
        public void LoadSounds()
        {
            // One buffer is reused for all five reads; each GetPrivateProfileString call
            // overwrites it, and the size 20 passed below matches this capacity.
            StringBuilder ReturnedString = new StringBuilder(20);

            GetPrivateProfileString("SOUNDS", "AOA", "0", ReturnedString, 20, @"Configurations\F4E\Sounds.ini");
            // The conversion happens before the next read, because the next call overwrites the
            // shared buffer.
            aoatonedev = Convert.ToInt32(ReturnedString.ToString());
            GetPrivateProfileString("SOUNDS", "THROTTLE", "0", ReturnedString, 20, @"Configurations\F4E\Sounds.ini");
            throttlegatedev = Convert.ToInt32(ReturnedString.ToString());
            GetPrivateProfileString("SOUNDS", "AIM9", "0", ReturnedString, 20, @"Configurations\F4E\Sounds.ini");
            aim9tonedev = Convert.ToInt32(ReturnedString.ToString());
            GetPrivateProfileString("SOUNDS", "GUNFIRE", "0", ReturnedString, 20, @"Configurations\F4E\Sounds.ini");
            gunfiredev = Convert.ToInt32(ReturnedString.ToString());
            GetPrivateProfileString("SOUNDS", "RWR", "0", ReturnedString, 20, @"Configurations\F4E\Sounds.ini");
            rwralertdev = Convert.ToInt32(ReturnedString.ToString());

            // Indices are applied only after all five reads succeed, so a parse failure above
            // leaves every combo box as it was. The lists must already be filled, which
            // ActivateModule does before read_settings runs.
            cb_aoatone.SelectedIndex = aoatonedev;
            cb_throttlegate.SelectedIndex = throttlegatedev;
            cb_aim9tone.SelectedIndex = aim9tonedev;
            cb_gunfire.SelectedIndex = gunfiredev;
            cb_rwralert.SelectedIndex = rwralertdev;

            // When no file exists, the defaults just loaded (all 0) are written out, so the file
            // exists on the next start.
            if (!System.IO.File.Exists(@"Configurations\F4E\Sounds.ini"))
            {
                SaveSounds();
            }
        }
        /// <summary>
        /// Rewrites Sounds.ini from the five device index fields. The folder is created first so
        /// that the INI writes below have a place to put the file.
        /// </summary>
        public void SaveSounds()
        {
            string path = @"Configurations\F4E";

            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }

            // The old file is deleted before writing, so afterwards it holds only the SOUNDS
            // section with exactly these five keys. Any other section or key it contained is
            // dropped.
            if (System.IO.File.Exists(@"Configurations\F4E\Sounds.ini"))
            {
                System.IO.File.Delete(@"Configurations\F4E\Sounds.ini");
            }

            // Each value is written as decimal text; for example, aoatonedev = 2 is stored as
            // AOA=2, which LoadSounds reads back through Convert.ToInt32.
            WritePrivateProfileString("SOUNDS", "AOA", aoatonedev.ToString(), @"Configurations\F4E\Sounds.ini");
            WritePrivateProfileString("SOUNDS", "THROTTLE", throttlegatedev.ToString(), @"Configurations\F4E\Sounds.ini");
            WritePrivateProfileString("SOUNDS", "AIM9", aim9tonedev.ToString(), @"Configurations\F4E\Sounds.ini");
            WritePrivateProfileString("SOUNDS", "GUNFIRE", gunfiredev.ToString(), @"Configurations\F4E\Sounds.ini");
            WritePrivateProfileString("SOUNDS", "RWR", rwralertdev.ToString(), @"Configurations\F4E\Sounds.ini");
        }


        /// <summary>
        /// Fixed short identifier "F4E", the same text used as the folder name under Configurations
        /// and as the assembly name in GetImage's pack URI.
        /// </summary>
        public string GetObjectName()
        {
            return "F4E";
        }

        public string GetName()
        {
            return "McDonnell Douglas F-4E";
        }

        public BitmapImage GetImage()
        {
            // Builds the thumbnail from Thumbnail.png, embedded as a resource in the F4E assembly,
            // through a WPF pack URI.
            return new BitmapImage(new Uri("pack://application:,,,/F4E;component/UI/Thumbnail.png",UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Brings the module to life; the order matters. The device lists must be filled before
        /// read_settings, because LoadSounds selects saved indices in them.
        /// </summary>
        public void ActivateModule()
        {
            // Registers the three handlers below for joystick buttons, POV hats and axes. They can
            // be called off the UI thread, which is why each one checks CheckAccess before
            // touching controls.
            InputMappingSystem2.InitializeInputMappingSystem(JoystickButtonEvent, JoystickPOVEvent, JoystickAxisEvent, 200, 8192);

            // Each device description is added to all five lists in the same order, so one index
            // means the same device in every list. That shared index is what Sounds.ini stores.
            foreach (var device in SharpDX.DirectSound.DirectSound.GetDevices())
            {
                cb_aoatone.Items.Add(device.Description);
                cb_throttlegate.Items.Add(device.Description);
                cb_aim9tone.Items.Add(device.Description);
                cb_gunfire.Items.Add(device.Description);
                cb_rwralert.Items.Add(device.Description);
            }

            read_settings();
        }

        /// <summary>
        /// These four handlers each switch the controls page to one group through SetControlsGroup.
        /// </summary>
        private void cmi_controls_flightcontrols_Selected(object sender, RoutedEventArgs e)
        {
            SetControlsGroup(ControlsGroup.Flight);
        }

        private void cmi_controls_enginecontrols_Selected(object sender, RoutedEventArgs e)
        {
            SetControlsGroup(ControlsGroup.Engine);
        }

        private void cmi_controls_weaponcontrols_Selected(object sender, RoutedEventArgs e)
        {
            SetControlsGroup(ControlsGroup.Weapon);
        }

        private void cmi_controls_misccontrols_Selected(object sender, RoutedEventArgs e)
        {
            SetControlsGroup(ControlsGroup.Misc);
        }

        /// <summary>
        /// Fades grd_content from fully transparent to opaque over 0.1 s by animating its Opacity
        /// property. A new Storyboard is built and started on every call.
        /// </summary>
        private void TabAnimation()
        {
            DoubleAnimation doubleanimation = new DoubleAnimation()
            {
                From = 0,
                To = 1,
                Duration = TimeSpan.FromSeconds(0.1)
            };

            Storyboard.SetTarget(doubleanimation, grd_content);
            Storyboard.SetTargetProperty(doubleanimation, new PropertyPath(Grid.OpacityProperty));

            var storyboard = new Storyboard();
            storyboard.Children.Add(doubleanimation);
            storyboard.Begin();

        }

        /// <summary>
        /// Each tab button switches the tab first and then starts the fade, so the newly shown
        /// content is what fades in.
        /// </summary>
        private void btn_tab_general_Click(object sender, RoutedEventArgs e)
        {
            SetTab(Tabs.General);
            TabAnimation();
        }

        private void btn_tab_controls_Click(object sender, RoutedEventArgs e)
        {
            SetTab(Tabs.Controls);
            TabAnimation();
        }

        private void btn_tab_sharedcockpit_Click(object sender, RoutedEventArgs e)
        {
            SetTab(Tabs.SharedCockpit);
            TabAnimation();
        }
        private void btn_tab_sound_Click(object sender, RoutedEventArgs e)
        {
            SetTab(Tabs.Sounds);
            TabAnimation();
        }

        /// <summary>
        /// Saves the settings groups in a fixed order and returns true only when every save
        /// completes. The first exception stops the sequence: groups saved before it stay written
        /// and later ones are skipped. The user then sees the full exception text in a message box,
        /// and the method returns false.
        /// </summary>
        bool write_settings()
        {
			try
			{
                SaveENEL();
                SaveINS();
                SaveRadios();
                SaveCSS();
                SaveIP();
                SaveKB();
                SaveJY();
                SaveSounds();
                return true;
            }
			catch(Exception e)
			{
				System.Windows.MessageBox.Show("There was an error saving the settings file.\r\n\r\nException text:\r\n" + e.ToString(), "I/O Error", MessageBoxButton.OK, MessageBoxImage.Error);
				return false;
			}
		}
        /// <summary>
        /// Fills amsjb with the j-prefixed Button controls by mapping slot, and amsjab with j39,
        /// j42 and j45 for the three axis slots. read_settings must first allocate amsjb (54
        /// entries) and amsjab (3 entries), since every line here writes by index.
        /// </summary>
        public void GetAMSJButtons()
        {
            amsjb[0] = j01;
            amsjb[1] = j02;
            amsjb[2] = j03;
            amsjb[3] = j03;
            amsjb[4] = j03;
            amsjb[5] = j04;
            amsjb[6] = j05;
            amsjb[7] = j06;
            amsjb[8] = j07;
            amsjb[9] = j08;
            amsjb[10] = j09;
            amsjb[11] = j10;
            amsjb[12] = j11;
            amsjb[13] = j12;
            amsjb[14] = j13;
            amsjb[15] = j14;
            amsjb[16] = j15;
            amsjb[17] = j16;
            amsjb[18] = j17;
            amsjb[19] = j18;
            amsjb[20] = j19;
            amsjb[21] = j20;
            amsjb[22] = j21;
            amsjb[23] = j22;
            amsjb[24] = j23;
            amsjb[25] = j24;
            amsjb[26] = j25;
            amsjb[27] = j26;
            amsjb[28] = j29;
            amsjb[29] = j30;
            amsjb[30] = j31;
            amsjb[31] = j32;
            amsjb[32] = j33;
            amsjb[33] = j34;
            amsjb[34] = j35;
            amsjb[35] = j36;
            amsjb[36] = j37;
            // amsjab indices 0, 1 and 2 line up with amsja[0], amsja[1] and amsja[2], which
            // add_joystick_axis fills for ctrlid 39, 42 and 45.
            amsjab[0] = j39;
            amsjb[38] = j40;
            amsjb[39] = j41;
            amsjab[1] = j42;
            amsjb[40] = j43;
            amsjb[41] = j44;
            amsjab[2] = j45;
            amsjb[42] = j46;
            amsjb[43] = j47;
            amsjb[44] = j48;
            amsjb[45] = j49;
            amsjb[46] = j50;
            amsjb[47] = j51;
            amsjb[48] = j52;
            amsjb[49] = j53;
            amsjb[50] = j54;
            amsjb[51] = j55;
            amsjb[52] = j56;
            amsjb[53] = j57;
        }

        /// <summary>
        /// Fills amskb with the k-prefixed Button controls by slot, the keyboard counterpart of
        /// GetAMSJButtons. Slot indices follow amsk; for example, amskb[28] holds k29, and add_key
        /// writes ctrlid 3029 into amsk[28]. read_settings must allocate amskb first.
        /// </summary>
        public void GetAMSKButtons()
        {
            amskb[0] = k01;
            amskb[1] = k02;
            amskb[2] = k03;
            amskb[3] = k03;
            amskb[4] = k03;
            amskb[5] = k04;
            amskb[6] = k05;
            amskb[7] = k06;
            amskb[8] = k07;
            amskb[9] = k08;
            amskb[10] = k09;
            amskb[11] = k10;
            amskb[12] = k11;
            amskb[13] = k12;
            amskb[14] = k13;
            amskb[15] = k14;
            amskb[16] = k15;
            amskb[17] = k16;
            amskb[18] = k17;
            amskb[19] = k18;
            amskb[20] = k19;
            amskb[21] = k20;
            amskb[22] = k21;
            amskb[23] = k22;
            amskb[24] = k23;
            amskb[25] = k24;
            amskb[26] = k25;
            amskb[27] = k26;
            amskb[28] = k29;
            amskb[29] = k30;
            amskb[30] = k31;
            amskb[31] = k32;
            amskb[32] = k33;
            amskb[33] = k34;
            amskb[34] = k35;
            amskb[35] = k36;
            amskb[36] = k37;
            amskb[38] = k40;
            amskb[39] = k41;
            amskb[40] = k43;
            amskb[41] = k44;
            amskb[42] = k46;
            amskb[43] = k47;
            amskb[44] = k48;
            amskb[45] = k49;
            amskb[46] = k50;
            amskb[47] = k51;
            amskb[48] = k52;
            amskb[49] = k53;
            amskb[50] = k54;
            amskb[51] = k55;
            amskb[52] = k56;
            amskb[53] = k57;
        }


        /// <summary>
        /// Creates fresh mapping state and then loads every settings group. It must run before any
        /// input handler fires, because those handlers index into amsk, amsj and amsja. It always
        /// returns true; an exception from any loader propagates to the caller instead.
        /// </summary>
        bool read_settings()
		{
            // Keyboard and joystick mappings have 54 slots each, matching the 54-entry button
            // arrays. The arrays are allocated before the GetAMS*Buttons calls, which write into
            // them by index.
            amsk = new KeyButtonMappingInstance2[54];
            amsj = new KeyButtonMappingInstance2[54];
            amsjb = new Button[54];
            amskb = new Button[54];
            amsjab = new Button[3];

            GetAMSJButtons();
            GetAMSKButtons();

            // The three axis mapping slots pair with amsjab and with ctrlid 39, 42 and 45 in
            // add_joystick_axis.
            amsja = new AxisMappingInstance[3];


            // One loop constructs every slot so that no entry is null when the handlers call
            // AddKey or AddAxis. Only the first three iterations also build the axis mapping
            // instances.
            for (int i = 0; i < 54; i++)
            {
                amsk[i] = new KeyButtonMappingInstance2();
                amsj[i] = new KeyButtonMappingInstance2();

                if(i < 3)
                {
                    amsja[i] = new AxisMappingInstance();
                }
            }

            // Separate single mapping instances are also created fresh on each call, beside the
            // arrays.
            oamsk = new KeyButtonMappingInstance2();
            oamsj = new KeyButtonMappingInstance2();
            oamsja = new AxisMappingInstance();

            // Both overlays are made Visible but given Height 0. The input handlers treat Height 0
            // as "no assignment in progress", so after this keyboard and joystick input passes
            // through until an overlay receives a height.
            grd_assign_overlay.Height = 0;
            grd_assign_overlay.Visibility = Visibility.Visible;
            grd_assign_overlay_fs.Height = 0;
            grd_assign_overlay_fs.Visibility = Visibility.Visible;

            // These arrays are sized before loading, so the loaders can fill them by index: two
            // entries for each INS coordinate, 18 entries in each c_ch and adf_ch array, and 20 in
            // each ac_ch and aadf_ch array.
            insset.pla = new double[2];
            insset.plo = new double[2];
            insset.tla = new double[2];
            insset.tlo = new double[2];

            fradio.c_ch = new float[18];
            rradio.c_ch = new float[18];
            fradio.adf_ch = new uint[18];
            rradio.adf_ch = new uint[18];
            fradio.ac_ch = new float[20];
            rradio.ac_ch = new float[20];
            fradio.aadf_ch = new uint[20];
            rradio.aadf_ch = new uint[20];

            // LoadSounds runs last and depends on the combo boxes that ActivateModule filled
            // earlier.
            LoadINS();
            LoadENEL();
            LoadRadios();
            LoadCSS();
            LoadIP();
            LoadKB();
            LoadJY();
            LoadSounds();

            return true;
        }

        /// <summary>
        /// Captures keystrokes while either assignment overlay is open. The event is marked handled
        /// so that the key does not also act on other controls. When neither overlay is open, the
        /// key passes through untouched.
        /// </summary>
        private void ContentGrid_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (grd_assign_overlay.Height != 0.0 || grd_assign_overlay_fs.Height != 0.0)
            {
                e.Handled = true;

                Key key = e.Key;
                // While Alt is held, WPF reports Key.System and puts the real key in SystemKey, so
                // this swap lets Alt combinations be captured as the actual key.
                if (key == Key.System)
                {
                    key = e.SystemKey;
                }

                // add_key stores the key in the slot chosen by ctrlid and fscid. It returns false
                // when no slot matches or the slot rejects the key, and then the displayed text
                // stays unchanged.
                var add = add_key(key);

                if (add)
                {
                    // ctrlid 3003 and 3 use the _fs overlay's text box and save button; every
                    // other id uses the main overlay.
                    if (ctrlid != 3003 && ctrlid != 3)
                    {
                        // The first accepted key replaces the placeholder prompt, and each later
                        // key is appended after a "+". For example, two accepted keys after the
                        // prompt display as "First+Second" in their human-readable forms.
                        if (txt_assignment.Text == "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]" || txt_assignment.Text == "[MOVE JOYSTICK AXIS]")
                        {
                            txt_assignment.Text = "";
                        }
                        else
                        {
                            txt_assignment.Text += "+";
                        }
                        txt_assignment.Text += InputMappingSystem2.ConvertVKeyToHumanReadableKey(InputMappingSystem2.KeyToStringMap[key]);
                        // The save button becomes usable only once at least one key has been
                        // accepted.
                        btn_assign_save.IsEnabled = true;
                    }
                    else
                    {
                        if (txt_assignment_fs.Text == "[ENTER KEY COMBO/PRESS JOYSTICK BUTTON]" || txt_assignment_fs.Text == "[MOVE JOYSTICK AXIS]")
                        {
                            txt_assignment_fs.Text = "";
                        }
                        else
                        {
                            txt_assignment_fs.Text += "+";
                        }
                        txt_assignment_fs.Text += InputMappingSystem2.ConvertVKeyToHumanReadableKey(InputMappingSystem2.KeyToStringMap[key]);
                        btn_assign_save_fs.IsEnabled = true;
                    }
                }
            }
            else
            {
                e.Handled = false;
            }


        }

        /// <summary>
        /// Records a joystick axis movement during assignment. Unlike the button and POV handlers,
        /// it checks only the main overlay, so the _fs overlay never captures axes.
        /// </summary>
        void JoystickAxisEvent(int JoystickIndex, string Axis, int State)
        {
            if (this.CheckAccess())
            {
                if (grd_assign_overlay.Height != 0.0)
                {

                    // add_joystick_axis acts only for ctrlid 39, 42 and 45; for any other id it
                    // returns false and the text is left alone.
                    var add = add_joystick_axis(JoystickIndex, Axis, State);

                    if (add)
                    {
                        // The text is replaced rather than appended, showing the slot's full
                        // binding as the slot itself describes it.
                        txt_assignment.Text = add_axis_string();

                        btn_assign_save.IsEnabled = true;
                    }
                }
            }
            else
            {
                // When called off the UI thread, this re-runs the same method on the UI thread
                // with the same arguments, where CheckAccess then succeeds. Dispatcher.Invoke is
                // synchronous, so the polling thread waits until the UI thread has processed the
                // event.
                del_void_int_string_int d = new del_void_int_string_int(JoystickAxisEvent);
                object[] parameters = new object[] { JoystickIndex, Axis, State };
                this.Dispatcher.Invoke
                    (
                        d,
                        DispatcherPriority.Normal,
                        parameters
                    );
            }
        }

        /// <summary>
        /// Records a joystick button press during assignment. Releases (Pressed 0) return at once,
        /// before any thread check, so only presses are ever marshalled to the UI thread.
        /// </summary>
        void JoystickButtonEvent(int JoystickIndex, int ButtonIndex, int Pressed)
        {
            if(Pressed == 0)
            { return; }

            if (this.CheckAccess())
            {

                if (grd_assign_overlay.Height != 0.0 || grd_assign_overlay_fs.Height != 0.0)
                {

                    // The final false marks this as a button event; the POV handler passes true
                    // through the same add_joystick_event.
                    var add = add_joystick_event(JoystickIndex, ButtonIndex, Pressed, false);

                    if (add)
                    {
                        if (ctrlid != 3003 && ctrlid != 3)
                        {
                            // The whole binding text is regenerated from the mapping, replacing
                            // the prompt or any earlier text.
                            txt_assignment.Text = add_event_string();
                            btn_assign_save.IsEnabled = true;
                        }
                        else
                        {
                            txt_assignment_fs.Text = add_event_string();
                            btn_assign_save_fs.IsEnabled = true;
                        }
                    }
                }
            }
            else
            {
                // Same marshalling as the axis handler: a synchronous re-entry on the UI thread
                // with the original arguments.
                InputMappingSystem2.void_int_int_int d2 = new InputMappingSystem2.void_int_int_int(JoystickButtonEvent);
                object[] parameters = new object[] { JoystickIndex, ButtonIndex, Pressed };
                this.Dispatcher.Invoke
                    (
                        d2,
                        DispatcherPriority.Normal,
                        parameters
                    );
            }
        }

        /// <summary>
        /// Records a POV hat reading during assignment. A Data value of -1 returns at once; any
        /// other value is stored with the POV flag set.
        /// </summary>
        void JoystickPOVEvent(int JoystickIndex, int POVid, int Data)
        {
            if (Data == -1)
            { return; }

            if (this.CheckAccess())
            {

                if (grd_assign_overlay.Height != 0.0 || grd_assign_overlay_fs.Height != 0.0)
                {

                    // POVid takes the button index's place in add_joystick_event, and Data carries
                    // the reading, with true marking it as a POV.
                    var add = add_joystick_event(JoystickIndex, POVid, Data, true);

                    if (add)
                    {
                        if (ctrlid != 3003 && ctrlid != 3)
                        {
                            txt_assignment.Text = add_event_string();
                            btn_assign_save.IsEnabled = true;
                        }
                        else
                        {
                            txt_assignment_fs.Text = add_event_string();
                            btn_assign_save_fs.IsEnabled = true;
                        }
                    }
                }
            }
            else
            {
                // Same marshalling as the other handlers, so the display update always happens on
                // the UI thread.
                InputMappingSystem2.void_int_int_int d2 = new InputMappingSystem2.void_int_int_int(JoystickPOVEvent);
                object[] parameters = new object[] { JoystickIndex, POVid, Data };
                this.Dispatcher.Invoke
                    (
                        d2,
                        DispatcherPriority.Normal,
                        parameters
                    );
            }
        }


        /// <summary>
        /// Maps ctrlid 39, 42 or 45 to axis slot 0, 1 or 2 and adds the axis there. The joystick is
        /// identified by its DirectInput InstanceGuid, and its instance name and the axis display
        /// name are stored alongside. The method returns false when ctrlid matches none of the
        /// three or the duplicate check does not pass.
        /// </summary>
        private bool add_joystick_axis(int JSID, string AN, int state)
        {
            bool add = false;

            if (ctrlid == 39)
            {
                // The duplicate check runs against the target slot index, and AddAxis is reached
                // only when it returns true; AddAxis's own result becomes the return value.
                if (check_axis_duplicate(JSID, AN, 0))
                {
                    add = amsja[0].AddAxis(InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, AN, InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, InputMappingSystem2.Joysticks[JSID].Axes[AN].Name);
                }
            }
            if (ctrlid == 42)
            {
                if (check_axis_duplicate(JSID, AN, 1))
                {
                    add = amsja[1].AddAxis(InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, AN, InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, InputMappingSystem2.Joysticks[JSID].Axes[AN].Name);
                }
            }
            if (ctrlid == 45)
            {
                if (check_axis_duplicate(JSID, AN, 2))
                {
                    add = amsja[2].AddAxis(InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceGuid, AN, InputMappingSystem2.Joysticks[JSID].Js.Information.InstanceName, InputMappingSystem2.Joysticks[JSID].Axes[AN].Name);
                }
            }

            return add;
        }

        /// <summary>
        /// Builds the display text for the axis slot selected by ctrlid, using the same 39/42/45 to
        /// 0/1/2 mapping as add_joystick_axis. Any other id yields an empty string.
        /// </summary>
        private string add_axis_string()
        {
            if (ctrlid == 39)
            {
                return amsja[0].GenerateHumanReadableString();
            }
            else if (ctrlid == 42)
            {
                return amsja[1].GenerateHumanReadableString();
            }
            else if (ctrlid == 45)
            {
                return amsja[2].GenerateHumanReadableString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Adds a key to the amsk slot chosen by ctrlid. The slot index mostly equals ctrlid minus
        /// 3001, but ids 3027, 3028, 3039, 3042 and 3045 have no branch and shift the later slots
        /// down. The method returns false for any unmatched id or when the duplicate check fails.
        /// </summary>
        private bool add_key(System.Windows.Input.Key key)
        {
            bool add = false;

            if (ctrlid == 3001)
            {
                // Each branch runs check_key_duplicate against its own slot first, and calls
                // AddKey only when that returns true; AddKey's result is what gets returned.
                if (check_key_duplicate(key, 0))
                {
                    add = amsk[0].AddKey(key);
                }
            }
            else if (ctrlid == 3002)
            {
                if (check_key_duplicate(key, 1))
                {
                    add = amsk[1].AddKey(key);
                }
            }
            else if (ctrlid == 3003)
            {
                // ctrlid 3003 is split by fscid into slots 2, 3 and 4 for fscid 1, 2 and 3. Any
                // other fscid leaves add false, so nothing is recorded.
                if (fscid == 1)
                {
                    if (check_key_duplicate(key, 2))
                    {
                        add = amsk[2].AddKey(key);
                    }
                }
                else if (fscid == 2)
                {
                    if (check_key_duplicate(key, 3))
                    {
                        add = amsk[3].AddKey(key);
                    }
                }
                else if (fscid == 3)
                {
                    if (check_key_duplicate(key, 4))
                    {
                        add = amsk[4].AddKey(key);
                    }
                }

            }
            else if (ctrlid == 3004)
            {
                // From here until the first gap, slot = ctrlid − 3001; for example, 3004 goes to
                // amsk[5].
                if (check_key_duplicate(key, 5))
                {
                    add = amsk[5].AddKey(key);
                }
            }
            else if (ctrlid == 3005)
            {
                if (check_key_duplicate(key, 6))
                {
                    add = amsk[6].AddKey(key);
                }
            }
            else if (ctrlid == 3006)
            {
                if (check_key_duplicate(key, 7))
                {
                    add = amsk[7].AddKey(key);
                }
            }
            else if (ctrlid == 3007)
            {
                if (check_key_duplicate(key, 8))
                {
                    add = amsk[8].AddKey(key);
                }
            }
            else if (ctrlid == 3008)
            {
                if (check_key_duplicate(key, 9))
                {
                    add = amsk[9].AddKey(key);
                }
            }
            else if (ctrlid == 3009)
            {
                if (check_key_duplicate(key, 10))
                {
                    add = amsk[10].AddKey(key);
                }
            }
            else if (ctrlid == 3010)
            {
                if (check_key_duplicate(key, 11))
                {
                    add = amsk[11].AddKey(key);
                }
            }
            else if (ctrlid == 3011)
            {
                if (check_key_duplicate(key, 12))
                {
                    add = amsk[12].AddKey(key);
                }
            }
            else if (ctrlid == 3012)
            {
                if (check_key_duplicate(key, 13))
                {
                    add = amsk[13].AddKey(key);
                }
            }
            else if (ctrlid == 3013)
            {
                if (check_key_duplicate(key, 14))
                {
                    add = amsk[14].AddKey(key);
                }
            }
            else if (ctrlid == 3014)
            {
                if (check_key_duplicate(key, 15))
                {
                    add = amsk[15].AddKey(key);
                }
            }
            else if (ctrlid == 3015)
            {
                if (check_key_duplicate(key, 16))
                {
                    add = amsk[16].AddKey(key);
                }
            }
            else if (ctrlid == 3016)
            {
                if (check_key_duplicate(key, 17))
                {
                    add = amsk[17].AddKey(key);
                }
            }
            else if (ctrlid == 3017)
            {
                if (check_key_duplicate(key, 18))
                {
                    add = amsk[18].AddKey(key);
                }
            }
            else if (ctrlid == 3018)
            {
                if (check_key_duplicate(key, 19))
                {
                    add = amsk[19].AddKey(key);
                }
            }
            else if (ctrlid == 3019)
            {
                if (check_key_duplicate(key, 20))
                {
                    add = amsk[20].AddKey(key);
                }
            }
            else if (ctrlid == 3020)
            {
                if (check_key_duplicate(key, 21))
                {
                    add = amsk[21].AddKey(key);
                }
            }
            else if (ctrlid == 3021)
            {
                if (check_key_duplicate(key, 22))
                {
                    add = amsk[22].AddKey(key);
                }
            }
            else if (ctrlid == 3022)
            {
                if (check_key_duplicate(key, 23))
                {
                    add = amsk[23].AddKey(key);
                }
            }
            else if (ctrlid == 3023)
            {
                if (check_key_duplicate(key, 24))
                {
                    add = amsk[24].AddKey(key);
                }
            }
            else if (ctrlid == 3024)
            {
                if (check_key_duplicate(key, 25))
                {
                    add = amsk[25].AddKey(key);
                }
            }
            else if (ctrlid == 3025)
            {
                if (check_key_duplicate(key, 26))
                {
                    add = amsk[26].AddKey(key);
                }
            }
            else if (ctrlid == 3026)
            {
                if (check_key_duplicate(key, 27))
                {
                    add = amsk[27].AddKey(key);
                }
            }
            else if (ctrlid == 3029)
            {
                // 3027 and 3028 have no branch, so from 3029 on the slot is ctrlid − 3001 − 2; for
                // example, 3029 goes to amsk[28].
                if (check_key_duplicate(key, 28))
                {
                    add = amsk[28].AddKey(key);
                }
            }
            else if (ctrlid == 3030)
            {
                if (check_key_duplicate(key, 29))
                {
                    add = amsk[29].AddKey(key);
                }
            }
            else if (ctrlid == 3031)
            {
                if (check_key_duplicate(key, 30))
                {
                    add = amsk[30].AddKey(key);
                }
            }
            else if (ctrlid == 3032)
            {
                if (check_key_duplicate(key, 31))
                {
                    add = amsk[31].AddKey(key);
                }
            }
            else if (ctrlid == 3033)
            {
                if (check_key_duplicate(key, 32))
                {
                    add = amsk[32].AddKey(key);
                }
            }
            else if (ctrlid == 3034)
            {
                if (check_key_duplicate(key, 33))
                {
                    add = amsk[33].AddKey(key);
                }
            }
            else if (ctrlid == 3035)
            {
                if (check_key_duplicate(key, 34))
                {
                    add = amsk[34].AddKey(key);
                }
            }
            else if (ctrlid == 3036)
            {
                if (check_key_duplicate(key, 35))
                {
                    add = amsk[35].AddKey(key);
                }
            }
            else if (ctrlid == 3037)
            {
                if (check_key_duplicate(key, 36))
                {
                    add = amsk[36].AddKey(key);
                }
            }
            else if (ctrlid == 3038)
            {
                if (check_key_duplicate(key, 37))
                {
                    add = amsk[37].AddKey(key);
                }
            }
            else if (ctrlid == 3040)
            {
                // 3039 has no branch, so 3040 goes to amsk[38].
                if (check_key_duplicate(key, 38))
                {
                    add = amsk[38].AddKey(key);
                }
            }
            else if (ctrlid == 3041)
            {
                if (check_key_duplicate(key, 39))
                {
                    add = amsk[39].AddKey(key);
                }
            }
            else if (ctrlid == 3043)
            {
                // 3042 has no branch, so 3043 goes to amsk[40].
                if (check_key_duplicate(key, 40))
                {
                    add = amsk[40].AddKey(key);
                }
            }
            else if (ctrlid == 3044)
            {
                if (check_key_duplicate(key, 41))
                {
                    add = amsk[41].AddKey(key);
                }
            }
            else if (ctrlid == 3046)
            {
                // 3045 has no branch, so 3046 goes to amsk[42], continuing up to 3057 at amsk[53],
                // the last of the 54 slots.
                if (check_key_duplicate(key, 42))
                {
                    add = amsk[42].AddKey(key);
                }
            }
            else if (ctrlid == 3047)
            {
                if (check_key_duplicate(key, 43))
                {
                    add = amsk[43].AddKey(key);
                }
            }
            else if (ctrlid == 3048)
            {
                if (check_key_duplicate(key, 44))
                {
                    add = amsk[44].AddKey(key);
                }
            }
            else if (ctrlid == 3049)
            {
                if (check_key_duplicate(key, 45))
                {
                    add = amsk[45].AddKey(key);
                }
            }
            else if (ctrlid == 3050)
            {
                if (check_key_duplicate(key, 46))
                {
                    add = amsk[46].AddKey(key);
                }
            }
            else if (ctrlid == 3051)
            {
                if (check_key_duplicate(key, 47))
                {
                    add = amsk[47].AddKey(key);
                }
            }
            else if (ctrlid == 3052)
            {
                if (check_key_duplicate(key, 48))
                {
                    add = amsk[48].AddKey(key);
                }
            }
            else if (ctrlid == 3053)
            {
                if (check_key_duplicate(key, 49))
                {
                    add = amsk[49].AddKey(key);
                }
            }
            else if (ctrlid == 3054)
            {
                if (check_key_duplicate(key, 50))
                {
                    add = amsk[50].AddKey(key);
                }
            }
            else if (ctrlid == 3055)
            {
                if (check_key_duplicate(key, 51))
                {
                    add = amsk[51].AddKey(key);
                }
            }
            else if (ctrlid == 3056)
            {
                if (check_key_duplicate(key, 52))
                {
                    add = amsk[52].AddKey(key);
                }
            }
            else if (ctrlid == 3057)
            {
                if (check_key_duplicate(key, 53))
                {
                    add = amsk[53].AddKey(key);
                }
            }

            // Still false when ctrlid matched no branch, which tells PreviewKeyDown to leave the
            // assignment text unchanged.
            return add;
        }

    }
}
