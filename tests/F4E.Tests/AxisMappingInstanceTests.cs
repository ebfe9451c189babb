/*
 * Checks that, after each AddAxis on one slot, GetAxis returns the name's place in names counted
 * from 1: RxAxis gives 1, ZAxis 6 and slider 7.
 */
using System;
using AMS;
using Xunit;

namespace F4E.Tests
{
    public class AxisMappingInstanceTests
    {
        [Fact]
        public void GetAxisGivesEachAxisNameTheNumberTheJoystickFilesStore()
        {
            string[] names = { "RxAxis", "RyAxis", "RzAxis", "XAxis", "YAxis", "ZAxis", "slider" };
            AxisMappingInstance slot = new AxisMappingInstance();
            for (short number = 1; number <= names.Length; number++)
            {
                slot.AddAxis(Guid.NewGuid(), names[number - 1], "Stick", "Axis");
                Assert.Equal(number, slot.GetAxis());
            }
        }
    }
}
