/*
 * Tests KeyButtonMappingInstance2 in two ways: a key combination must survive a round trip through
 * its INI string and refuse a repeated key, and AddEvent must keep a second button only while
 * multi_b is set. The constructor and Dispose start and stop the static InputMappingSystem2 around
 * every test.
 */
using System;
using System.Windows.Input;
using AMS;
using Xunit;

namespace F4E.Tests
{
    public class KeyButtonMappingInstance2Tests : IDisposable
    {
        public KeyButtonMappingInstance2Tests()
        {
            InputMappingSystem2.InitializeInputMappingSystem();
        }

        public void Dispose()
        {
            InputMappingSystem2.CleanupInputMappingSystem();
        }

        [Fact]
        public void KeyCombinationLoadsBackFromItsIniStringAndRefusesARepeatedKey()
        {
            KeyButtonMappingInstance2 slot = new KeyButtonMappingInstance2();
            Assert.True(slot.AddKey(Key.LeftCtrl));
            Assert.True(slot.AddKey(Key.OemMinus));
            Assert.False(slot.AddKey(Key.LeftCtrl));

            KeyButtonMappingInstance2 loaded = new KeyButtonMappingInstance2();
            loaded.LoadFromINIString(slot.GenerateINIString());

            // The INI form writes LeftCtrl as Ctrl and OemMinus as VK_MINUS, and the readable form
            // joins the keys with a plus.
            Assert.Equal("Ctrl VK_MINUS", loaded.GenerateINIString());
            Assert.Equal("Ctrl+-", loaded.GenerateHumanReadableString());
        }

        [Fact]
        public void AddEventKeepsASecondButtonOnlyUnderMultiButton()
        {
            Guid stick = Guid.NewGuid();
            KeyButtonMappingInstance2 slot = new KeyButtonMappingInstance2();
            Assert.True(slot.AddEvent(stick, 1, -1, "Stick", "Button 2", 1));
            // Without multi_b, a later button takes the first slot, so 4 replaces 1 and the second
            // slot stays -1.
            Assert.True(slot.AddEvent(stick, 4, -1, "Stick", "Button 5", 1));
            Assert.Equal(4, slot.GetButtonID());
            Assert.Equal(-1, slot.GetButton2ID());

            slot.multi_b = true;
            // With multi_b set, the new button goes to the second slot and the first is kept.
            Assert.True(slot.AddEvent(stick, 6, -1, "Stick", "Button 7", 1));
            Assert.Equal(4, slot.GetButtonID());
            Assert.Equal(6, slot.GetButton2ID());

            // The held first button with other data, as a reload (0) and a live press (1) give it.
            Assert.False(slot.AddEvent(stick, 4, -1, "Stick", "Button 5", 0));
            Assert.Equal(6, slot.GetButton2ID());
            Assert.Equal("Stick Button 5+Button 7", slot.GenerateHumanReadableString());

            // Clearing multi_b again makes the readable string show the first button alone.
            slot.multi_b = false;
            Assert.Equal("Stick Button 5", slot.GenerateHumanReadableString());
        }
    }
}
