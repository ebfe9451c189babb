using System.Windows;
using System.Windows.Controls;

using SharpDX.DirectInput;
using SharpDX.DirectSound;

using AMS;
using F4E.Properties;

namespace F4E
{
    /// <summary>
    /// Interaction logic for Module_F4E.xaml
    /// </summary>
    public partial class Module_F4E : UserControl
    {
        #region Enumerations

        /// <summary>
        /// For each tab on the main interface
        /// </summary>
        public enum Tabs
        {
            /// <summary>
            /// Values run 0 to 3 in declared order, so reordering changes the number each tab maps
            /// to.
            /// </summary>
            General,
            Controls,
            SharedCockpit,
            Sounds
        }

        /// <summary>
        /// The group for control remapping, used to determine which dictionary to search through given the KPV name. NOTE: Update "void_int_int_int jsHandler" when adding/removing members
        /// </summary>
        public enum ControlsGroup
        {
            /// <summary>
            /// Values run 0 to 3 in declared order, so inserting a member shifts every later value.
            /// </summary>
            Flight,
            Engine,
            Weapon,
            Misc
        }

        #endregion

        #region Delegates

        private delegate void del_void_int_int_int(int arg1, int arg2, int arg3);                // for invoking
        private delegate void del_void_int_string_int(int arg1, string arg2, int arg3);

        #endregion
    }
}
