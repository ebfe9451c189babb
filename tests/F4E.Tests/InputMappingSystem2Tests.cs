using System.Collections.Concurrent;
using AMS;
using SharpDX.DirectInput;
using Xunit;

// InputMappingSystem2 is static, so no two tests may run it at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace F4E.Tests
{
    public class InputMappingSystem2Tests
    {
        /// <summary>
        /// Events come from polling, not from the test's own calls, so this waits up to two seconds
        /// for the next one and fails the test if none arrives.
        /// </summary>
        static string Next(BlockingCollection<string> events)
        {
            string next;
            Assert.True(events.TryTake(out next, 2000), "no event reached a handler");
            return next;
        }

        [Fact]
        public void PollingReportsEachChangeToTheHandlerOfItsKind()
        {
            VirtualController stick = new VirtualController("Stick", 4, 1, ObjectGuid.XAxis, ObjectGuid.Slider);
            BlockingCollection<string> events = new BlockingCollection<string>();
            DirectInput.Attach(stick);
            InputMappingSystem2.InitializeInputMappingSystem(
                (js, button, pressed) => events.Add("button " + js + " " + button + " " + pressed),
                (js, hat, value) => events.Add("hat " + js + " " + hat + " " + value),
                (js, axis, position) => events.Add("axis " + js + " " + axis + " " + position),
                5, 8192);
            try
            {
                // Each change is made under the lock GetCurrentState copies the state under, so a
                // poll sees the change whole.
                lock (stick.State) stick.State.Buttons[2] = true;
                Assert.Equal("button 0 2 1", Next(events));
                lock (stick.State) stick.State.Buttons[2] = false;
                Assert.Equal("button 0 2 0", Next(events));

                lock (stick.State) stick.State.PointOfViewControllers[0] = 9000;
                Assert.Equal("hat 0 0 9000", Next(events));
                lock (stick.State) stick.State.PointOfViewControllers[0] = -1;
                Assert.Equal("hat 0 0 -1", Next(events));

                // Moving X to 8191 must raise no event while moving the slider to 8192 must; the
                // short wait below confirms that nothing else came.
                lock (stick.State) stick.State.X = 8191;
                lock (stick.State) stick.State.Sliders[0] = 8192;
                Assert.Equal("axis 0 slider 8192", Next(events));
                string late;
                Assert.False(events.TryTake(out late, 100), late);
            }
            finally
            {
                // This runs even when an assertion fails, so the static system stops and the stick
                // leaves the shared attached list before the next test.
                InputMappingSystem2.CleanupInputMappingSystem();
                DirectInput.Detach(stick);
            }
        }
    }
}
