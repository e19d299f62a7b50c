/*
 * Receives text lines from a serial port into a window, lets the user pick the port settings, font
 * and colours, keeps those choices in an ini file, and saves the received text as plain text or
 * HTML. The constructor fills the port list. If any port exists, initContinued either writes
 * default settings to the ini file or restores them from it, then opens the port. Changing any of
 * the six settings boxes closes the port and marks it in salmon until Execute Changes reopens it
 * through initSerialPortFromCB. Lines read on the port's worker thread are passed to the UI thread
 * and appended to the text box, which saveIt later writes out. Settings move between controls and
 * the ini file by selector numbers where 1 means port, 2 font and 4 colour, summed for more than
 * one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace Serial_Port
{
	public class Serial_Port : System.Windows.Forms.Form
	{
		/// <summary>
		/// Last line read from the port. It is only written inside the UI-thread delegate in
		/// portDataReceived and is read by DoUpDate straight after.
		/// </summary>
		private string data;
		/// <summary>
		/// Scratch values, filled by getCurrentFontInfo, updateFontFromIni or the font dialog and
		/// then turned into a Font by the same caller.
		/// </summary>
		private string fontName;
		private float fontSize;
		/// <summary>
		/// Set only by style2FontStyle from style. It keeps its previous value when style is
		/// outside 0 to 15.
		/// </summary>
		private FontStyle myStyle;
		/// <summary>
		/// One SerialPort instance serves the whole session. A settings change closes it, and
		/// initSerialPortFromCB reconfigures and reopens the same object.
		/// </summary>
		private SerialPort port = new SerialPort();
		/// <summary>
		/// Start folder for the save dialog. It begins at the user's desktop and becomes the folder
		/// of each file saved.
		/// </summary>
		private string myDirectory = "";
		private string myName = Environment.UserName;
		private iniSupport.iniBase ini = new iniSupport.iniBase();
		/// <summary>
		/// A bare file name, so it resolves against the process's current directory.
		/// </summary>
		private string iniFile = "SerialPort.ini";
		/// <summary>
		/// Style bit mask: bold adds 1, italic 2, underline 4 and strikeout 8, so bold with
		/// underline is 5. This number is what the ini file stores as FontStyle.
		/// </summary>
		private int style = 0;

		/// <summary>
		/// Without any port, the red message stays and initContinued is skipped, so no settings are
		/// loaded or saved and the port is not opened. The port list is read only here, hence the
		/// restart notice.
		/// </summary>
		public Serial_Port()
		{
			InitializeComponent();
			myDirectory = "C:\\Users\\" + myName + "\\Desktop\\";
			port.ReadTimeout = 2000;
			port.DataReceived += new SerialDataReceivedEventHandler(portDataReceived);
			string[] portNames = SerialPort.GetPortNames();
			foreach (string portName in portNames)
			{
				cbComPorts.Items.Add(portName);
			}
			if (cbComPorts.Items.Count < 1)
			{
				txtReceive.Text = "There are no Com Ports available. \r\n Please install a Com Port and restart the program.";
				txtReceive.Text += "\r\nRESTART REQUIRED";
				txtReceive.BackColor = Color.Red;
			}
			else
			{
				initContinued();
			}
		}

		/// <summary>
		/// Green on all six labels and the button means the shown settings match an open port.
		/// </summary>
		private void setColorGreen()
		{
			lblBaudRate.BackColor = Color.LightGreen;
			lblComPorts.BackColor = Color.LightGreen;
			lblDataBits.BackColor = Color.LightGreen;
			lblParity.BackColor = Color.LightGreen;
			lblStopBits.BackColor = Color.LightGreen;
			lblHandshake.BackColor = Color.LightGreen;
			btnExecuteChange.BackColor = Color.LightGreen;
		}

		/// <summary>
		/// Salmon on all six labels and the button means the port is not open with the shown
		/// settings.
		/// </summary>
		private void setColorError()
		{
			Color errorColor = Color.Salmon;
			lblBaudRate.BackColor = errorColor;
			lblComPorts.BackColor = errorColor;
			lblDataBits.BackColor = errorColor;
			lblParity.BackColor = errorColor;
			lblStopBits.BackColor = errorColor;
			lblHandshake.BackColor = errorColor;
			btnExecuteChange.BackColor = errorColor;
		}

		/// <summary>
		/// Setting SelectedIndex below raises each box's TextChanged handler, which closes the port
		/// and colours its label. The colours are therefore set explicitly afterwards from the
		/// outcome of opening.
		/// </summary>
		private void initContinued()
		{
			if (!ini.loadINI(iniFile))
			{
				// With no ini file, the defaults by the designer's item lists are the first port,
				// 4800 baud, 8 data bits, no parity, 2 stop bits and RTS handshake. All three
				// groups are then written to a new ini file.
				cbComPorts.SelectedIndex = 0;
				cbBaud.SelectedIndex = 2;
				cbDataBits.SelectedIndex = 3;
				cbParity.SelectedIndex = 0;
				cbStopBits.SelectedIndex = 3;
				cbHandshake.SelectedIndex = 1;
				upDateIniFromActual(7);
			}
			else
			{
				updateActualFromIni(7);
			}
			txtReceive.Text += "\r\n This is a print sample of the Current Font Selection.";
			txtReceive.Text += "\r\n 8004\tIF len > 1 THEN LET d = op2: RANDOMIZE USR D2H: LET Q$(12 TO 14) = H$(3 TO 4)";
			txtReceive.Text += "\r\n ";
			// The button starts in salmon and enabled, so a failed open leaves the user a way to
			// retry. Only a successful open turns everything green and disables it.
			setColorError();
			btnExecuteChange.Enabled = true;
			if (initSerialPortFromCB())
			{
				setColorGreen();
				btnExecuteChange.Enabled = false;
			}
		}

		private void portDataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// ReadLine blocks until the port's NewLine sequence arrives. With the 2000 ms
			// ReadTimeout set in the constructor, it throws TimeoutException if no line ends
			// within two seconds. Unhandled on this worker thread it would end the program, so
			// the handler ends and the next DataReceived reads again.
			string line;
			try
			{
				line = port.ReadLine();
			}
			catch (TimeoutException)
			{
				return;
			}
			// DataReceived is raised on a worker thread, so the text box is only touched on the
			// UI thread. BeginInvoke does not wait for it, since a port.Close there waits for this
			// handler. Each line goes with its own call, so the shared data field is set on the
			// UI thread just before DoUpDate shows it and is not overwritten by the next ReadLine.
			this.BeginInvoke(new MethodInvoker(delegate
			{
				data = line;
				DoUpDate(this, EventArgs.Empty);
			}));
		}

		/// <summary>
		/// In HTML mode each line carries a &lt;br&gt; tag, so the text box content can later be
		/// saved as an HTML body that still breaks lines.
		/// </summary>
		private void DoUpDate(object s, EventArgs e)
		{
			if (!cbHtmlMode.Checked)
			{
				txtReceive.AppendText(data + "\r\n");
			}
			else
			{
				txtReceive.AppendText(data + "<br>\r\n");
			}
		}

		/// <summary>
		/// Appends rather than overwrites, which is why saveIt deletes the file first and can write
		/// head, body and tail as three calls. In HTML mode the text gets a trailing &lt;br&gt; and
		/// no line end.
		/// </summary>
		private void write2File(string s, string fileName)
		{
			try
			{
				using (StreamWriter writer = File.AppendText(fileName))
				{
					if (!cbHtmlMode.Checked)
					{
						writer.WriteLine(s);
					}
					else
					{
						writer.Write(s + "<br>");
					}
				}
			}
			catch (Exception ex)
			{
				// A write failure is shown in a dialog instead of being thrown, and the method
				// then returns, so saveIt continues with its next call.
				DialogResult result = MessageBox.Show("Unable to write to textwriter \r\n " + ex.ToString() + "\r\n OK to retry", "File Sysytem Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
				if (result == DialogResult.Cancel)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Copies the combo box selections into the port and opens it. It returns false, with a
		/// message, when there are no ports, the port name or the stop bits are rejected, a parity,
		/// stop-bit or handshake text has no match, or the port does not open.
		/// </summary>
		private bool initSerialPortFromCB()
		{
			if (cbComPorts.Items.Count < 1)
			{
				MessageBox.Show("There are no available Com Ports, aborting.");
				return false;
			}
			try
			{
				// Kept in a try because SerialPort throws for an invalid name or when the name is
				// changed while the port is open.
				port.PortName = cbComPorts.Text;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Initialization of Port Failed Due To: \r\n" + ex.ToString());
				return false;
			}
			// Baud rate and data bits come from drop-down lists of whole numbers, so they are
			// converted directly without a lookup.
			port.BaudRate = Convert.ToInt32(cbBaud.Text);
			// The case texts must equal the designer's item strings exactly. Any other text,
			// including an empty one when nothing is selected, returns false.
			switch (cbParity.Text)
			{
				case "None":
					port.Parity = Parity.None;
					break;
				case "Odd":
					port.Parity = Parity.Odd;
					break;
				case "Even":
					port.Parity = Parity.Even;
					break;
				case "Mark":
					port.Parity = Parity.Mark;
					break;
				case "Space":
					port.Parity = Parity.Space;
					break;
				default:
					MessageBox.Show("The Parity Selection Was Not Found");
					return false;
			}
			port.DataBits = Convert.ToInt32(cbDataBits.Text);
			// Maps each text to a StopBits value, so "1.5" becomes OnePointFive. Only "0" goes
			// through its own try.
			switch (cbStopBits.Text)
			{
				case "0":
					// SerialPort rejects StopBits.None.
					try
					{
						port.StopBits = StopBits.None;
					}
					catch (Exception ex)
					{
						MessageBox.Show("Initialization of Port Failed Due To: \r\n" + ex.ToString());
						return false;
					}
					break;
				case "1":
					port.StopBits = StopBits.One;
					break;
				case "1.5":
					port.StopBits = StopBits.OnePointFive;
					break;
				case "2":
					port.StopBits = StopBits.Two;
					break;
				default:
					MessageBox.Show("The Parity Selection Was Not Found");
					return false;
			}
			// RTS&XON/XOFF selects both hardware and software flow control at once.
			switch (cbHandshake.Text)
			{
				case "None":
					port.Handshake = Handshake.None;
					break;
				case "RTS":
					port.Handshake = Handshake.RequestToSend;
					break;
				case "RTS&XON/XOFF":
					port.Handshake = Handshake.RequestToSendXOnXOff;
					break;
				case "XON/XOFF":
					port.Handshake = Handshake.XOnXOff;
					break;
				default:
					MessageBox.Show("The Handshake Selection Was Not Found");
					return false;
			}
			// Opening comes last, so every setting above is applied while the port is closed. A
			// busy or missing port is reported here.
			try
			{
				port.Open();
			}
			catch (Exception ex)
			{
				MessageBox.Show("PORT IS NOT OPEN!\r\n returned: " + ex.ToString());
				return false;
			}
			return true;
		}

		/// <summary>
		/// Each settings box has a handler of this shape. Closing the port at once keeps data from
		/// arriving under settings other than those shown, and the salmon label marks which setting
		/// changed until Execute Changes succeeds.
		/// </summary>
		private void cbBaud_TextChanged(object sender, EventArgs e)
		{
			port.Close();
			btnExecuteChange.Enabled = true;
			lblBaudRate.BackColor = Color.Salmon;
			btnExecuteChange.BackColor = Color.Salmon;
		}

		private void cbDataBits_TextChanged(object sender, EventArgs e)
		{
			port.Close();
			btnExecuteChange.Enabled = true;
			lblDataBits.BackColor = Color.Salmon;
			btnExecuteChange.BackColor = Color.Salmon;
		}

		private void cbParity_TextChanged(object sender, EventArgs e)
		{
			port.Close();
			btnExecuteChange.Enabled = true;
			lblParity.BackColor = Color.Salmon;
			btnExecuteChange.BackColor = Color.Salmon;
		}

		private void cbComPorts_TextChanged(object sender, EventArgs e)
		{
			port.Close();
			btnExecuteChange.Enabled = true;
			lblComPorts.BackColor = Color.Salmon;
			btnExecuteChange.BackColor = Color.Salmon;
		}

		private void cbStopBits_TextChanged(object sender, EventArgs e)
		{
			port.Close();
			btnExecuteChange.Enabled = true;
			lblStopBits.BackColor = Color.Salmon;
			btnExecuteChange.BackColor = Color.Salmon;
		}

		/// <summary>
		/// The button is disabled before trying, so a failed open leaves it disabled until another
		/// setting changes. On success only the port group (selector 1) is written to the ini file.
		/// </summary>
		private void btnExecuteChange_Click(object sender, EventArgs e)
		{
			btnExecuteChange.Enabled = false;
			if (initSerialPortFromCB())
			{
				setColorGreen();
				upDateIniFromActual(1);
			}
		}

		private void cbHandshake_TextChanged(object sender, EventArgs e)
		{
			port.Close();
			btnExecuteChange.Enabled = true;
			lblHandshake.BackColor = Color.Salmon;
			btnExecuteChange.BackColor = Color.Salmon;
		}

		/// <summary>
		/// Turns the style bit mask into FontStyle flags. The sixteen cases are every sum of 1, 2,
		/// 4 and 8; for example 11 = 1+2+8 gives Bold, Italic and Strikeout.
		/// </summary>
		private void style2FontStyle()
		{
			switch (style)
			{
				case 0:
					myStyle = FontStyle.Regular;
					break;
				case 1:
					myStyle = FontStyle.Bold;
					break;
				case 2:
					myStyle = FontStyle.Italic;
					break;
				case 3:
					myStyle = FontStyle.Bold | FontStyle.Italic;
					break;
				case 4:
					myStyle = FontStyle.Underline;
					break;
				case 5:
					myStyle = FontStyle.Bold | FontStyle.Underline;
					break;
				case 6:
					myStyle = FontStyle.Italic | FontStyle.Underline;
					break;
				case 7:
					myStyle = FontStyle.Bold | FontStyle.Italic | FontStyle.Underline;
					break;
				case 8:
					myStyle = FontStyle.Strikeout;
					break;
				case 9:
					myStyle = FontStyle.Bold | FontStyle.Strikeout;
					break;
				case 10:
					myStyle = FontStyle.Italic | FontStyle.Strikeout;
					break;
				case 11:
					myStyle = FontStyle.Bold | FontStyle.Italic | FontStyle.Strikeout;
					break;
				case 12:
					myStyle = FontStyle.Underline | FontStyle.Strikeout;
					break;
				case 13:
					myStyle = FontStyle.Bold | FontStyle.Underline | FontStyle.Strikeout;
					break;
				case 14:
					myStyle = FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout;
					break;
				case 15:
					myStyle = FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout;
					break;
			}
		}

		/// <summary>
		/// Builds the opening markup from the saved colours and font name in the ini file and from
		/// the text box's current style and size. Each colour is stored as "R,G,B" and becomes a
		/// hex code: "12,34,56" gives 0c, 22 and 38, so "#0c2238".
		/// </summary>
		private string createHTMLHead()
		{
			List<int> rgb = extractRGB(ini.getValue("ForeColor", "Color"));
			string foreHex = "#" + rgb[0].ToString("x2") + rgb[1].ToString("x2") + rgb[2].ToString("x2");
			rgb = extractRGB(ini.getValue("BackColor", "Color"));
			string backHex = "#" + rgb[0].ToString("x2") + rgb[1].ToString("x2") + rgb[2].ToString("x2");
			string head = "<html>";
			head = head + "<font color=\"" + foreHex + "\" face=\"" + ini.getValue("FontName", "Font") + "\">";
			if (txtReceive.Font.Bold)
			{
				head += "<b>";
			}
			if (txtReceive.Font.Italic)
			{
				head += "<i>";
			}
			if (txtReceive.Font.Underline)
			{
				head += "<u>";
			}
			if (txtReceive.Font.Strikeout)
			{
				head += "<s>";
			}
			head += "\n";
			head += "<body style=";
			head = head + "\"background-color:" + backHex + ";";
			head = head + "font-size:" + txtReceive.Font.Size.ToString() + "pt;\">";
			return head;
		}

		private string createHTMLTail()
		{
			return "\n</font></body></html>\n";
		}

		/// <summary>
		/// sel is a bit mask of 1 port, 2 font and 4 colour, so 7 writes all three and 5 writes
		/// port and colour. The file is saved after the switch for any value, including one with no
		/// case.
		/// </summary>
		private void upDateIniFromActual(int sel)
		{
			switch (sel)
			{
				case 1:
					updateIniFromPort();
					break;
				case 2:
					updateIniFromFont();
					break;
				case 3:
					updateIniFromPort();
					updateIniFromFont();
					break;
				case 4:
					updateIniFromColor();
					break;
				case 5:
					updateIniFromPort();
					updateIniFromColor();
					break;
				case 6:
					updateIniFromFont();
					updateIniFromColor();
					break;
				case 7:
					updateIniFromPort();
					updateIniFromFont();
					updateIniFromColor();
					break;
			}
			ini.save(iniFile);
		}

		private void updateIniFromPort()
		{
			ini.setValue("Main", "ComPort", cbComPorts.Text);
			ini.setValue("Main", "BaudRate", cbBaud.Text);
			ini.setValue("Main", "DataBits", cbDataBits.Text);
			ini.setValue("Main", "ComPort", cbComPorts.Text);
			ini.setValue("Main", "Parity", cbParity.Text);
			ini.setValue("Main", "StopBits", cbStopBits.Text);
			ini.setValue("Main", "HandShake", cbHandshake.Text);
		}

		/// <summary>
		/// Reads the text box font into the scratch fields and rebuilds style from its flags; an
		/// italic, underlined font gives 2+4 = 6.
		/// </summary>
		private void getCurrentFontInfo()
		{
			style = 0;
			fontName = txtReceive.Font.Name;
			fontSize = txtReceive.Font.Size;
			if (txtReceive.Font.Bold)
			{
				style++;
			}
			if (txtReceive.Font.Italic)
			{
				style += 2;
			}
			if (txtReceive.Font.Underline)
			{
				style += 4;
			}
			if (txtReceive.Font.Strikeout)
			{
				style += 8;
			}
		}

		private void updateIniFromFont()
		{
			getCurrentFontInfo();
			ini.setValue("Font", "FontName", fontName);
			ini.setValue("Font", "FontSize", fontSize.ToString());
			ini.setValue("Font", "FontStyle", style.ToString());
		}

		private void updateIniFromColor()
		{
			ini.setValue("Color", "ForeColor", Color2RGB(txtReceive.ForeColor));
			ini.setValue("Color", "BackColor", Color2RGB(txtReceive.BackColor));
		}

		/// <summary>
		/// Takes the same selector as upDateIniFromActual, but only reads, and nothing is saved.
		/// </summary>
		private void updateActualFromIni(int sel)
		{
			switch (sel)
			{
				case 1:
					updatePortFromIni();
					break;
				case 2:
					updateFontFromIni();
					break;
				case 3:
					updatePortFromIni();
					updateFontFromIni();
					break;
				case 4:
					updateColorFromIni();
					break;
				case 5:
					updatePortFromIni();
					updateColorFromIni();
					break;
				case 6:
					updateFontFromIni();
					updateColorFromIni();
					break;
				case 7:
					updatePortFromIni();
					updateFontFromIni();
					updateColorFromIni();
					break;
			}
		}

		/// <summary>
		/// FindStringExact returns -1 for text not in a list, and selecting -1 clears the box. A
		/// stored port that no longer exists therefore leaves cbComPorts empty, and the comparison
		/// below fails. Only the port is checked this way.
		/// </summary>
		private void updatePortFromIni()
		{
			string comPort = ini.getValue("ComPort", "Main");
			cbComPorts.SelectedIndex = cbComPorts.FindStringExact(comPort);
			cbBaud.SelectedIndex = cbBaud.FindStringExact(ini.getValue("BaudRate", "Main"));
			cbDataBits.SelectedIndex = cbDataBits.FindStringExact(ini.getValue("DataBits", "Main"));
			cbParity.SelectedIndex = cbParity.FindStringExact(ini.getValue("Parity", "Main"));
			cbStopBits.SelectedIndex = cbStopBits.FindStringExact(ini.getValue("StopBits", "Main"));
			cbHandshake.SelectedIndex = cbHandshake.FindStringExact(ini.getValue("HandShake", "Main"));
			if (cbComPorts.Text != comPort)
			{
				MessageBox.Show(comPort + ": Was not found in the list. \r\n Please set manually.");
				setColorError();
			}
			else
			{
				setColorGreen();
			}
		}

		/// <summary>
		/// The saved style number is turned back into flags by style2FontStyle before the Font is
		/// built. The flag names, such as "Bold, Italic", are then appended to the text box.
		/// </summary>
		private void updateFontFromIni()
		{
			fontName = ini.getValue("FontName", "Font");
			fontSize = float.Parse(ini.getValue("FontSize", "Font"));
			style = Convert.ToInt32(ini.getValue("FontStyle", "Font"));
			style2FontStyle();
			txtReceive.Font = new System.Drawing.Font(fontName, fontSize, myStyle);
			txtReceive.Text += myStyle.ToString();
		}

		/// <summary>
		/// Writes the decimal components as "R,G,B" and drops alpha. extractRGB reads this format
		/// back.
		/// </summary>
		private string Color2RGB(Color c)
		{
			return c.R.ToString() + "," + c.G.ToString() + "," + c.B.ToString();
		}

		/// <summary>
		/// Splits on the first two commas. For "255,128,0" the commas are at 3 and 7, giving 255,
		/// then the three characters "128", then "0". A string without two commas makes Substring
		/// or the conversion throw.
		/// </summary>
		private List<int> extractRGB(string fromINI)
		{
			List<int> rgb = new List<int>();
			int firstComma = fromINI.IndexOf(",");
			rgb.Add(Convert.ToInt32(fromINI.Substring(0, firstComma)));
			int secondComma = fromINI.IndexOf(",", firstComma + 1);
			rgb.Add(Convert.ToInt32(fromINI.Substring(firstComma + 1, secondComma - firstComma - 1)));
			rgb.Add(Convert.ToInt32(fromINI.Substring(secondComma + 1)));
			return rgb;
		}

		private void updateColorFromIni()
		{
			List<int> rgb = extractRGB(ini.getValue("BackColor", "Color"));
			txtReceive.BackColor = Color.FromArgb(rgb[0], rgb[1], rgb[2]);
			rgb = extractRGB(ini.getValue("ForeColor", "Color"));
			txtReceive.ForeColor = Color.FromArgb(rgb[0], rgb[1], rgb[2]);
			// Lets pending window messages run, so the new colours paint before the caller
			// continues.
			Application.DoEvents();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void reallyClearItToolStripMenuItem_Click(object sender, EventArgs e)
		{
			txtReceive.Text = "";
		}

		/// <summary>
		/// Opens the font dialog on the text box's current font. It saves the result to the ini
		/// file directly rather than through upDateIniFromActual, applies it and prints a sample.
		/// </summary>
		private void changeFontToolStripMenuItem_Click(object sender, EventArgs e)
		{
			getCurrentFontInfo();
			style2FontStyle();
			fontDialog1.Font = new System.Drawing.Font(fontName, fontSize, myStyle);
			fontDialog1.ShowDialog();
			fontName = fontDialog1.Font.Name;
			fontSize = fontDialog1.Font.Size;
			// Same encoding as getCurrentFontInfo, applied to the dialog's font for the ini file.
			int newStyle = 0;
			if (fontDialog1.Font.Bold)
			{
				newStyle = 1;
			}
			if (fontDialog1.Font.Italic)
			{
				newStyle += 2;
			}
			if (fontDialog1.Font.Underline)
			{
				newStyle += 4;
			}
			if (fontDialog1.Font.Strikeout)
			{
				newStyle += 8;
			}
			ini.setValue("Font", "FontName", fontName);
			ini.setValue("Font", "FontSize", fontSize.ToString());
			ini.setValue("Font", "FontStyle", newStyle.ToString());
			ini.save(iniFile);
			// The dialog's Style is applied directly, and newStyle holds the same flags as a
			// number.
			txtReceive.Font = new System.Drawing.Font(fontName, fontSize, fontDialog1.Font.Style);
			txtReceive.Text += "\r\n This is a print sample of the new Font Selection.";
			txtReceive.Text += "\r\n 8004\tIF len > 1 THEN LET d = op2: RANDOMIZE USR D2H: LET Q$(12 TO 14) = H$(3 TO 4)";
			txtReceive.Text += "\r\n ";
		}

		private void foreColorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A cancelled dialog still holds the last colour chosen, so nothing is applied then.
			if (colorDialog1.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// Rebuilding from R, G and B gives an opaque colour, matching what Color2RGB stores,
			// since the ini file keeps no alpha.
			txtReceive.ForeColor = Color.FromArgb(colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B);
			// Selector 4 saves both colours, so the back colour is rewritten unchanged.
			upDateIniFromActual(4);
		}

		private void backColorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (colorDialog1.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			txtReceive.BackColor = Color.FromArgb(colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B);
			upDateIniFromActual(4);
		}

		/// <summary>
		/// sel 1 writes plain text. Values 2 and 3 write the same HTML and differ only in
		/// extension, filter and dialog title.
		/// </summary>
		private void saveIt(int sel)
		{
			sfdSaveFiles.InitialDirectory = myDirectory;
			switch (sel)
			{
				case 1:
					sfdSaveFiles.Filter = "Text Files (*.TXT)|*.txt";
					sfdSaveFiles.Title = "Browse Text Files";
					break;
				case 2:
					sfdSaveFiles.Filter = "HTM Files (*.HTM)|*.htm";
					sfdSaveFiles.Title = "Browse HTML Files Word";
					break;
				case 3:
					sfdSaveFiles.Filter = "HTML Files (*.HTML)|*.html";
					sfdSaveFiles.Title = "Browse HTML Files Browser";
					break;
			}
			DialogResult result = sfdSaveFiles.ShowDialog();
			// A cancelled dialog or an empty name writes nothing. A cancelled dialog still holds
			// the name of the last save, so its result is checked as well as the name.
			if (result != DialogResult.OK || sfdSaveFiles.FileName == null || sfdSaveFiles.FileName == "")
			{
				return;
			}
			string fileName = sfdSaveFiles.FileName;
			// The folder part of the chosen path becomes the next start folder.
			int lastSlash = fileName.LastIndexOf(Path.DirectorySeparatorChar);
			myDirectory = fileName.Substring(0, lastSlash);
			// The existing file is deleted because write2File only appends.
			File.Delete(fileName);
			switch (sel)
			{
				case 1:
					write2File(txtReceive.Text, fileName);
					break;
				case 2:
				case 3:
					// Head, received text and tail are appended in that order. In HTML mode,
					// write2File adds a <br> after each part.
					write2File(createHTMLHead(), fileName);
					write2File(txtReceive.Text, fileName);
					write2File(createHTMLTail(), fileName);
					break;
			}
		}

		private void saveDataTextToolStripMenuItem_Click(object sender, EventArgs e)
		{
			saveIt(1);
		}

		private void SaveDataHTMtoolStripMenuItem_Click(object sender, EventArgs e)
		{
			saveIt(2);
		}

		private void SaveDataHTMLtoolStripMenuItem_Click(object sender, EventArgs e)
		{
			saveIt(3);
		}

		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Both the display and the only store of received text. saveIt writes its Text, and the
		/// Clear Data menu empties it.
		/// </summary>
		private System.Windows.Forms.TextBox txtReceive;
		private System.Windows.Forms.SaveFileDialog sfdSaveFiles;
		private System.Windows.Forms.ComboBox cbBaud;
		private System.Windows.Forms.Label lblBaudRate;
		private System.Windows.Forms.Label lblDataBits;
		private System.Windows.Forms.ComboBox cbDataBits;
		private System.Windows.Forms.Label lblParity;
		private System.Windows.Forms.ComboBox cbParity;
		private System.Windows.Forms.Label lblStopBits;
		private System.Windows.Forms.ComboBox cbStopBits;
		private System.Windows.Forms.Label lblComPorts;
		private System.Windows.Forms.ComboBox cbComPorts;
		private System.Windows.Forms.Button btnExecuteChange;
		private System.Windows.Forms.Label lblHandshake;
		private System.Windows.Forms.ComboBox cbHandshake;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.ColorDialog colorDialog1;
		/// <summary>
		/// Starts checked in the designer, so lines get &lt;br&gt; tags from the first one
		/// received.
		/// </summary>
		private System.Windows.Forms.CheckBox cbHtmlMode;
		private System.Windows.Forms.ToolStripMenuItem saveDataAsTextToolStripMenuItem;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveDataTextToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem changeFontToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem foreColorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem backColorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearDataToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reallyClearItToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SaveDataHTMtoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SaveDataHTMLtoolStripMenuItem;

		/// <summary>
		/// Any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// true if managed resources should be disposed; otherwise, false.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtReceive = new System.Windows.Forms.TextBox();
			this.sfdSaveFiles = new System.Windows.Forms.SaveFileDialog();
			this.cbBaud = new System.Windows.Forms.ComboBox();
			this.lblBaudRate = new System.Windows.Forms.Label();
			this.lblDataBits = new System.Windows.Forms.Label();
			this.cbDataBits = new System.Windows.Forms.ComboBox();
			this.lblParity = new System.Windows.Forms.Label();
			this.cbParity = new System.Windows.Forms.ComboBox();
			this.lblStopBits = new System.Windows.Forms.Label();
			this.cbStopBits = new System.Windows.Forms.ComboBox();
			this.lblComPorts = new System.Windows.Forms.Label();
			this.cbComPorts = new System.Windows.Forms.ComboBox();
			this.btnExecuteChange = new System.Windows.Forms.Button();
			this.lblHandshake = new System.Windows.Forms.Label();
			this.cbHandshake = new System.Windows.Forms.ComboBox();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.cbHtmlMode = new System.Windows.Forms.CheckBox();
			this.saveDataAsTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveDataTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SaveDataHTMtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SaveDataHTMLtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.changeFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.foreColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.backColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reallyClearItToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtReceive
			// 
			this.txtReceive.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtReceive.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtReceive.Location = new System.Drawing.Point(7, 70);
			this.txtReceive.Multiline = true;
			this.txtReceive.Name = "txtReceive";
			this.txtReceive.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtReceive.Size = new System.Drawing.Size(585, 355);
			this.txtReceive.TabIndex = 4;
			// 
			// cbBaud
			// 
			this.cbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBaud.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbBaud.FormattingEnabled = true;
			this.cbBaud.Items.AddRange(new object[] {
			"1800",
			"2400",
			"4800",
			"7200",
			"9600",
			"14400",
			"19200",
			"38400",
			"57600",
			"115200"});
			this.cbBaud.Location = new System.Drawing.Point(90, 39);
			this.cbBaud.Name = "cbBaud";
			this.cbBaud.Size = new System.Drawing.Size(90, 24);
			this.cbBaud.TabIndex = 5;
			this.cbBaud.TextChanged += new System.EventHandler(this.cbBaud_TextChanged);
			// 
			// lblBaudRate
			// 
			this.lblBaudRate.AutoSize = true;
			this.lblBaudRate.Location = new System.Drawing.Point(87, 23);
			this.lblBaudRate.Name = "lblBaudRate";
			this.lblBaudRate.Size = new System.Drawing.Size(64, 13);
			this.lblBaudRate.TabIndex = 6;
			this.lblBaudRate.Text = "Baud Rate: ";
			// 
			// lblDataBits
			// 
			this.lblDataBits.AutoSize = true;
			this.lblDataBits.Location = new System.Drawing.Point(193, 23);
			this.lblDataBits.Name = "lblDataBits";
			this.lblDataBits.Size = new System.Drawing.Size(50, 13);
			this.lblDataBits.TabIndex = 8;
			this.lblDataBits.Text = "Data Bits";
			// 
			// cbDataBits
			// 
			this.cbDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDataBits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbDataBits.FormattingEnabled = true;
			this.cbDataBits.Items.AddRange(new object[] {
			"5",
			"6",
			"7",
			"8"});
			this.cbDataBits.Location = new System.Drawing.Point(196, 39);
			this.cbDataBits.Name = "cbDataBits";
			this.cbDataBits.Size = new System.Drawing.Size(47, 24);
			this.cbDataBits.TabIndex = 7;
			this.cbDataBits.TextChanged += new System.EventHandler(this.cbDataBits_TextChanged);
			// 
			// lblParity
			// 
			this.lblParity.AutoSize = true;
			this.lblParity.Location = new System.Drawing.Point(244, 23);
			this.lblParity.Name = "lblParity";
			this.lblParity.Size = new System.Drawing.Size(33, 13);
			this.lblParity.TabIndex = 10;
			this.lblParity.Text = "Parity";
			// 
			// cbParity
			// 
			this.cbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbParity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbParity.FormattingEnabled = true;
			this.cbParity.Items.AddRange(new object[] {
			"None",
			"Odd",
			"Even",
			"Mark",
			"Space"});
			this.cbParity.Location = new System.Drawing.Point(247, 39);
			this.cbParity.Name = "cbParity";
			this.cbParity.Size = new System.Drawing.Size(75, 24);
			this.cbParity.TabIndex = 9;
			this.cbParity.TextChanged += new System.EventHandler(this.cbParity_TextChanged);
			// 
			// lblStopBits
			// 
			this.lblStopBits.AutoSize = true;
			this.lblStopBits.Location = new System.Drawing.Point(321, 23);
			this.lblStopBits.Name = "lblStopBits";
			this.lblStopBits.Size = new System.Drawing.Size(49, 13);
			this.lblStopBits.TabIndex = 12;
			this.lblStopBits.Text = "Stop Bits";
			// 
			// cbStopBits
			// 
			this.cbStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStopBits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbStopBits.FormattingEnabled = true;
			this.cbStopBits.Items.AddRange(new object[] {
			"0",
			"1",
			"1.5",
			"2"});
			this.cbStopBits.Location = new System.Drawing.Point(326, 40);
			this.cbStopBits.Name = "cbStopBits";
			this.cbStopBits.Size = new System.Drawing.Size(56, 24);
			this.cbStopBits.TabIndex = 11;
			this.cbStopBits.TextChanged += new System.EventHandler(this.cbStopBits_TextChanged);
			// 
			// lblComPorts
			// 
			this.lblComPorts.AutoSize = true;
			this.lblComPorts.Location = new System.Drawing.Point(5, 23);
			this.lblComPorts.Name = "lblComPorts";
			this.lblComPorts.Size = new System.Drawing.Size(50, 13);
			this.lblComPorts.TabIndex = 14;
			this.lblComPorts.Text = "Com Port";
			// 
			// cbComPorts
			// 
			this.cbComPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbComPorts.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbComPorts.FormattingEnabled = true;
			this.cbComPorts.Location = new System.Drawing.Point(8, 39);
			this.cbComPorts.Name = "cbComPorts";
			this.cbComPorts.Size = new System.Drawing.Size(76, 24);
			this.cbComPorts.TabIndex = 13;
			this.cbComPorts.TextChanged += new System.EventHandler(this.cbComPorts_TextChanged);
			// 
			// btnExecuteChange
			// 
			this.btnExecuteChange.Enabled = false;
			this.btnExecuteChange.Location = new System.Drawing.Point(492, 40);
			this.btnExecuteChange.Name = "btnExecuteChange";
			this.btnExecuteChange.Size = new System.Drawing.Size(103, 24);
			this.btnExecuteChange.TabIndex = 15;
			this.btnExecuteChange.Text = "Execute Changes";
			this.btnExecuteChange.UseVisualStyleBackColor = true;
			this.btnExecuteChange.Click += new System.EventHandler(this.btnExecuteChange_Click);
			// 
			// lblHandshake
			// 
			this.lblHandshake.AutoSize = true;
			this.lblHandshake.Location = new System.Drawing.Point(383, 24);
			this.lblHandshake.Name = "lblHandshake";
			this.lblHandshake.Size = new System.Drawing.Size(62, 13);
			this.lblHandshake.TabIndex = 17;
			this.lblHandshake.Text = "Handshake";
			// 
			// cbHandshake
			// 
			this.cbHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbHandshake.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbHandshake.FormattingEnabled = true;
			this.cbHandshake.Items.AddRange(new object[] {
			"None",
			"RTS",
			"RTS&XON/XOFF",
			"XON/XOFF"});
			this.cbHandshake.Location = new System.Drawing.Point(386, 40);
			this.cbHandshake.Name = "cbHandshake";
			this.cbHandshake.Size = new System.Drawing.Size(90, 24);
			this.cbHandshake.TabIndex = 16;
			this.cbHandshake.TextChanged += new System.EventHandler(this.cbHandshake_TextChanged);
			// 
			// cbHtmlMode
			// 
			this.cbHtmlMode.AutoSize = true;
			this.cbHtmlMode.Checked = true;
			this.cbHtmlMode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbHtmlMode.Location = new System.Drawing.Point(438, 0);
			this.cbHtmlMode.Name = "cbHtmlMode";
			this.cbHtmlMode.Size = new System.Drawing.Size(86, 17);
			this.cbHtmlMode.TabIndex = 21;
			this.cbHtmlMode.Text = "HTML Mode";
			this.cbHtmlMode.UseVisualStyleBackColor = true;
			// 
			// saveDataAsTextToolStripMenuItem
			// 
			this.saveDataAsTextToolStripMenuItem.Name = "saveDataAsTextToolStripMenuItem";
			this.saveDataAsTextToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.viewToolStripMenuItem,
			this.clearDataToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(604, 24);
			this.menuStrip1.TabIndex = 22;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.saveDataTextToolStripMenuItem,
			this.SaveDataHTMtoolStripMenuItem,
			this.SaveDataHTMLtoolStripMenuItem,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// saveDataTextToolStripMenuItem
			// 
			this.saveDataTextToolStripMenuItem.Name = "saveDataTextToolStripMenuItem";
			this.saveDataTextToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.saveDataTextToolStripMenuItem.Text = "Save Data Text";
			this.saveDataTextToolStripMenuItem.Click += new System.EventHandler(this.saveDataTextToolStripMenuItem_Click);
			// 
			// SaveDataHTMtoolStripMenuItem
			// 
			this.SaveDataHTMtoolStripMenuItem.Name = "SaveDataHTMtoolStripMenuItem";
			this.SaveDataHTMtoolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.SaveDataHTMtoolStripMenuItem.Text = "Save Data HTM";
			this.SaveDataHTMtoolStripMenuItem.Click += new System.EventHandler(this.SaveDataHTMtoolStripMenuItem_Click);
			// 
			// SaveDataHTMLtoolStripMenuItem
			// 
			this.SaveDataHTMLtoolStripMenuItem.Name = "SaveDataHTMLtoolStripMenuItem";
			this.SaveDataHTMLtoolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.SaveDataHTMLtoolStripMenuItem.Text = "Save Data HTML";
			this.SaveDataHTMLtoolStripMenuItem.Click += new System.EventHandler(this.SaveDataHTMLtoolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.changeFontToolStripMenuItem,
			this.foreColorToolStripMenuItem,
			this.backColorToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.viewToolStripMenuItem.Text = "View";
			// 
			// changeFontToolStripMenuItem
			// 
			this.changeFontToolStripMenuItem.Name = "changeFontToolStripMenuItem";
			this.changeFontToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.changeFontToolStripMenuItem.Text = "Change Font";
			this.changeFontToolStripMenuItem.Click += new System.EventHandler(this.changeFontToolStripMenuItem_Click);
			// 
			// foreColorToolStripMenuItem
			// 
			this.foreColorToolStripMenuItem.Name = "foreColorToolStripMenuItem";
			this.foreColorToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.foreColorToolStripMenuItem.Text = "Change Font Color";
			this.foreColorToolStripMenuItem.Click += new System.EventHandler(this.foreColorToolStripMenuItem_Click);
			// 
			// backColorToolStripMenuItem
			// 
			this.backColorToolStripMenuItem.Name = "backColorToolStripMenuItem";
			this.backColorToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.backColorToolStripMenuItem.Text = "Change Paper Color";
			this.backColorToolStripMenuItem.Click += new System.EventHandler(this.backColorToolStripMenuItem_Click);
			// 
			// clearDataToolStripMenuItem
			// 
			this.clearDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.reallyClearItToolStripMenuItem});
			this.clearDataToolStripMenuItem.Name = "clearDataToolStripMenuItem";
			this.clearDataToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
			this.clearDataToolStripMenuItem.Text = "Clear Data";
			// 
			// reallyClearItToolStripMenuItem
			// 
			this.reallyClearItToolStripMenuItem.Name = "reallyClearItToolStripMenuItem";
			this.reallyClearItToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
			this.reallyClearItToolStripMenuItem.Text = "Really Clear It";
			this.reallyClearItToolStripMenuItem.Click += new System.EventHandler(this.reallyClearItToolStripMenuItem_Click);
			// 
			// Serial_Port
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(604, 436);
			this.Controls.Add(this.cbHtmlMode);
			this.Controls.Add(this.lblHandshake);
			this.Controls.Add(this.cbHandshake);
			this.Controls.Add(this.btnExecuteChange);
			this.Controls.Add(this.lblComPorts);
			this.Controls.Add(this.cbComPorts);
			this.Controls.Add(this.lblStopBits);
			this.Controls.Add(this.cbStopBits);
			this.Controls.Add(this.lblParity);
			this.Controls.Add(this.cbParity);
			this.Controls.Add(this.lblDataBits);
			this.Controls.Add(this.cbDataBits);
			this.Controls.Add(this.lblBaudRate);
			this.Controls.Add(this.cbBaud);
			this.Controls.Add(this.txtReceive);
			this.Controls.Add(this.menuStrip1);
			this.MinimumSize = new System.Drawing.Size(620, 475);
			this.Name = "Serial_Port";
			this.Text = "Micro Lorberex's Serial Port Receiver 2.1.0";
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
