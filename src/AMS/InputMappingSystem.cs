using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Threading;
using SharpDX.DirectInput;
using SharpDX;

namespace AMS
{
    /// <summary>
    /// Any use produces a compiler warning. This class reads buttons and axes only, so POV hats get
    /// no events.
    /// </summary>
    [Obsolete("This has been replaced by InputMappingSystem2 to allow support for the POV switch.")]
    class InputMappingSystem
    {
        #region Enumerations, Internal Objects, Delegates

        /// <summary>
        /// PreviousState is the state last reported to the handler, or the startup state; changes
        /// are detected against it.
        /// </summary>
        public class Button
        {
            public string Name;                                 // pretty name

            public bool PreviousState;                          // previous button state

            public int Offset;                                  // offset of the button

            public void SetState(bool State)                    // for invoking
            {
                PreviousState = State;
            }
        }

        public class Axis
        {
            public string Name;                                 // pretty name

            public int Offset;                                  // offset of the axis

            public int PreviousState;                           // previous axis state

            public void SetState(int State)                     // for invoking
            {
                PreviousState = State;
            }
        }

        /// <summary>
        /// Buttons are keyed by DirectInput instance number, and Axes by the names AxisGuidToString
        /// returns, one entry per name.
        /// </summary>
        public class JoystickObject
        {
            public Joystick Js;                                 // actual joystick device object

            public Dictionary<int, Button> Buttons;             // dictionary of buttons

            public Dictionary<string, Axis> Axes;               // dictionary of axes

            public JoystickObject()
            {
                Buttons = new Dictionary<int, Button>();
                Axes = new Dictionary<string, Axis>();
            }

            /// <summary>
            /// Runs on the finalizer thread when the collector reclaims the object; the IsDisposed
            /// check skips a device that was already disposed.
            /// </summary>
            ~JoystickObject()
            {
                if (Js != null && !Js.IsDisposed)
                    Js.Unacquire();
            }
        }

        /// <summary>
        /// Handles button state changes. First parameter is index into Joysticks. Second parameter is the button index into Joysticks[index].Buttons dictionary. 
        /// Third parameter is the new button state where a "false" state represents the button being pressed.
        /// </summary>
        public delegate void void_int_int_bool(int arg1, int arg2, bool arg3);

        /// <summary>
        /// Handles axis state changes. First parameter is index into Joysticks. Second parameter is the axis name, one of "RxAxis," "RyAxis," "RzAxis," "slider," 
        /// "XAxis," "YAxis," or "ZAxis." Third parameter is the new axis position.
        /// </summary>
        public delegate void void_int_string_int(int arg1, string arg2, int arg3);

        #endregion

        #region Events, Variables

        /// <summary>
        /// How long to sleep the polling thread between each Joystick.Poll()
        /// </summary>
        static int PollSleepTime;

        /// <summary>
        /// How much an axis's state has to change by before we trigger an axis changed event.
        /// </summary>
        static int MinimumAxisDelta;

        /// <summary>
        /// Dictionary mapping System.Windows.Input.Key variables to Strings with user friendly names. Most notable, numbers on the keyboard and the numpad look the same. 
        /// We display "VK_NUMPAD#" and "#" respectively.
        /// </summary>
        public static Dictionary<System.Windows.Input.Key, string> KeyToStringMap;

        /// <summary>
        /// Convenience variable holding the inverse of the KeyToStringMap variable. Maps strings to System.Windows.Input.Keys.
        /// </summary>
        public static Dictionary<string, System.Windows.Input.Key> StringToKeyMap;

        /// <summary>
        /// A reference to the main DirectInput object.
        /// </summary>
        static DirectInput directinput;

        /// <summary>
        /// Thread for polling joysticks for change events.
        /// </summary>
        static Thread jsthread;

        /// <summary>
        /// Flag variable for indicating the polling thread needs to be stopped.
        /// </summary>
        static bool endjsthread = false;

