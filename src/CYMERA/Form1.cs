/*
 * Runs a serial-port console on the UI thread. The user picks a port and opens it at 9600 baud,
 * then enters a hex command byte and space-separated hex data bytes. The form frames and checksums
 * them, writes them, and logs every frame it sends or receives in the I/O box. After each send,
 * WaitAnswer polls for a reply; if any bytes arrive, an acknowledge frame is sent back. All
 * members share one static SerialPort, so the buttons and the string, DTR and RTS helpers all act
 * on the same connection.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Reflection;

namespace CYMERA
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            int width, height;

            width = this.Size.Width;          // Breite des Formulars
            height = this.Size.Height;         // Höhe des Formulars

            // Setting the minimum and maximum to the designer size locks the window at that size;
            // the designer also turns off the maximize box.
            this.MaximumSize = new System.Drawing.Size(width, height);
            this.MinimumSize = new System.Drawing.Size(width, height);


            InitTabComfoAir();

        }

        public const byte SOURCE_TA = 1;
        public const byte SOURCE_PC = 2;
        public const byte SOURCE_DVB_DECODER_2 = 3;
        public const byte SOURCE_TV = 4;

        public const byte IR_CODE_0 = 0;
        public const byte IR_CODE_1 = 1;
        public const byte IR_CODE_2 = 2;
        public const byte IR_CODE_3 = 3;
        public const byte IR_CODE_4 = 4;
        public const byte IR_CODE_5 = 5;
        public const byte IR_CODE_6 = 6;
        public const byte IR_CODE_7 = 7;
        public const byte IR_CODE_8 = 8;
        public const byte IR_CODE_9 = 9;
        public const byte IR_CODE_OFF = 10;
        public const byte IR_CODE_F1 = 11;
        public const byte IR_CODE_F2 = 12;
        public const byte IR_CODE_F3 = 13;
        public const byte IR_CODE_TV = 14;
        public const byte IR_CODE_AV = 15;
        public const byte IR_CODE_R = 16;
        public const byte IR_CODE_BLUE = 17;
        public const byte IR_CODE_YELLOW = 18;
        public const byte IR_CODE_WHITE = 19;
        public const byte IR_CODE_GREEN = 20;
        public const byte IR_CODE_RED = 21;
        public const byte IR_CODE_CURSOR_UP = 22;
        public const byte IR_CODE_CURSOR_DOWN = 23;
        public const byte IR_CODE_CURSOR_LEFT = 24;
        public const byte IR_CODE_CURSOR_RIGHT = 25;
        public const byte IR_CODE_PLUS = 26;
        public const byte IR_CODE_MINUS = 27;
        public const byte IR_CODE_HELP = 28;
        public const byte IR_CODE_STILL = 33;
        public const byte IR_CODE_MUTE = 34;
        public const byte IR_CODE_TEXT = 35;
        public const byte IR_CODE_EPG = 36;
        public const byte IR_CODE_MENU = 37;
        public const byte IR_CODE_OK = 38;
        public const byte IR_CODE_EXIT = 39;
        public const byte IR_CODE_OFF_ONLY = 50;
        public const byte IR_CODE_ON_ONLY = 51;

        public const byte RS232_CMD_KEY_RELEASED = 163;
        public const byte RS232_CMD_GET_SOFTWARE_VER = 180;
        public const byte RS232_CMD_ENABLE_MSHELL = 182;
        public const byte RS232_CMD_RUN_MSHELLCMD = 183;

        public const byte IR_FIRST = 0;
        public const byte IR_REPEAT = 1;

        /// <summary>
        /// Port that SendString, GetString, ChangeDTR and ChangeRTS force the shared port onto,
        /// reopening it at 115200 baud whenever it is closed or has another name.
        /// </summary>
        static string g_port_name = "COM1";
        /// <summary>
        /// Static, so it is one connection shared by every method; opening, closing and buffer
        /// discards anywhere affect all of them.
        /// </summary>
        static SerialPort COMPortCA = new SerialPort();

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the port when the window closes; ClosePort checks IsOpen first, so this is
            // harmless if the port was never opened.
            ClosePort();
        }

        private void MenuItem_Beenden_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void MenuItem_Info_Click(object sender, EventArgs e)
        {
            MessageBox.Show("ComfoPC\n" +
            "Version " +
            Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() +
            "." +
            Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString() +
            "." +
            Assembly.GetExecutingAssembly().GetName().Version.Build.ToString() +
            "\n\nwww.vendor.example"
            , "Info",
            MessageBoxButtons.OK, MessageBoxIcon.Information
            );


        }

        private void ButtonCA_TX_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[50];
            int data_n = 0;
            int i;
            int cmd=0;

            try
            {
                // The command is read as hex, so the default text "69" becomes 0x69; anything over
                // FF or not hex ends up here.
                cmd = Convert.ToByte(TextBoxCA_CmdTX.Text, 16);
            }
            catch
            {
                MessageBox.Show("Eingabefehler \n\rBefehl bitte hexadezimal eingeben");
                return;
            }


            // Split on an empty box yields one empty string, which the next check treats as "no
            // data".
            string[] data_hex = TextBoxCA_DataTX.Text.Split(' ');

            if (data_hex[0]!= "")
            {
                for (i = 0; i < data_hex.Length; i++)
                {
                    try
                    {
                        // The buffer holds 50 bytes; a 51st value throws inside this try, so it
                        // shows the same input error and nothing is sent.
                        data[i] = Convert.ToByte(data_hex[i], 16);
                    }
                    catch
                    {
                        MessageBox.Show("Eingabefehler \n\rDaten bitte hexadezimal getrennt durch Leerzeichen eingeben");
                        return;
                    }

                }

                data_n = data_hex.Length;
            }
            else
            {
                data_n = 0;
            }

            // The answer is only awaited after the frame is written, and an ACK goes back only
            // when at least one byte came in, whatever its content.
            SendCACmd(cmd, ref data, (byte)data_n);
            
                if (WaitAnswer())
                {
                    SendCAACK();
                }
                
        }

        private void ButtonCA_Open_Click(object sender, EventArgs e)
        {
            string port_name = "";

            // Convert.ToString turns a missing selection into an empty string, so with no ports
            // listed the method returns without a message.
            port_name = Convert.ToString(CBox_Comfoair.SelectedItem);
            if (port_name.IndexOf("COM") == -1)
            {
                return;
            }

            try
            {
                COMPortCA.PortName = port_name;
                COMPortCA.BaudRate = 9600;
                COMPortCA.Open();
                ButtonCA_Open.Enabled = false;
                // Send is enabled only after a successful open, so frames cannot be written to a
                // closed port from the UI.
                ButtonCA_TX.Enabled = true;
            }
            catch
            {
                MessageBox.Show("COM-Port Fehler", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error
                );
            }
        }

        private void ButtonCA_Close_Click(object sender, EventArgs e)
        {
            // Closing also leaves WaitAnswer, which checks IsOpen while it waits.
            COMPortCA.Close();
            ButtonCA_Open.Enabled = true;
            ButtonCA_TX.Enabled = false;
        }

        private void ButtonCA_Clear_Click(object sender, EventArgs e)
        {
            BoxCA_IO.Text = "";
        }

        public bool InitTabComfoAir()
        {
            int i;
            
            // The list is filled once at start-up, so ports attached later do not appear until
            // restart.
            string[] port_names = SerialPort.GetPortNames();
            for (i = 0; i < port_names.Length; i++)
            {
                CBox_Comfoair.Items.Add(port_names[i]);
            }
            if (CBox_Comfoair.Items.Count > 0)
            {
                CBox_Comfoair.SelectedIndex = 0;
            }
            // DropDownList stops free text, so a port can only be one that GetPortNames reported.
            CBox_Comfoair.DropDownStyle = ComboBoxStyle.DropDownList;

            ButtonCA_TX.Enabled = false;

            return true;
        }

        public bool SendCACmd(int cmd, ref byte[] data_tx, byte tx_cnt)
        {
            // Frame layout: 07 F0, command high and low, data count, data, checksum, 07 0F, which
            // is tx_cnt plus 8 bytes in all.
            byte[] data = new byte[tx_cnt + 8];

            //empty COM Port buffer befor sending a cmd
            COMPortCA.DiscardInBuffer();

            // Frame layout: 07 F0, command high and low, data count, data, checksum, 07 0F, so
            // tx_cnt + 8 bytes in all (8 with no data), the size of the buffer.
            data[0] = 0x07;                              // Pakettyp
            data[1] = 0xf0;                              // Pakettyp
            // When the command comes from the text box it fits in one byte, so this high byte is
            // 0.
            data[2] = (byte)(cmd >> 8);    // Cmd  High Byte
            data[3] = (byte)(cmd);          // Cmd  Low Byte
            data[4] = tx_cnt;   // Cmd  Anzahl von DataBytes

            for (int i = 0; i < tx_cnt; i++)
            {
                data[5 + i] = data_tx[i];
            }

            // The checksum covers tx_cnt + 3 bytes from index 2: the command high and low bytes,
            // the count and the data. Example: command 0x69 with no data gives 0xAD + 0x00 + 0x69
            // + 0x00 = 0x116, which wraps to 0x16, so the frame is 07 F0 00 69 00 16 07 0F.
            data[5 + tx_cnt] = CAChecksum(ref data, (byte)(tx_cnt + 3));
            data[6 + tx_cnt] = 0x07;                              // Pakettyp
            data[7 + tx_cnt] = 0x0f;                              // Pakettyp

            COMPortCA.Write(data, 0, tx_cnt + 8);
            PrintIO(ref data, (byte)(tx_cnt + 8), true);

            return true;
        }

        public bool SendCAACK()
        {
            byte[] data = new byte[2];

            //empty COM Port buffer befor sending a cmd
            COMPortCA.DiscardInBuffer();

            data[0] = 0x07;                              // Pakettyp
            data[1] = 0xf3;                              // Pakettyp

            // The acknowledge is only the two bytes 07 F3, with no checksum or end marker.
            COMPortCA.Write(data, 0, 2);
            PrintIO(ref data, 2, true);

            return true;
        }

        /// <summary>
        /// Appends one log line per frame, using "-&gt;" when tx_rx is true (sent) and "&lt;-" when
        /// it is false (received). A leading 07 F3 is shown as ACK and the bytes after it as hex.
        /// For example, receiving 07 F3 07 F0 becomes "&lt;- ACK" followed by "&lt;- 0x07 0xF0".
        /// </summary>
        public bool PrintIO(ref byte[] data, byte cnt, bool tx_rx)
        {
            string str = "";
            int i;

            if (tx_rx)
            {
                str = "";
                i = 0;
                if ((data[0] == 7) && (data[1] == 0xf3))
                {
                    BoxCA_IO.Text += "-> ACK" + "\n";
                    i = 2;
                }


                for (; i < cnt; i++)
                {
                    str += "0x" + data[i].ToString("X02") + " ";
                }

                // This skips the extra empty line when the frame held only the ACK.
                if (str != "")
                {
                    BoxCA_IO.Text += "-> " + str + "\n";
                }
            }
            else
            {
                str = "";
                i = 0;
                if ((data[0] == 7) && (data[1] == 0xf3))
                {
                    BoxCA_IO.Text += "<- ACK" + "\n";
                    i = 2;
                }

                for (; i < cnt; i++)
                {
                    str += "0x" + data[i].ToString("X02") + " ";
                }

                if (str != "")
                {
                    BoxCA_IO.Text += "<- " + str + "\n";
                }
            }


            return true;
        }

        public bool OpenPort(string name, int baud)
        {

            // The port must be closed before PortName or BaudRate can be changed, and an open port
            // may be on another name.
            ClosePort();
            COMPortCA.PortName = name;
            COMPortCA.BaudRate = baud;

            try
            {
                COMPortCA.Open();
            }
            catch
            {
                MessageBox.Show("COM-Port Fehler", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error
                );
                return false;
            }
            return true;
        }

        public bool ClosePort()
        {
           
            if (COMPortCA.IsOpen)
            {
                COMPortCA.Close();
            }
            return true;
        }

        /// <summary>
        /// Polls up to 100 times at 10 ms, about one second plus message handling, for the first
        /// byte. Returns true as soon as anything arrives, without checking its content, and false
        /// on silence or when the port is closed during the wait.
        /// </summary>
        public bool WaitAnswer()
        {
            byte[] data = new byte[50];
            int i;
            int rx_cnt;

            for (i = 0; i < 100 && COMPortCA.IsOpen; i++)
            {
                if (COMPortCA.BytesToRead > 0)
                {
                    rx_cnt = COMPortCA.BytesToRead;

                    // Keeps waiting in 50 ms steps until the count of waiting bytes stops growing,
                    // so a reply that arrives in pieces is read as one block.
                    while (true)        //read until no new data within 50ms
                    {
                        Delay_ms(50);

                        if (COMPortCA.IsOpen == false)      // closed meanwhile, e.g. by Schliessen
                        {
                            return false;
                        }

                        if (COMPortCA.BytesToRead == rx_cnt)
                        {
                            break;
                        }

                    rx_cnt = COMPortCA.BytesToRead;
                    }

                    // The 50-byte buffer grows only when more bytes are waiting than it holds.
                    Array.Resize(ref data, Math.Max(rx_cnt, data.Length));      // room for all that came
                    COMPortCA.Read(data, 0, rx_cnt);
                    PrintIO(ref data, (byte)rx_cnt, false);
                    return true;
                }
                Delay_ms(10);
            }
            return false;
        }

        public bool GetData(ref byte[] data_rx, ref byte[] data, byte rx_cnt, ref byte data_cnt)
        {
            // A reply frame needs at least its two leading bytes, one checksum byte and one
            // trailing byte, so anything shorter is rejected.
            if (rx_cnt < 4)
            {
                return false;
            }

            // Byte 1 holds the data length, and the whole frame must be that length plus 3.
            // Example: a length of 2 requires exactly 5 bytes, with the checksum at index 4.
            if ((data_rx[1] + 3) != rx_cnt)
            {
                return false;
            }

            // The checksum is taken over the data bytes only, starting at index 2, and must equal
            // the byte right after them.
            if (CAChecksum(ref data_rx, data_rx[1]) != data_rx[data_rx[1] + 2])
            {
                return false;
            }

            data_cnt = data_rx[1];
            for (int i = 0; i < data_cnt; i++)
            {
                // The data starts at index 2 and is copied into the caller's buffer, which must
                // hold data_cnt bytes.
                data[i] = data_rx[2+i];

            }

            return true;
        }

        public bool SendString(string data_str)
        {
            // Reopening here also switches the port to 115200 baud, even if the UI had opened it
            // at 9600 on the same name.
            if (COMPortCA.IsOpen == false || g_port_name != COMPortCA.PortName)
            {
                if (OpenPort(g_port_name, 115200) == false)
                {
                    return false;
                }
            }

            COMPortCA.Write(data_str);

            return true;
        }

        public bool GetString(ref string data_str)
        {
            if (COMPortCA.IsOpen == false || g_port_name != COMPortCA.PortName)
            {
                if (OpenPort(g_port_name, 115200) == false)
                {
                    return false;
                }
            }

            if (COMPortCA.BytesToRead > 0)
            {
                // ReadExisting returns whatever is buffered now without waiting, so a reply still
                // in transit can come back partial or empty.
                data_str = COMPortCA.ReadExisting();
            }
            else
            {
                data_str = "";
            }
            
            return true;
        }

        public bool ChangeDTR(bool set)
        {
            if (COMPortCA.IsOpen == false || g_port_name != COMPortCA.PortName)
            {
                if (OpenPort(g_port_name, 115200) == false)
                {
                    return false;
                }
            }


            // Only the DTR line is changed, and the port is reopened first in the same way as
            // SendString.
            COMPortCA.DtrEnable = set;
            return true;
        }

        public bool ChangeRTS(bool set)
        {
            if (COMPortCA.IsOpen == false || g_port_name != COMPortCA.PortName)
            {
                if (OpenPort(g_port_name, 115200) == false)
                {
                    return false;
                }
            }


            COMPortCA.RtsEnable = set;
            return true;
        }

        /// <summary>
        /// Sums cnt bytes from index 2 onward, starting at 0xAD. The byte addition wraps modulo
        /// 256, so no overflow is raised.
        /// </summary>
        public byte CAChecksum(ref byte[]data, byte cnt)
        {
            //Datenvorbelegung
            byte hc = 0xAD;
            for (int i = 0; i < cnt; i++)       // Datenlänge
            {
                hc += data[i + 2];
            }
            return hc;
        }

        public void Delay_ms(int ms)
        {
            // Pumping messages before sleeping keeps the window responsive during waits and lets a
            // Close click run in the middle of WaitAnswer. It also lets other handlers run
            // re-entrantly.
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(ms);
        }


    }
}
