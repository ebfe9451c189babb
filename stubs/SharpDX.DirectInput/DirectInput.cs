// Stand-in for SharpDX.DirectInput, which is not served here, and for DirectInput itself, which
// this machine does not have. It holds only the members that src/ calls. A controller is attached
// only when a caller attaches a VirtualController, and GetCurrentState reads that controller's
// State, which the caller changes.
using System;
using System.Collections.Generic;

namespace SharpDX.DirectInput
{
    public enum DeviceClass
    {
        GameControl
    }

    [Flags]
    public enum DeviceEnumerationFlags
    {
        AttachedOnly = 1
    }

    public enum DeviceAxisMode
    {
        Absolute
    }

    /// <summary>
    /// The object types GetObjects reports. Each axis has its own GUID, as do buttons and hats.
    /// </summary>
    public static class ObjectGuid
    {
        public static readonly Guid XAxis = new Guid("6a1f4b10-3c2e-4d5a-9b01-000000000001");
        public static readonly Guid YAxis = new Guid("6a1f4b10-3c2e-4d5a-9b01-000000000002");
        public static readonly Guid ZAxis = new Guid("6a1f4b10-3c2e-4d5a-9b01-000000000003");
        public static readonly Guid RxAxis = new Guid("6a1f4b10-3c2e-4d5a-9b01-000000000004");
        public static readonly Guid RyAxis = new Guid("6a1f4b10-3c2e-4d5a-9b01-000000000005");
        public static readonly Guid RzAxis = new Guid("6a1f4b10-3c2e-4d5a-9b01-000000000006");
        public static readonly Guid Slider = new Guid("6a1f4b10-3c2e-4d5a-9b01-000000000007");
        public static readonly Guid Button = new Guid("6a1f4b10-3c2e-4d5a-9b01-000000000008");
        public static readonly Guid PovController = new Guid("6a1f4b10-3c2e-4d5a-9b01-000000000009");
    }

    public class DeviceInstance
    {
        public Guid InstanceGuid { get; set; }

        public string InstanceName { get; set; }
    }

    public class DeviceObjectId
    {
        /// <summary>
        /// The object's number among the objects of its type, counted from 0.
        /// </summary>
        public int InstanceNumber { get; set; }
    }

    public class DeviceObjectInstance
    {
        public Guid ObjectType { get; set; }

        public string Name { get; set; }

        public int Offset { get; set; }

        public DeviceObjectId ObjectId { get; set; }
    }

    public class DeviceProperties
    {
        public DeviceAxisMode AxisMode { get; set; }
    }

    /// <summary>
    /// Hats are centred at -1, otherwise they hold the direction in hundredths of a degree.
    /// Sliders holds one entry for each slider the controller has.
    /// </summary>
    public class JoystickState
    {
        public bool[] Buttons { get; set; }

        public int[] PointOfViewControllers { get; set; }

        public int X { get; set; }

        public int Y { get; set; }

        public int Z { get; set; }

        public int RotationX { get; set; }

        public int RotationY { get; set; }

        public int RotationZ { get; set; }

        public int[] Sliders { get; set; }

        internal JoystickState Copy()
        {
            JoystickState copy = (JoystickState)MemberwiseClone();
            copy.Buttons = (bool[])Buttons.Clone();
            copy.PointOfViewControllers = (int[])PointOfViewControllers.Clone();
            copy.Sliders = (int[])Sliders.Clone();
            return copy;
        }
    }

    /// <summary>
    /// A game controller that a caller plugs into this stand-in, with a name, its buttons, its
    /// hats and the axes named by their ObjectGuid values.
    /// </summary>
    public class VirtualController
    {
        public readonly Guid InstanceGuid = Guid.NewGuid();

        public readonly string Name;

        public readonly Guid[] Axes;

        /// <summary>
        /// The controller's current state. A caller changes it under a lock on the state, which is
        /// the lock GetCurrentState reads it under.
        /// </summary>
        public readonly JoystickState State;