        /// <summary>
        /// Instance variable to the void_int_int_bool delegate.
        /// </summary>
        static void_int_int_bool JoystickEventHandler;

        /// <summary>
        /// Instance variable to the void_int_string_int delegate.
        /// </summary>
        static void_int_string_int JoystickAxisHandler;

        /// <summary>
        /// List of JoystickObject instances. The index of each element should never change outside of restarting the input mapping system.
        /// </summary>
        public static List<JoystickObject> Joysticks;

        #endregion

        #region Initialize/Cleanup Functions

        /// <summary>
        /// Call this to initialize the AMS. Sets up event handlers.
        /// </summary>
        /// <param name="JsEventHandler">If not null, will be called when joystick detects a change in the state of a button.</param>
        /// <param name="jsAxisHandler">If not null, will be called when joystick detects a change in the position of an axis</param>
        public static void InitializeInputMappingSystem(void_int_int_bool JsEventHandler = null, void_int_string_int jsAxisHandler = null, int SleepTime = 200, int MinimumDelta = 1024)
        {
            // Both maps are rebuilt on each initialize. Letters are lower case, top-row digits are
            // bare and numpad digits use VK_NUMPAD#, so the two digit rows stay distinct.
            KeyToStringMap = new Dictionary<System.Windows.Input.Key, string>();
            KeyToStringMap[System.Windows.Input.Key.A] = "a";
            KeyToStringMap[System.Windows.Input.Key.B] = "b";
            KeyToStringMap[System.Windows.Input.Key.C] = "c";
            KeyToStringMap[System.Windows.Input.Key.D] = "d";
            KeyToStringMap[System.Windows.Input.Key.E] = "e";
            KeyToStringMap[System.Windows.Input.Key.F] = "f";
            KeyToStringMap[System.Windows.Input.Key.G] = "g";
            KeyToStringMap[System.Windows.Input.Key.H] = "h";
            KeyToStringMap[System.Windows.Input.Key.I] = "i";
            KeyToStringMap[System.Windows.Input.Key.J] = "j";
            KeyToStringMap[System.Windows.Input.Key.K] = "k";
            KeyToStringMap[System.Windows.Input.Key.L] = "l";
            KeyToStringMap[System.Windows.Input.Key.M] = "m";
            KeyToStringMap[System.Windows.Input.Key.N] = "n";
            KeyToStringMap[System.Windows.Input.Key.O] = "o";
            KeyToStringMap[System.Windows.Input.Key.P] = "p";
            KeyToStringMap[System.Windows.Input.Key.Q] = "q";
            KeyToStringMap[System.Windows.Input.Key.R] = "r";
            KeyToStringMap[System.Windows.Input.Key.S] = "s";
            KeyToStringMap[System.Windows.Input.Key.T] = "t";
            KeyToStringMap[System.Windows.Input.Key.U] = "u";
            KeyToStringMap[System.Windows.Input.Key.V] = "v";
            KeyToStringMap[System.Windows.Input.Key.W] = "w";
            KeyToStringMap[System.Windows.Input.Key.X] = "x";
            KeyToStringMap[System.Windows.Input.Key.Y] = "y";
            KeyToStringMap[System.Windows.Input.Key.Z] = "z";
            KeyToStringMap[System.Windows.Input.Key.D1] = "1";
            KeyToStringMap[System.Windows.Input.Key.D2] = "2";
            KeyToStringMap[System.Windows.Input.Key.D3] = "3";
            KeyToStringMap[System.Windows.Input.Key.D4] = "4";
            KeyToStringMap[System.Windows.Input.Key.D5] = "5";
            KeyToStringMap[System.Windows.Input.Key.D6] = "6";
            KeyToStringMap[System.Windows.Input.Key.D7] = "7";
            KeyToStringMap[System.Windows.Input.Key.D8] = "8";
            KeyToStringMap[System.Windows.Input.Key.D9] = "9";
            KeyToStringMap[System.Windows.Input.Key.D0] = "0";
            KeyToStringMap[System.Windows.Input.Key.NumPad0] = "VK_NUMPAD0";
            KeyToStringMap[System.Windows.Input.Key.NumPad1] = "VK_NUMPAD1";
            KeyToStringMap[System.Windows.Input.Key.NumPad2] = "VK_NUMPAD2";
            KeyToStringMap[System.Windows.Input.Key.NumPad3] = "VK_NUMPAD3";
            KeyToStringMap[System.Windows.Input.Key.NumPad4] = "VK_NUMPAD4";
            KeyToStringMap[System.Windows.Input.Key.NumPad5] = "VK_NUMPAD5";
            KeyToStringMap[System.Windows.Input.Key.NumPad6] = "VK_NUMPAD6";
            KeyToStringMap[System.Windows.Input.Key.NumPad7] = "VK_NUMPAD7";
            KeyToStringMap[System.Windows.Input.Key.NumPad8] = "VK_NUMPAD8";
            KeyToStringMap[System.Windows.Input.Key.NumPad9] = "VK_NUMPAD9";
            KeyToStringMap[System.Windows.Input.Key.Capital] = "Caps_Lock";
            KeyToStringMap[System.Windows.Input.Key.Divide] = "VK_DIVIDE";
            KeyToStringMap[System.Windows.Input.Key.Multiply] = "VK_MULTIPLY";
            KeyToStringMap[System.Windows.Input.Key.Subtract] = "VK_SUBTRACT";
            KeyToStringMap[System.Windows.Input.Key.Add] = "VK_ADD";
            KeyToStringMap[System.Windows.Input.Key.Decimal] = "Num_del";
            KeyToStringMap[System.Windows.Input.Key.Back] = "Backspace";
            KeyToStringMap[System.Windows.Input.Key.Tab] = "Tab";
            KeyToStringMap[System.Windows.Input.Key.Pause] = "VK_PAUSE";
            KeyToStringMap[System.Windows.Input.Key.Oem4] = "VK_LBRACKET";
            KeyToStringMap[System.Windows.Input.Key.Oem6] = "VK_RBRACKET";
            KeyToStringMap[System.Windows.Input.Key.OemPlus] = "VK_PLUS";
            KeyToStringMap[System.Windows.Input.Key.OemPeriod] = "VK_PERIOD";
            KeyToStringMap[System.Windows.Input.Key.Oem3] = "VK_TILDE";
            KeyToStringMap[System.Windows.Input.Key.OemComma] = "VK_COMMA";
            KeyToStringMap[System.Windows.Input.Key.Oem1] = "VK_SEMICOLON";
            KeyToStringMap[System.Windows.Input.Key.Oem7] = "VK_QUOTE";
            KeyToStringMap[System.Windows.Input.Key.Return] = "Enter";
            KeyToStringMap[System.Windows.Input.Key.LeftShift] = "Shift";
            KeyToStringMap[System.Windows.Input.Key.RightShift] = "Shift";
            KeyToStringMap[System.Windows.Input.Key.LeftCtrl] = "Ctrl";
            KeyToStringMap[System.Windows.Input.Key.RightCtrl] = "Ctrl";
            KeyToStringMap[System.Windows.Input.Key.Oem102] = "VK_BACKSLASH";
            KeyToStringMap[System.Windows.Input.Key.Oem2] = "VK_SLASH";
            KeyToStringMap[System.Windows.Input.Key.OemMinus] = "VK_MINUS";
            KeyToStringMap[System.Windows.Input.Key.Scroll] = "Scroll_Lock";
            KeyToStringMap[System.Windows.Input.Key.Return] = "Enter";
            KeyToStringMap[System.Windows.Input.Key.Escape] = "Esc";
            KeyToStringMap[System.Windows.Input.Key.F1] = "F1";
            KeyToStringMap[System.Windows.Input.Key.F2] = "F2";
            KeyToStringMap[System.Windows.Input.Key.F3] = "F3";
            KeyToStringMap[System.Windows.Input.Key.F4] = "F4";
            KeyToStringMap[System.Windows.Input.Key.F5] = "F5";
            KeyToStringMap[System.Windows.Input.Key.F6] = "F6";
            KeyToStringMap[System.Windows.Input.Key.F7] = "F7";
            KeyToStringMap[System.Windows.Input.Key.F8] = "F8";
            KeyToStringMap[System.Windows.Input.Key.F9] = "F9";
            KeyToStringMap[System.Windows.Input.Key.F10] = "F10";
            KeyToStringMap[System.Windows.Input.Key.F11] = "F11";
            KeyToStringMap[System.Windows.Input.Key.F12] = "F12";
            KeyToStringMap[System.Windows.Input.Key.Space] = "Space";

            StringToKeyMap = new Dictionary<string, System.Windows.Input.Key>();
            foreach (KeyValuePair<System.Windows.Input.Key, string> entry in KeyToStringMap)
            {
                // Left and right Shift, and left and right Ctrl, share a name, and without this
                // check Add would throw on the second one. "Shift" and "Ctrl" map back to
                // whichever key the enumeration yields first.
                if (!StringToKeyMap.ContainsKey(entry.Value))
                    StringToKeyMap.Add(entry.Value, entry.Key);
            }

            // All settings and handlers are stored before InitializeDirectInput, because it starts
            // the polling thread that reads them.
            PollSleepTime = SleepTime;
            JoystickEventHandler = JsEventHandler;
            JoystickAxisHandler = jsAxisHandler;
            MinimumAxisDelta = MinimumDelta;
            InitializeDirectInput();
        }

