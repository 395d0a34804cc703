using System;
using System.IO;
using System.Windows.Forms;
using Editor;
using Xunit;

namespace Desktop.Tests
{
    public class EditorTests
    {
        [Fact]
        public void OpensLoadsCompilesAndSavesScript()
        {
            var path = Path.GetTempFileName();
            // The script is written with CRLF line ends, as the editor uses them.
            File.WriteAllText(path, "CASE\r\nWHEN PowerState = \"PoweredOff\" THEN \"Off\"\r\nELSE \"On\"\r\nEND");
            using (var form = new Form1(path, 3))
            {
                form.Show();
                Assert.Contains("PoweredOff", form.fctb.Text);
                Assert.True(form.CheckScript(), form.lblStatus.Text);
                Assert.NotEmpty(form.fctb.Styled);

                // The missing operand after "=" makes the C# compiler report CS1525.
                form.fctb.Text = "CASE\r\nWHEN PowerState = THEN \"Off\"\r\nEND";
                Assert.False(form.CheckScript());
                Assert.Contains("CS1525", form.lblStatus.Text);

                form.btnOK.PerformClick();
            }
            // OK saves the editor text even after a failed check, so the broken script reaches the
            // file.
            Assert.Contains("PowerState = THEN", File.ReadAllText(path));
        }

        [Fact]
        public void ReturnInScriptStaysInTheEditor()
        {
            using (var form = new Form1(Path.GetTempFileName(), 3))
            {
                form.Show();
                // 0x100 is WM_KEYDOWN. PreProcessMessage returning false means Enter is not taken
                // as a dialog key, so the form stays open.
                var keyDown = Message.Create(form.fctb.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
                Assert.False(form.fctb.PreProcessMessage(ref keyDown));
                Assert.True(form.Visible);
            }
        }
    }
}