        public VirtualController(string name, int buttons, int hats, params Guid[] axes)
        {
            Name = name;
            Axes = axes;
            State = new JoystickState();
            State.Buttons = new bool[buttons];
            State.PointOfViewControllers = new int[hats];
            for (int i = 0; i < hats; i++)
                State.PointOfViewControllers[i] = -1;
            State.Sliders = new int[Array.FindAll(axes, axis => axis == ObjectGuid.Slider).Length];
        }
    }

    public class DirectInput : IDisposable
    {
        static readonly List<VirtualController> attached = new List<VirtualController>();

        public static void Attach(VirtualController controller)
        {
            lock (attached)
                attached.Add(controller);
        }

        public static void Detach(VirtualController controller)
        {
            lock (attached)
                attached.Remove(controller);
        }

        internal static VirtualController Find(Guid instanceGuid)
        {
            lock (attached)
            {
                VirtualController controller = attached.Find(c => c.InstanceGuid == instanceGuid);
                if (controller == null)
                    throw new InvalidOperationException("No controller " + instanceGuid + " is attached.");
                return controller;
            }
        }

        /// <summary>
        /// Only game controllers are ever attached, so every attached controller is listed.
        /// </summary>
        public IList<DeviceInstance> GetDevices(DeviceClass deviceClass, DeviceEnumerationFlags flags)
        {
            lock (attached)
                return attached.ConvertAll(c => new DeviceInstance { InstanceGuid = c.InstanceGuid, InstanceName = c.Name });
        }

        public void Dispose()
        {
        }
    }

    public class Device
    {
        protected readonly VirtualController controller;

        public DeviceInstance Information { get; private set; }

        public DeviceProperties Properties { get; private set; }

        public bool IsDisposed { get; private set; }

        protected Device(DirectInput directInput, Guid instanceGuid)
        {
            controller = DirectInput.Find(instanceGuid);
            Information = new DeviceInstance { InstanceGuid = controller.InstanceGuid, InstanceName = controller.Name };
            Properties = new DeviceProperties();
        }

        public void Acquire()
        {
        }

        public void Unacquire()
        {
        }

        public void Dispose()
        {
            IsDisposed = true;
        }

        /// <summary>
        /// Lists the buttons, then the hats, then the axes, each numbered from 0 within its type.
        /// </summary>
        public IList<DeviceObjectInstance> GetObjects()
        {
            List<DeviceObjectInstance> objects = new List<DeviceObjectInstance>();
            for (int i = 0; i < controller.State.Buttons.Length; i++)
                objects.Add(NewObject(ObjectGuid.Button, "Button " + (i + 1), objects.Count, i));
            for (int i = 0; i < controller.State.PointOfViewControllers.Length; i++)
                objects.Add(NewObject(ObjectGuid.PovController, "Hat " + (i + 1), objects.Count, i));
            for (int i = 0; i < controller.Axes.Length; i++)
                objects.Add(NewObject(controller.Axes[i], AxisLabel(controller.Axes[i]), objects.Count, i));
            return objects;
        }

        static DeviceObjectInstance NewObject(Guid type, string name, int offset, int instance)
        {
            return new DeviceObjectInstance { ObjectType = type, Name = name, Offset = offset, ObjectId = new DeviceObjectId { InstanceNumber = instance } };
        }

        static string AxisLabel(Guid axis)
        {
            if (axis == ObjectGuid.XAxis) return "X Axis";
            if (axis == ObjectGuid.YAxis) return "Y Axis";
            if (axis == ObjectGuid.ZAxis) return "Z Axis";
            if (axis == ObjectGuid.RxAxis) return "X Rotation";
            if (axis == ObjectGuid.RyAxis) return "Y Rotation";
            if (axis == ObjectGuid.RzAxis) return "Z Rotation";
            return "Slider";
        }
    }

    public class Joystick : Device
    {
        public Joystick(DirectInput directInput, Guid instanceGuid) : base(directInput, instanceGuid)
        {
        }

        public JoystickState GetCurrentState()
        {
            lock (controller.State)
                return controller.State.Copy();
        }
    }
}