        /// <summary>
        /// Converts VK_ style keys back to human readable ones, and also undoes some changes done to them to work with DirectInput.
        /// </summary>
        /// <param name="Key">The VK key name</param>
        public static string ConvertVKeyToHumanReadableKey(string Key)
        {
            // Names are matched as substrings, so a longer string is converted in place; "Shift
            // VK_COMMA" becomes "Shift ,". Names with no entry here, such as VK_MULTIPLY, pass
            // through unchanged. For the names both methods list, this undoes
            // ConvertHumanReadableKeyToVKey.
            Key = Key.Replace("VK_MINUS", "-");
            Key = Key.Replace("VK_BACKSLASH", "\\");
            Key = Key.Replace("VK_SLASH", "/");
            Key = Key.Replace("VK_QUOTE", "'");
            Key = Key.Replace("VK_SEMICOLON", ";");
            Key = Key.Replace("VK_COMMA", ",");
            Key = Key.Replace("VK_TILDE", "`");
            Key = Key.Replace("VK_PERIOD", ".");
            Key = Key.Replace("VK_PLUS", "=");
            Key = Key.Replace("VK_RBRACKET", "]");
            Key = Key.Replace("VK_LBRACKET", "[");
            Key = Key.Replace("VK_PAUSE", "pause");
            Key = Key.Replace("VK_ADD", "add");
            Key = Key.Replace("VK_SUBTRACT", "subtract");
            Key = Key.Replace("VK_DIVIDE", "divide");
            Key = Key.Replace("VK_NUMPAD0", "Num_0");
            Key = Key.Replace("VK_NUMPAD1", "Num_1");
            Key = Key.Replace("VK_NUMPAD2", "Num_2");
            Key = Key.Replace("VK_NUMPAD3", "Num_3");
            Key = Key.Replace("VK_NUMPAD4", "Num_4");
            Key = Key.Replace("VK_NUMPAD5", "Num_5");
            Key = Key.Replace("VK_NUMPAD6", "Num_6");
            Key = Key.Replace("VK_NUMPAD7", "Num_7");
            Key = Key.Replace("VK_NUMPAD8", "Num_8");
            Key = Key.Replace("VK_NUMPAD9", "Num_9");

            return Key;
        }

