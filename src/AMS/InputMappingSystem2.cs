using System;
using System.Collections.Generic;
// SharpDX.DirectInput has a Key of its own.
using Key = System.Windows.Input.Key;
using System.Threading;
using SharpDX.DirectInput;

namespace AMS
{
    /// <summary>
    /// Replaces InputMappingSystem. It reads buttons, POV hats and axes, and reports each change to
    /// the handler of its kind.
    /// </summary>
    public static class InputMappingSystem2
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
        }

        public class POV
        {
            public string Name;                                 // pretty name

            public int PreviousState;                           // previous hat value, -1 when centred
        }

        public class Axis
        {
            public string Name;                                 // pretty name

            public int PreviousState;                           // previous axis state
        }

        /// <summary>
        /// Buttons and POVs are keyed by DirectInput instance number, and Axes by the names
        /// AxisGuidToString returns, one entry per name.
        /// </summary>
        public class JoystickObject
        {
            public Joystick Js;                                 // actual joystick device object

            public Dictionary<int, Button> Buttons;             // dictionary of buttons

            public Dictionary<int, POV> POVs;                   // dictionary of hats

            public Dictionary<string, Axis> Axes;               // dictionary of axes

            public JoystickObject()
            {
                Buttons = new Dictionary<int, Button>();
                POVs = new Dictionary<int, POV>();
                Axes = new Dictionary<string, Axis>();
            }

            ~JoystickObject()
            {
                if (Js != null && !Js.IsDisposed)
                    Js.Unacquire();
            }
        }

        /// <summary>
        /// Handles button and hat changes. First parameter is index into Joysticks. Second parameter is the button or hat index into Joysticks[index].Buttons or
        /// Joysticks[index].POVs. Third parameter is 1 for a pressed button and 0 for a released one, or the hat's new value, -1 when it is centred.
        /// </summary>
        public delegate void void_int_int_int(int arg1, int arg2, int arg3);

        /// <summary>
        /// Handles axis state changes. First parameter is index into Joysticks. Second parameter is the axis name, one of "RxAxis," "RyAxis," "RzAxis," "slider,"
        /// "XAxis," "YAxis," or "ZAxis." Third parameter is the new axis position.
        /// </summary>
        public delegate void void_int_string_int(int arg1, string arg2, int arg3);

        #endregion

        #region Events, Variables

        /// <summary>
        /// How long to sleep the polling thread between each pass over the joysticks.
        /// </summary>
        static int PollSleepTime;

        /// <summary>
        /// How much an axis's state has to change by before we trigger an axis changed event.
        /// </summary>
        static int MinimumAxisDelta;

        /// <summary>
        /// Dictionary mapping System.Windows.Input.Key variables to the names keyboard.cfg stores. Numbers on the keyboard and the numpad look the same,
        /// so we store "#" and "VK_NUMPAD#" respectively.
        /// </summary>
        public static Dictionary<Key, string> KeyToStringMap;

        /// <summary>
        /// The inverse of KeyToStringMap. Where two keys share a name, the name maps back to the first of them.
        /// </summary>
        public static Dictionary<string, Key> StringToKeyMap;

        static DirectInput directinput;

        static Thread jsthread;

        /// <summary>
        /// Flag variable for indicating the polling thread needs to be stopped.
        /// </summary>
        static volatile bool endjsthread = false;

        static void_int_int_int JoystickButtonHandler;

        static void_int_int_int JoystickPOVHandler;

        static void_int_string_int JoystickAxisHandler;

        /// <summary>
        /// List of JoystickObject instances. The index of each element should never change outside of restarting the input mapping system.
        /// </summary>
        public static List<JoystickObject> Joysticks;

        #endregion

        #region Initialize/Cleanup Functions

        /// <summary>
        /// Call this to initialize the AMS. Builds the key maps, enumerates the attached joysticks and starts polling them.
        /// </summary>
        /// <param name="JsButtonHandler">If not null, will be called when a joystick button is pressed or released.</param>
        /// <param name="JsPOVHandler">If not null, will be called when a POV hat changes direction.</param>
        /// <param name="JsAxisHandler">If not null, will be called when an axis moves by at least MinimumDelta.</param>
        public static void InitializeInputMappingSystem(void_int_int_int JsButtonHandler = null, void_int_int_int JsPOVHandler = null, void_int_string_int JsAxisHandler = null, int SleepTime = 200, int MinimumDelta = 1024)
        {
            // The names are those of InputMappingSystem, with Alt added, because an Alt
            // combination is recorded with Alt as one of its keys.
            KeyToStringMap = new Dictionary<Key, string>();
            for (Key key = Key.A; key <= Key.Z; key++)
                KeyToStringMap[key] = key.ToString().ToLowerInvariant();
            for (Key key = Key.D0; key <= Key.D9; key++)
                KeyToStringMap[key] = (key - Key.D0).ToString();
            for (Key key = Key.NumPad0; key <= Key.NumPad9; key++)
                KeyToStringMap[key] = "VK_NUMPAD" + (key - Key.NumPad0);
            for (Key key = Key.F1; key <= Key.F12; key++)
                KeyToStringMap[key] = key.ToString();
            KeyToStringMap[Key.Capital] = "Caps_Lock";
            KeyToStringMap[Key.Divide] = "VK_DIVIDE";
            KeyToStringMap[Key.Multiply] = "VK_MULTIPLY";
            KeyToStringMap[Key.Subtract] = "VK_SUBTRACT";
            KeyToStringMap[Key.Add] = "VK_ADD";
            KeyToStringMap[Key.Decimal] = "Num_del";
            KeyToStringMap[Key.Back] = "Backspace";
            KeyToStringMap[Key.Tab] = "Tab";
            KeyToStringMap[Key.Pause] = "VK_PAUSE";
            KeyToStringMap[Key.Oem4] = "VK_LBRACKET";
            KeyToStringMap[Key.Oem6] = "VK_RBRACKET";
            KeyToStringMap[Key.OemPlus] = "VK_PLUS";
            KeyToStringMap[Key.OemPeriod] = "VK_PERIOD";
            KeyToStringMap[Key.Oem3] = "VK_TILDE";
            KeyToStringMap[Key.OemComma] = "VK_COMMA";
            KeyToStringMap[Key.Oem1] = "VK_SEMICOLON";
            KeyToStringMap[Key.Oem7] = "VK_QUOTE";
            KeyToStringMap[Key.Return] = "Enter";
            KeyToStringMap[Key.LeftShift] = "Shift";
            KeyToStringMap[Key.RightShift] = "Shift";
            KeyToStringMap[Key.LeftCtrl] = "Ctrl";
            KeyToStringMap[Key.RightCtrl] = "Ctrl";
            KeyToStringMap[Key.LeftAlt] = "Alt";
            KeyToStringMap[Key.RightAlt] = "Alt";
            KeyToStringMap[Key.Oem102] = "VK_BACKSLASH";
            KeyToStringMap[Key.Oem2] = "VK_SLASH";
            KeyToStringMap[Key.OemMinus] = "VK_MINUS";
            KeyToStringMap[Key.Scroll] = "Scroll_Lock";
            KeyToStringMap[Key.Escape] = "Esc";
            KeyToStringMap[Key.Space] = "Space";

            StringToKeyMap = new Dictionary<string, Key>();
            foreach (KeyValuePair<Key, string> entry in KeyToStringMap)
            {
                if (!StringToKeyMap.ContainsKey(entry.Value))
                    StringToKeyMap.Add(entry.Value, entry.Key);
            }

            // Everything the polling thread reads is stored before InitializeDirectInput starts it.
            PollSleepTime = SleepTime;
            JoystickButtonHandler = JsButtonHandler;
            JoystickPOVHandler = JsPOVHandler;
            JoystickAxisHandler = JsAxisHandler;
            MinimumAxisDelta = MinimumDelta;
            InitializeDirectInput();
        }

        /// <summary>
        /// Converts VK_ style keys back to human readable ones, as InputMappingSystem does.
        /// </summary>
        /// <param name="Key">The VK key name</param>
        public static string ConvertVKeyToHumanReadableKey(string Key)
        {
            return InputMappingSystem.ConvertVKeyToHumanReadableKey(Key);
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
        /// Axes objects have a GUID associated with them that never changes. This function takes that GUID and returns the axis name, or an empty string for
        /// an object that is not an axis.
        /// </summary>
        static string AxisGuidToString(Guid guid)
        {
            // Some items can have multiple GUIDs, so the order of these tests matters.
            if (guid == ObjectGuid.XAxis) return "XAxis";
            if (guid == ObjectGuid.Slider) return "slider";
            if (guid == ObjectGuid.YAxis) return "YAxis";
            if (guid == ObjectGuid.ZAxis) return "ZAxis";
            if (guid == ObjectGuid.RxAxis) return "RxAxis";
            if (guid == ObjectGuid.RyAxis) return "RyAxis";
            if (guid == ObjectGuid.RzAxis) return "RzAxis";
            return "";
        }

        /// <summary>
        /// The position of the named axis in a state. Only the first slider is read.
        /// </summary>
        static int AxisPosition(JoystickState state, string axisName)
        {
            switch (axisName)
            {
                case "RxAxis": return state.RotationX;
                case "RyAxis": return state.RotationY;
                case "RzAxis": return state.RotationZ;
                case "XAxis": return state.X;
                case "YAxis": return state.Y;
                case "ZAxis": return state.Z;
                default: return state.Sliders[0];
            }
        }

        /// <summary>
        /// Initializes the DirectInput object, enumerates connected Joystick objects, starts the polling process thread.
        /// </summary>
        static void InitializeDirectInput()
        {
            directinput = new DirectInput();
            Joysticks = new List<JoystickObject>();

            foreach (var deviceInstance in directinput.GetDevices(DeviceClass.GameControl, DeviceEnumerationFlags.AttachedOnly))
            {
                JoystickObject joystickObject = new JoystickObject();

                joystickObject.Js = new Joystick(directinput, deviceInstance.InstanceGuid);
                joystickObject.Js.Properties.AxisMode = DeviceAxisMode.Absolute;
                joystickObject.Js.Acquire();

                // Every object starts from its current state, so nothing held or moved before
                // startup is reported on the first poll.
                JoystickState currState = joystickObject.Js.GetCurrentState();
                int buttonIndex = 0;
                int povIndex = 0;

                foreach (var deviceObject in joystickObject.Js.GetObjects())
                {
                    if (deviceObject.ObjectType == ObjectGuid.Button)
                    {
                        Button button = new Button();
                        button.Name = deviceObject.Name;
                        button.PreviousState = currState.Buttons[buttonIndex++];
                        joystickObject.Buttons[deviceObject.ObjectId.InstanceNumber] = button;
                    }

                    if (deviceObject.ObjectType == ObjectGuid.PovController)
                    {
                        POV pov = new POV();
                        pov.Name = deviceObject.Name;
                        pov.PreviousState = currState.PointOfViewControllers[povIndex++];
                        joystickObject.POVs[deviceObject.ObjectId.InstanceNumber] = pov;
                    }

                    string axisName = AxisGuidToString(deviceObject.ObjectType);
                    if (axisName != "" && !joystickObject.Axes.ContainsKey(axisName))
                    {
                        Axis ax = new Axis();
                        ax.Name = deviceObject.Name;
                        ax.PreviousState = AxisPosition(currState, axisName);
                        joystickObject.Axes[axisName] = ax;
                    }
                }

                Joysticks.Add(joystickObject);
            }

            // A foreground thread, so the process keeps running until CleanupInputMappingSystem
            // stops it.
            jsthread = new Thread(jsproc);
            jsthread.Start();
        }

        static void jsproc()
        {
            while (!endjsthread)
            {
                int count = Joysticks.Count;

                for (int i = 0; i < count; ++i)
                {
                    // A failing read, or a handler that throws, skips the rest of this joystick
                    // until the next pass.
                    try
                    {
                        JoystickState currState = Joysticks[i].Js.GetCurrentState();

                        for (int button = 0; button < currState.Buttons.Length; ++button)
                        {
                            if (Joysticks[i].Buttons.ContainsKey(button) && currState.Buttons[button] != Joysticks[i].Buttons[button].PreviousState)
                            {
                                if (JoystickButtonHandler != null)
                                    JoystickButtonHandler(i, button, currState.Buttons[button] ? 1 : 0);

                                Joysticks[i].Buttons[button].PreviousState = currState.Buttons[button];
                            }
                        }

                        for (int pov = 0; pov < currState.PointOfViewControllers.Length; ++pov)
                        {
                            if (Joysticks[i].POVs.ContainsKey(pov) && currState.PointOfViewControllers[pov] != Joysticks[i].POVs[pov].PreviousState)
                            {
                                if (JoystickPOVHandler != null)
                                    JoystickPOVHandler(i, pov, currState.PointOfViewControllers[pov]);

                                Joysticks[i].POVs[pov].PreviousState = currState.PointOfViewControllers[pov];
                            }
                        }

                        foreach (var kv in Joysticks[i].Axes)
                        {
                            // The baseline moves only when an event fires, so slow drift adds up
                            // until it crosses the threshold.
                            int pos = AxisPosition(currState, kv.Key);
                            if (Math.Abs(pos - kv.Value.PreviousState) >= MinimumAxisDelta)
                            {
                                kv.Value.PreviousState = pos;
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
                endjsthread = true;
                jsthread.Join();
                endjsthread = false;
            }

            foreach (JoystickObject joystickObject in Joysticks)
            {
                joystickObject.Js.Unacquire();
                joystickObject.Js.Dispose();
            }
            Joysticks.Clear();

            if (directinput != null)
                directinput.Dispose();
        }

        #endregion
    }
}
