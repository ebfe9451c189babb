using System;

namespace AMS
{
    /// <summary>
    /// One axis binding slot: the joystick, the axis name InputMappingSystem2 reports, the axis
    /// label, and whether the axis is reversed.
    /// </summary>
    public class AxisMappingInstance
    {
        #region Variables

        Guid guid = Guid.Empty;                                 // instance GUID of the joystick

        string axisName = "";                                   // "XAxis", "RxAxis", "slider" and so on, empty for none

        string deviceName = "";

        string axisLabel = "";

        public bool Reverse;                                    // the axis is inverted

        #endregion

        /// <summary>
        /// Sets the axis of the slot. The axis the slot already holds is refused.
        /// </summary>
        public bool AddAxis(Guid Device, string AxisName, string DeviceName, string AxisLabel)
        {
            if (Device == guid && AxisName == axisName)
                return false;

            guid = Device;
            axisName = AxisName;
            deviceName = DeviceName;
            axisLabel = AxisLabel;
            return true;
        }

        public bool HasAxis()
        {
            return axisName != "";
        }

        public Guid GetGuid()
        {
            return guid;
        }

        public string GetAxisName()
        {
            return axisName;
        }

        /// <summary>
        /// The number the joystick files store for the axis: RxAxis 1, RyAxis 2, RzAxis 3, XAxis 4,
        /// YAxis 5, ZAxis 6, slider 7, and 0 for none.
        /// </summary>
        public short GetAxis()
        {
            switch (axisName)
            {
                case "RxAxis": return 1;
                case "RyAxis": return 2;
                case "RzAxis": return 3;
                case "XAxis": return 4;
                case "YAxis": return 5;
                case "ZAxis": return 6;
                case "slider": return 7;
                default: return 0;
            }
        }

        public bool GetReverse()
        {
            return Reverse;
        }

        public void Clear()
        {
            guid = Guid.Empty;
            axisName = "";
            deviceName = "";
            axisLabel = "";
            Reverse = false;
        }

        public void Copy(AxisMappingInstance other)
        {
            guid = other.guid;
            axisName = other.axisName;
            deviceName = other.deviceName;
            axisLabel = other.axisLabel;
            Reverse = other.Reverse;
        }

        public string GenerateHumanReadableString()
        {
            return HasAxis() ? deviceName + " " + axisLabel : "";
        }
    }
}