        /// <summary>
        /// Converts a human readable key name into a VK key name
        /// </summary>
        /// <param name="Key">The human readable key name</param>
        public static string ConvertHumanReadableKeyToVKey(string Key)
        {
            // Replace matches substrings anywhere, so several keys in one string are all
            // converted; "Ctrl -" becomes "Ctrl VK_MINUS", and any name containing "add" is
            // rewritten too. The order holds because every inserted VK name is upper case and
            // contains none of the later search strings, and a new entry must keep that. A null
            // Key throws.
            Key = Key.Replace("-", "VK_MINUS");
            Key = Key.Replace("\\", "VK_BACKSLASH");
            Key = Key.Replace("/", "VK_SLASH");
            Key = Key.Replace("'", "VK_QUOTE");
            Key = Key.Replace(";", "VK_SEMICOLON");
            Key = Key.Replace(",", "VK_COMMA");
            Key = Key.Replace("`", "VK_TILDE");
            Key = Key.Replace(".", "VK_PERIOD");
            Key = Key.Replace("=", "VK_PLUS");
            Key = Key.Replace("]", "VK_RBRACKET");
            Key = Key.Replace("[", "VK_LBRACKET");
            Key = Key.Replace("pause", "VK_PAUSE");
            Key = Key.Replace("add", "VK_ADD");
            Key = Key.Replace("subtract", "VK_SUBTRACT");
            Key = Key.Replace("divide", "VK_DIVIDE");
            Key = Key.Replace("Num_0", "VK_NUMPAD0");
            Key = Key.Replace("Num_1", "VK_NUMPAD1");
            Key = Key.Replace("Num_2", "VK_NUMPAD2");
            Key = Key.Replace("Num_3", "VK_NUMPAD3");
            Key = Key.Replace("Num_4", "VK_NUMPAD4");
            Key = Key.Replace("Num_5", "VK_NUMPAD5");
            Key = Key.Replace("Num_6", "VK_NUMPAD6");
            Key = Key.Replace("Num_7", "VK_NUMPAD7");
            Key = Key.Replace("Num_8", "VK_NUMPAD8");
            Key = Key.Replace("Num_9", "VK_NUMPAD9");

            return Key;
        }

