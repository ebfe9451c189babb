using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace AMS
{
    /// <summary>
    /// One binding slot: a key combination, or a joystick button or POV hat event, with the option
    /// flags of the binding. The key names come from InputMappingSystem2, which must be initialized
    /// first.
    /// </summary>
    public class KeyButtonMappingInstance2
    {
        #region Variables

        List<Key> keys = new List<Key>();                       // keys of the combination, in the order they were added

        Guid guid = Guid.Empty;                                 // instance GUID of the joystick

        int button = -1;                                        // button index, -1 for none

        int button2 = -1;                                       // second button index, -1 for none

        int pov = -1;                                           // hat index, -1 for none

        uint data;                                              // hat direction, or the value the button reported

        string deviceName = "";

        string objectName = "";

        string objectName2 = "";

        public bool bmod;                                       // toggle and panel flag

        public bool brmod;                                      // fires on release

        public bool cmod;                                       // with Ctrl

        public bool amod;                                       // with Alt

        public bool smod;                                       // with Shift

        public bool multi_b;                                    // a second button may be added

        #endregion

        #region Keys

        /// <summary>
        /// Adds a key to the combination. A key that is already in it is refused.
        /// </summary>
        public bool AddKey(Key key)
        {
            if (keys.Contains(key))
                return false;

            keys.Add(key);
            return true;
        }

        public bool HasKeys()
        {
            return keys.Count > 0;
        }

        /// <summary>
        /// The keyboard.cfg value: the key names joined with spaces, for example "Ctrl VK_MINUS".
        /// </summary>
        public string GenerateINIString()
        {
            return string.Join(" ", keys.Select(key => InputMappingSystem2.KeyToStringMap[key]));
        }

        /// <summary>
        /// Replaces the combination with the keys of a keyboard.cfg value. Names with no key are
        /// skipped.
        /// </summary>
        public void LoadFromINIString(string ini)
        {
            keys.Clear();
            foreach (string name in ini.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Key key;
                if (InputMappingSystem2.StringToKeyMap.TryGetValue(name, out key))
                    AddKey(key);
            }
        }

        #endregion

        #region Joystick

        /// <summary>
        /// Sets the joystick event of the slot. Exactly one of Button and POV is -1. With multi_b set
        /// and a button already held, another button of the same joystick becomes the second button.
        /// The event the slot already holds is refused; its data is compared only for a hat, as a
        /// button reports 1 when pressed and 0 when loaded.
        /// </summary>
        public bool AddEvent(Guid Device, int Button, int POV, string DeviceName, string ObjectName, int Data)
        {
            if (multi_b && Button > -1 && button > -1 && Device == guid && Button != button)
            {
                if (Button == button2)
                    return false;

                button2 = Button;
                objectName2 = ObjectName;
                return true;
            }

            if (Device == guid && Button == button && POV == pov && (POV == -1 || (uint)Data == data))
                return false;

            guid = Device;
            button = Button;
            button2 = -1;
            pov = POV;
            data = (uint)Data;
            deviceName = DeviceName;
            objectName = ObjectName;
            objectName2 = "";
            return true;
        }

        public bool HasEvent()
        {
            return button > -1 || pov > -1;
        }

        public Guid GetGuid()
        {
            return guid;
        }

        public int GetButtonID()
        {
            return button;
        }

        public int GetButton2ID()
        {
            return button2;
        }

        public int GetPOVID()
        {
            return pov;
        }

        public uint GetData()
        {
            return data;
        }

        #endregion

        #region Both

        /// <summary>
        /// The keys joined with "+" in the form ConvertVKeyToHumanReadableKey gives, for example
        /// "Ctrl+-"; otherwise the joystick and its button, both buttons while multi_b is set, or
        /// hat direction in degrees; an empty string for an empty slot.
        /// </summary>
        public string GenerateHumanReadableString()
        {
            if (HasKeys())
                return string.Join("+", keys.Select(key => InputMappingSystem2.ConvertVKeyToHumanReadableKey(InputMappingSystem2.KeyToStringMap[key])));

            if (pov > -1)
                return deviceName + " " + objectName + " " + (data / 100) + "°";

            if (multi_b && button2 > -1)
                return deviceName + " " + objectName + "+" + objectName2;

            if (button > -1)
                return deviceName + " " + objectName;

            return "";
        }

        /// <summary>
        /// Empties the slot and resets its flags.
        /// </summary>
        public void Clear()
        {
            keys.Clear();
            guid = Guid.Empty;
            button = -1;
            button2 = -1;
            pov = -1;
            data = 0;
            deviceName = "";
            objectName = "";
            objectName2 = "";
            bmod = brmod = cmod = amod = smod = multi_b = false;
        }

        /// <summary>
        /// Takes the key combination of another slot.
        /// </summary>
        public void CopyK(KeyButtonMappingInstance2 other)
        {
            keys = new List<Key>(other.keys);
        }

        /// <summary>
        /// Takes the joystick event and the flags of another slot.
        /// </summary>
        public void CopyJ(KeyButtonMappingInstance2 other)
        {
            guid = other.guid;
            button = other.button;
            button2 = other.button2;
            pov = other.pov;
            data = other.data;
            deviceName = other.deviceName;
            objectName = other.objectName;
            objectName2 = other.objectName2;
            bmod = other.bmod;
            brmod = other.brmod;
            cmod = other.cmod;
            amod = other.amod;
            smod = other.smod;
            multi_b = other.multi_b;
        }

        #endregion
    }
}
