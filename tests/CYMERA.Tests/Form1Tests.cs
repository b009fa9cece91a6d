/*
 * Drives Form1 through its named controls and public methods to check the serial front end: port
 * listing, opening, framed sending with a logged reply, closing, clearing the log, raw text lines
 * and reply parsing. xUnit builds a new instance of this class, and so a new shown form, for each
 * test, and calls Dispose afterwards to close that form. Controls are filled in, clicked with
 * PerformClick, and the log box text is read back. The static port field is read by reflection to
 * see whether the port is still open.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The serial port is static in Form1, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CYMERA.Tests
{
    /// <summary>
    /// Runs under stubs/run: the stand-in for the unit answers on /dev/ttyUSB-COM1 and ./COM1.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Contains "COM", unlike the name that Open_AcceptsOnlyComEntries expects to be refused.
        /// </summary>
        const string UnitPort = "/dev/ttyUSB-COM1";

        readonly Form1 form = new Form1();

        public Form1Tests()
        {
            // Shown, so that closing it raises FormClosing as in the program.
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
        }

        /// <summary>
        /// Searches child controls at every depth. If no control has the name, indexing [0] throws,
        /// so a renamed control fails the test here.
        /// </summary>
        T Get<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static bool PortIsOpen()
        {
            // GetValue(null) works because the field is static. If the field is renamed or made
            // non-static, this line throws instead of returning false.
            var port = (SerialPort)typeof(Form1).GetField("COMPortCA", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return port.IsOpen;
        }

        void OpenUnitPort()
        {
            Get<ComboBox>("CBox_Comfoair").SelectedItem = UnitPort;
            Get<Button>("ButtonCA_Open").PerformClick();
        }

        string[] Send(string data)
        {
            // Clearing first makes the returned lines hold only this exchange.
            Get<RichTextBox>("BoxCA_IO").Text = "";
            Get<TextBox>("TextBoxCA_CmdTX").Text = "69";
            Get<TextBox>("TextBoxCA_DataTX").Text = data;
            Get<Button>("ButtonCA_TX").PerformClick();
            // Splitting on '\n' and trimming trailing whitespace drops any '\r' or trailing space,
            // so the lines compare exactly.
            return Get<RichTextBox>("BoxCA_IO").Text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(l => l.TrimEnd()).ToArray();
        }

        [Fact]
        public void Start_ListsThePortsAndDisablesSending()
        {
            var box = Get<ComboBox>("CBox_Comfoair");
            string[] names = SerialPort.GetPortNames();

            Assert.Equal(names, box.Items.Cast<string>().ToArray());
            Assert.Equal(ComboBoxStyle.DropDownList, box.DropDownStyle);
            // Adding ports without choosing one would leave -1; the form preselects the first port
            // whenever one exists.
            Assert.Equal(names.Length > 0 ? 0 : -1, box.SelectedIndex);
            Assert.False(Get<Button>("ButtonCA_TX").Enabled);
        }

        [Fact]
        public void Open_AcceptsOnlyComEntries()
        {
            var box = Get<ComboBox>("CBox_Comfoair");
            // Add returns the new index, so this entry becomes the selection before Open is
            // clicked.
            box.SelectedIndex = box.Items.Add("/dev/ttyS99");
            Get<Button>("ButtonCA_Open").PerformClick();
            Assert.True(Get<Button>("ButtonCA_Open").Enabled);
            Assert.False(Get<Button>("ButtonCA_TX").Enabled);

            OpenUnitPort();
            Assert.False(Get<Button>("ButtonCA_Open").Enabled);
            Assert.True(Get<Button>("ButtonCA_TX").Enabled);
        }

        [Fact]
        public void Send_LogsFrameReplyAndAck()
        {
            OpenUnitPort();

            // In each frame, the byte before 0x07 0x0F is the low byte of the bytes between 0xF0
            // and it plus 0xAD. For example, 0x00+0x69+0x02+0x01+0x02+0xAD = 0x11B, giving 0x1B.
            Assert.Equal(new[]
            {
                "-> 0x07 0xF0 0x00 0x69 0x02 0x01 0x02 0x1B 0x07 0x0F",
                "<- ACK",
                "<- 0x07 0xF0 0x00 0x6A 0x02 0x01 0x02 0x1C 0x07 0x0F",
                "-> ACK",
            }, Send("01 02"));
            // With no data the length byte is 0x00, and 0x69+0xAD = 0x116 gives 0x16.
            Assert.Equal("-> 0x07 0xF0 0x00 0x69 0x00 0x16 0x07 0x0F", Send("")[0]);

            // 45 data bytes make a 53-byte frame, and with the ACK a 55-byte answer.
            string[] log = Send(string.Join(" ", Enumerable.Repeat("01", 45)));
            // 2 start + 2 command + 1 length + 45 data + 1 + 2 end bytes = 53. The 45 data bytes
            // are 0x2D, so 0x69+0x2D+0x2D+0xAD = 0x170 gives 0x70, and 0x6A gives 0x71.
            Assert.Equal(4, log.Length);
            Assert.EndsWith("0x01 0x70 0x07 0x0F", log[0]);
            Assert.EndsWith("0x01 0x71 0x07 0x0F", log[2]);
        }

        [Fact]
        public void Close_DisablesSendingAndClosingTheWindowReleasesThePort()
        {
            OpenUnitPort();
            Get<Button>("ButtonCA_Close").PerformClick();
            Assert.True(Get<Button>("ButtonCA_Open").Enabled);
            Assert.False(Get<Button>("ButtonCA_TX").Enabled);

            OpenUnitPort();
            Assert.True(PortIsOpen());
            form.Close();
            Assert.False(PortIsOpen());
        }

        [Fact]
        public void Clear_EmptiesTheLog()
        {
            Get<RichTextBox>("BoxCA_IO").Text = "-> ACK\n";
            Get<Button>("ButtonCA_Clear").PerformClick();
            Assert.Equal("", Get<RichTextBox>("BoxCA_IO").Text);
        }

        [Fact]
        public void TextLine_OnCom1EchoesAndSetsTheLines()
        {
            // stubs/run links COM1 in the folder it was started from; dotnet test runs this in bin/.
            Directory.SetCurrentDirectory(Environment.GetEnvironmentVariable("PWD"));
            string text = "";

            Assert.True(form.SendString("Hallo"));
            // Polls for about one second at most, 100 × 10 ms, and stops once all five characters
            // have arrived.
            for (int i = 0; i < 100 && text.Length < 5; i++)
            {
                string part = "";
                Thread.Sleep(10);
                Assert.True(form.GetString(ref part));
                text += part;
            }
            Assert.Equal("Hallo", text);
            Assert.True(form.ChangeDTR(true));
            Assert.True(form.ChangeRTS(true));
        }

        [Fact]
        public void GetData_ChecksTheReplyAndTakesItsDataOut()
        {
            byte[] reply = { 0x00, 0x02, 0x01, 0x02, 0xB0 };
            byte[] data = new byte[50];
            byte cnt = 0;

            // The test gives the length explicitly as the third argument. Success also writes the
            // data count through cnt.
            Assert.True(form.GetData(ref reply, ref data, 5, ref cnt));
            Assert.Equal(2, cnt);
            Assert.Equal(new byte[] { 0x01, 0x02 }, data.Take(2));

            byte[] wrong = { 0x00, 0x02, 0x01, 0x02, 0xB1 };
            Assert.False(form.GetData(ref wrong, ref data, 5, ref cnt));
            // The same bytes with a length of 6 instead of 5 are refused.
            Assert.False(form.GetData(ref reply, ref data, 6, ref cnt));
            byte[] empty = { 0x00, 0x00, 0xAD };
            // A reply whose length byte is zero counts as failure, even though it carries no data.
            Assert.False(form.GetData(ref empty, ref data, 3, ref cnt));
        }
    }
}