        /// <summary>
        /// Call to tear down the Input Mapping System. Stops its polling thread and releases the hold on input devices.
        /// </summary>
        public static void CleanupInputMappingSystem()
        {
            CleanupDirectInput();
        }

        #endregion

        #region DirectInput

        /// <summary>
        /// Axes objects have a GUID associated with them that never changes. This function takes that GUID and returns a string we can use to refer to it in a 
        /// non-error prone way.
        /// </summary>
        static string AxisGuidToString(Guid guid)
        {
            // Careful, some items can have multiple GUIDs. The sequencing of the if statemnets here is to account for that

            if (guid == ObjectGuid.XAxis) return "XAxis";
            if (guid == ObjectGuid.Slider) return "slider";
            if (guid == ObjectGuid.YAxis) return "YAxis";
            if (guid == ObjectGuid.ZAxis) return "ZAxis";
            if (guid == ObjectGuid.RxAxis) return "RxAxis";
            if (guid == ObjectGuid.RyAxis) return "RyAxis";
            if (guid == ObjectGuid.RzAxis) return "RzAxis";

            // An empty string marks an object that is not one of these axes; InitializeDirectInput
            // skips those.
            return "";
        }

        /// <summary>
        /// Initializes the DirectInput object, enumerates connected Joystick objects, starts the polling process thread.
        /// </summary>
        static void InitializeDirectInput()
        {
            directinput = new DirectInput();
            Joysticks = new List<JoystickObject>();

            // Find Joysticks
            foreach (var deviceInstance in directinput.GetDevices(DeviceClass.GameControl, DeviceEnumerationFlags.AttachedOnly))
            {
                JoystickObject joystickObject = new JoystickObject();

                // Instantiate the Joystick
                joystickObject.Js = new Joystick(directinput, deviceInstance.InstanceGuid);
                // Absolute mode makes readings positions rather than movement since the last read,
                // which the delta comparison in jsproc depends on.
                joystickObject.Js.Properties.AxisMode = DeviceAxisMode.Absolute;
                joystickObject.Js.Acquire();

                JoystickState currState = joystickObject.Js.GetCurrentState();
                int buttonIndex = 0;

                // Find the buttons
                foreach (var deviceObject in joystickObject.Js.GetObjects())
                {
                    // Buttons
                    if (deviceObject.ObjectType == ObjectGuid.Button)
                    {
                        Button button = new Button();
                        button.Name = deviceObject.Name;
                        button.Offset = deviceObject.Offset;
                        // Seeded from the current state so a button already held at startup raises
                        // no event on the first poll. buttonIndex follows the order in which
                        // GetObjects lists buttons, which is taken to match the order of
                        // currState.Buttons.
                        button.PreviousState = currState.Buttons[buttonIndex++];  // initialize so we don't jump to a bad conclusion

                        // jsproc looks a button up by its position in the state's Buttons array,
                        // so a button only gets events when its DirectInput instance number equals
                        // that position.
                        joystickObject.Buttons[deviceObject.ObjectId.InstanceNumber] = button;
                    }

                    // Axes
                    string axisName = AxisGuidToString(deviceObject.ObjectType);
                    // The first object for each axis name wins. jsproc reads only Sliders[0] for
                    // "slider", so further sliders get no events.
                    if (axisName != "" && !joystickObject.Axes.ContainsKey(axisName))
                    {
                        Axis ax = new Axis();
                        ax.Name = deviceObject.Name;
                        // Unlike buttons, the baseline is zero rather than the current position.
                        // Any axis resting at least MinimumAxisDelta from zero therefore reports
                        // on the first poll; with the default 1024, a reading of 30000 does.
                        ax.PreviousState = 0;   // initialize so we don't jump to a bad conclusion
                        ax.Offset = deviceObject.Offset;

                        joystickObject.Axes[axisName] = ax;
                    }
                }

                Joysticks.Add(joystickObject);
            }

            // A new Thread is a foreground thread, so the process keeps running until
            // CleanupInputMappingSystem sets endjsthread and the loop exits.
            jsthread = new Thread(jsproc);
            jsthread.Start();
        }

