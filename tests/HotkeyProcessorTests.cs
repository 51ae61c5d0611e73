using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture;

namespace Zenvitor.Tests
{
    public class HotkeyProcessorTests
    {
        [Fact]
        public void ParsesKeyStrings()
        {
            Assert.Equal(Keys.F6, HotkeyProcessor.GetKeyFromString("Ctrl+Shift+F6"));
            Assert.Equal(Keys.Control | Keys.Shift, HotkeyProcessor.GetHotkeyModifiersFromString("Ctrl+Shift+F6"));
            Assert.Equal(Keys.PrintScreen, HotkeyProcessor.GetKeyFromString("PrintScreen"));
            Assert.Equal(Keys.None, HotkeyProcessor.GetHotkeyModifiersFromString("PrintScreen"));
            Assert.Equal(Keys.None, HotkeyProcessor.GetKeyFromString("None"));
        }

        [Fact]
        public void RegistersDispatchesAndReportsClashes()
        {
            using (Form form = new Form())
            {
                var called = new List<string>();
                var hotkeys = new List<HotkeyInfo>
                {
                    new HotkeyInfo("A", "Capture", "Ctrl+Alt+F9", () => called.Add("A")),
                    new HotkeyInfo("B", "Record", "Ctrl+Alt+F8", () => called.Add("B")),
                    new HotkeyInfo("C", "Clash", "Ctrl+Alt+F9", () => called.Add("C")),
                    new HotkeyInfo("D", "Off", "None", () => called.Add("D"))
                };
                var failed = new List<string>();
                try
                {
                    HotkeyProcessor.RegisterHotkeys(form.Handle, hotkeys, failed);
                    Assert.True(hotkeys[0].RegisteredOK && hotkeys[1].RegisteredOK);
                    Assert.False(hotkeys[2].RegisteredOK || hotkeys[3].RegisteredOK);
                    Assert.Equal(new[] { "Clash Ctrl+Alt+F9" }, failed);

                    Message m = Message.Create(form.Handle, 0x0312, (System.IntPtr)2, System.IntPtr.Zero);
                    Assert.True(HotkeyProcessor.HandleMessages(ref m));
                    Message other = Message.Create(form.Handle, 0x0100, (System.IntPtr)2, System.IntPtr.Zero);
                    Assert.False(HotkeyProcessor.HandleMessages(ref other));
                    Assert.Equal(new[] { "B" }, called);
                }
                finally
                {
                    HotkeyProcessor.UnRegisterHotkeys();
                }
                Assert.False(hotkeys[0].RegisteredOK);
            }
        }
    }
}