        static void jsproc()
        {
            while (!endjsthread)
            {
                // The count is read once per pass; Joysticks is only cleared after this thread has
                // been joined.
                int count = Joysticks.Count;

                for (int i = 0; i < count; ++i)
                {
                    // One try per joystick: a failing read skips only that joystick for this pass,
                    // and it is read again on the next pass.
                    try
                    {
                        // If state has changed, iterate over all buttons and send events
                        JoystickState currState = Joysticks[i].Js.GetCurrentState();

                        int numButtons = currState.Buttons.Length;
                        for (int button = 0; button < numButtons; ++button)
                        {
                            // State positions with no Button entry are skipped.
                            if (Joysticks[i].Buttons.ContainsKey(button) && currState.Buttons[button] != Joysticks[i].Buttons[button].PreviousState)
                            {
                                // Handlers run on this polling thread, not on the thread that
                                // called InitializeInputMappingSystem.
                                if (JoystickEventHandler != null)
                                    JoystickEventHandler(i, button, currState.Buttons[button]);

                                // The new state is stored only after the handler returns. If the
                                // handler throws, the catch below skips the rest of this joystick
                                // and the same change is reported again next pass.
                                Joysticks[i].Buttons[button].SetState(currState.Buttons[button]);
                            }
                        }

                        // Now check the axes
                        foreach (var kv in Joysticks[i].Axes)
                        {
                            // Deadzone so we don't overload sending axis moved events
                            bool changed = false;
                            int pos = 0;

                            switch (kv.Key)
                            {
                                case "RxAxis":
                                    // The baseline moves only when an event fires, so slow drift
                                    // adds up until it crosses the threshold. With delta 1024 and
                                    // baseline 32000, a reading of 32900 is ignored, while 33100
                                    // fires and becomes the new baseline.
                                    if (Math.Abs(currState.RotationX - kv.Value.PreviousState) >= MinimumAxisDelta)
                                    {
                                        changed = true;
                                        pos = currState.RotationX;
                                    }
                                    break;
                                case "RyAxis":
                                    if (Math.Abs(currState.RotationY - kv.Value.PreviousState) >= MinimumAxisDelta)
                                    {
                                        changed = true;
                                        pos = currState.RotationY;
                                    }
                                    break;
                                case "RzAxis":
                                    if (Math.Abs(currState.RotationZ - kv.Value.PreviousState) >= MinimumAxisDelta)
                                    {
                                        changed = true;
                                        pos = currState.RotationZ;
                                    }
                                    break;
                                case "XAxis":
                                    if (Math.Abs(currState.X - kv.Value.PreviousState) >= MinimumAxisDelta)
                                    {
                                        changed = true;
                                        pos = currState.X;
                                    }
                                    break;
                                case "YAxis":
                                    if (Math.Abs(currState.Y - kv.Value.PreviousState) >= MinimumAxisDelta)
                                    {
                                        changed = true;
                                        pos = currState.Y;
                                    }
                                    break;
                                case "ZAxis":
                                    if (Math.Abs(currState.Z - kv.Value.PreviousState) >= MinimumAxisDelta)
                                    {
                                        changed = true;
                                        pos = currState.Z;
                                    }
                                    break;
                                case "slider":
                                    if (Math.Abs(currState.Sliders[0] - kv.Value.PreviousState) >= MinimumAxisDelta)
                                    {
                                        changed = true;
                                        pos = currState.Sliders[0];
                                    }
                                    break;
                                default:
                                    break;
                            }

                            if (changed)
                            {
                                // Axes store the new position before the handler runs, so an axis
                                // change whose handler throws is not reported again. SetState
                                // alters the Axis object, not the dictionary, so the enumeration
                                // stays valid.
                                kv.Value.SetState(pos);
                                if (JoystickAxisHandler != null)
                                    JoystickAxisHandler(i, kv.Key, pos);
                            }
                        }
                    }
                    catch
                    {
                        // Empty catch block to skip a bad element
                    }
                }

                // Buttons are sampled, not queued: with the default 200 ms, a press and release
                // that both fall within one sleep produce no event.
                Thread.Sleep(PollSleepTime);
            }
        }

        /// <summary>
        /// Teardown the DirectInput and Input Mapping System.
        /// </summary>
        static void CleanupDirectInput()
        {
            if (jsthread != null && jsthread.IsAlive)
            {
                // Join waits for the current pass to end, handlers and the sleep included, so
                // cleanup can take up to PollSleepTime. A handler that waits on the calling thread
                // keeps it blocked.
                endjsthread = true;
                jsthread.Join();
                // Reset so that a thread started by a later initialize does not exit at once.
                endjsthread = false;
            }

            // Cleared only after the thread has stopped, so the loop never indexes a list being
            // emptied. Each device is released first, so the JoystickObject finalizer skips it.
            foreach (JoystickObject joystickObject in Joysticks)
            {
                joystickObject.Js.Unacquire();
                joystickObject.Js.Dispose();
            }
            Joysticks.Clear();

            // Disposed last, after the thread that reads from its devices has ended.
            if (directinput != null)
                directinput.Dispose();
        }

        #endregion
    }
}
