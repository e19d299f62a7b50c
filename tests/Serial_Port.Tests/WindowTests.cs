/*
 * Drives the main window through the Window helper, which builds it in a fresh folder from a given
 * SerialPort.ini and accepts every dialog it raises. Each test reaches private controls and menu
 * items by field name through reflection. It then acts on them and checks control state, the
 * message box texts collected, and the ini text written back. Some checks depend on which serial
 * ports the machine lists.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Serial_Port.Tests
{
	public class WindowTests
	{
		[Fact]
		public void StartOpensTheWindowListingThePorts()
		{
			// Main blocks in Application.Run until its form closes. This timer ticks inside that
			// loop, copies the listed ports from the visible window, and closes it so that Main
			// returns.
			object[] listed = null;
			Timer close = new Timer();
			close.Interval = 100;
			close.Tick += (sender, e) =>
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form is Serial_Port && form.Visible)
					{
						ComboBox ports = (ComboBox)form.Controls["cbComPorts"];
						listed = new object[ports.Items.Count];
						ports.Items.CopyTo(listed, 0);
						form.Close();
						return;
					}
				}
			};
			close.Start();
			using (Window window = new Window(Window.ini()))
			{
				// The answer timer also ticks during Application.Run, so any message box raised
				// while the window starts is accepted and does not block.
				window.answer(() => typeof(Serial_Port).Assembly.EntryPoint.Invoke(null, null), null);
			}
			close.Dispose();
			// The box must list exactly what SerialPort.GetPortNames returns, in the same order.
			// The second check therefore needs a machine that has /dev/ttyUSB0.
			Assert.Equal(SerialPort.GetPortNames(), listed);
			Assert.Contains("/dev/ttyUSB0", listed);
		}

		[Fact]
		public void FirstRunWritesTheDefaults()
		{
			// A null ini leaves no SerialPort.ini in the folder, so the window starts with its
			// defaults and writes them out.
			using (Window window = Window.open(null))
			{
				TextBox text = window.get<TextBox>("txtReceive");
				// The font name, colours and first port differ by machine, so they are read from
				// the live controls. The rest is fixed, for example BaudRate=4800 and FontSize=12,
				// with sections and keys in this order.
				string expected = "[Main]\nComPort=" + window.get<ComboBox>("cbComPorts").Items[0]
					+ "\nBaudRate=4800\nDataBits=8\nParity=None\nStopBits=2\nHandShake=RTS\n[Font]\nFontName=" + text.Font.Name
					+ "\nFontSize=12\nFontStyle=0\n[Color]\nForeColor=" + text.ForeColor.R + "," + text.ForeColor.G + "," + text.ForeColor.B
					+ "\nBackColor=" + text.BackColor.R + "," + text.BackColor.G + "," + text.BackColor.B + "\n";
				// The file is written with the platform's line ending, so the \n separators are
				// converted before the comparison.
				Assert.Equal(expected.Replace("\n", Environment.NewLine), window.iniText);
			}
		}

		[Fact]
		public void LaterRunRestoresTheSettings()
		{
			// Every value differs from the defaults, so a setting cannot pass by chance.
			// FontStyle=3 is Bold (1) plus Italic (2).
			string ini = Window.ini("BaudRate=9600\nDataBits=7\nParity=Even\nStopBits=1\nHandShake=XON/XOFF", "FontName=Courier New\nFontSize=16\nFontStyle=3", "ForeColor=10,20,30\nBackColor=200,210,220");
			using (Window window = Window.open(ini))
			{
				Assert.Equal("/dev/ttyUSB0", window.get<ComboBox>("cbComPorts").Text);
				Assert.Equal("9600", window.get<ComboBox>("cbBaud").Text);
				Assert.Equal("7", window.get<ComboBox>("cbDataBits").Text);
				Assert.Equal("Even", window.get<ComboBox>("cbParity").Text);
				Assert.Equal("1", window.get<ComboBox>("cbStopBits").Text);
				Assert.Equal("XON/XOFF", window.get<ComboBox>("cbHandshake").Text);
				TextBox text = window.get<TextBox>("txtReceive");
				Assert.Equal(16, text.Font.Size);
				Assert.Equal(FontStyle.Bold | FontStyle.Italic, text.Font.Style);
				Assert.Equal(Color.FromArgb(10, 20, 30), text.ForeColor);
				Assert.Equal(Color.FromArgb(200, 210, 220), text.BackColor);
			}
		}

		[Fact]
		public void StoredPortThatIsNotListedIsReported()
		{
			// COM9 is expected to be missing from the machine's port list. The first message
			// answered names it, and the port label turns salmon.
			using (Window window = Window.open(Window.ini().Replace("/dev/ttyUSB0", "COM9")))
			{
				Assert.StartsWith("COM9: Was not found in the list", window.messages[0]);
				Assert.Equal(Color.Salmon, window.get<Label>("lblComPorts").BackColor);
			}
		}

		[Fact]
		public void ExecuteChangesAppliesAndStoresTheBoxes()
		{
			using (Window window = Window.open(Window.ini()))
			{
				// Mono cannot open the stand-in port: the start leaves the labels salmon and Execute
				// Changes enabled, and Execute Changes leaves them salmon and stores nothing.
				Assert.StartsWith("PORT IS NOT OPEN!", window.messages[0]);
				Button execute = window.get<Button>("btnExecuteChange");
				Assert.True(execute.Enabled);
				Label baudLabel = window.get<Label>("lblBaudRate");
				Assert.Equal(Color.Salmon, baudLabel.BackColor);
				window.choose("cbBaud", "9600");
				// Cleared so that messages[0] below comes from this click and not from the start.
				window.messages.Clear();
				window.answer(() => execute.PerformClick(), null);
				Assert.StartsWith("PORT IS NOT OPEN!", window.messages[0]);
				SerialPort port = window.get<SerialPort>("port");
				// The chosen baud rate reaches the port although opening fails. The ini keeps 4800
				// because a failed apply stores nothing, and the button stays disabled until a box
				// changes.
				Assert.Equal(9600, port.BaudRate);
				Assert.Equal(Color.Salmon, baudLabel.BackColor);
				Assert.Contains("BaudRate=4800", window.iniText);
				Assert.False(execute.Enabled);
				// The machine's own /dev/ttyS0, where there is one, opens.
				if (window.get<ComboBox>("cbComPorts").Items.Contains("/dev/ttyS0"))
				{
					// When the open succeeds, no message is shown, the labels turn light green,
					// and the port is stored with the 9600 chosen earlier.
					window.choose("cbComPorts", "/dev/ttyS0");
					window.messages.Clear();
					window.answer(() => execute.PerformClick(), null);
					Assert.Empty(window.messages);
					Assert.True(port.IsOpen);
					Assert.Equal(Color.LightGreen, baudLabel.BackColor);
					Assert.Contains("ComPort=/dev/ttyS0" + Environment.NewLine + "BaudRate=9600", window.iniText);
				}
				// Changing any box afterwards leaves the port closed and turns the labels and
				// Execute Changes salmon. The button is enabled again for the next apply.
				window.choose("cbBaud", "4800");
				Assert.False(port.IsOpen);
				Assert.Equal(Color.Salmon, baudLabel.BackColor);
				Assert.Equal(Color.Salmon, execute.BackColor);
				Assert.True(execute.Enabled);
			}
		}

		[Fact]
		public void ExecuteChangesRefusesAnUnlistedParityOrZeroStopBits()
		{
			using (Window window = Window.open(Window.ini().Replace("Parity=None", "Parity=Sometimes")))
			{
				// An unknown parity in the ini leaves the parity box empty and does not stop the
				// start.
				Assert.Equal("", window.get<ComboBox>("cbParity").Text);
				// Kept to show that neither refused click below rewrites the ini.
				string stored = window.iniText;
				window.messages.Clear();
				window.answer(() => window.get<Button>("btnExecuteChange").PerformClick(), null);
				// The parity check ends the click with this single message, and no other box is
				// shown.
				Assert.Equal(new[] { "The Parity Selection Was Not Found" }, window.messages);
				window.choose("cbParity", "None");
				// Zero stop bits is refused when the port is set up, which gives exactly one
				// initialization failure message.
				window.choose("cbStopBits", "0");
				window.messages.Clear();
				window.answer(() => window.get<Button>("btnExecuteChange").PerformClick(), null);
				Assert.StartsWith("Initialization of Port Failed", Assert.Single(window.messages));
				Assert.Equal(stored, window.iniText);
			}
		}

		[Fact]
		public void ReceivedLinesAreAppended()
		{
			using (Window window = Window.open(Window.ini()))
			{
				TextBox text = window.get<TextBox>("txtReceive");
				FieldInfo data = typeof(Serial_Port).GetField("data", BindingFlags.NonPublic | BindingFlags.Instance);
				// DoUpDate appends the private data field to the text box. Invoke runs it on the
				// form's thread after data has been set.
				EventHandler doUpDate = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window.form, "DoUpDate");
				window.get<CheckBox>("cbHtmlMode").Checked = false;
				string shown = text.Text;
				data.SetValue(window.form, "first line");
				window.form.Invoke(doUpDate);
				window.get<CheckBox>("cbHtmlMode").Checked = true;
				data.SetValue(window.form, "second line");
				window.form.Invoke(doUpDate);
				// Plain mode appends the line with CRLF. HTML mode puts <br> before the CRLF.
				Assert.Equal(shown + "first line\r\nsecond line<br>\r\n", text.Text);
			}
		}

		[Fact]
		public void SaveDataTextReplacesTheFile()
		{
			using (Window window = Window.open(Window.ini()))
			{
				string file = Path.Combine(window.folder, "out1.txt");
				// An older file is put in place to show that the save replaces it. The answer
				// timer accepts the box that asks before replacing.
				File.WriteAllText(file, "an older save");
				string text = window.get<TextBox>("txtReceive").Text;
				SaveFileDialog dialog = window.get<SaveFileDialog>("sfdSaveFiles");
				window.get<CheckBox>("cbHtmlMode").Checked = false;
				dialog.FileName = file;
				window.click("saveDataTextToolStripMenuItem");
				// Plain mode writes the text and a newline. HTML mode writes the text and <br>
				// with no newline, and the dialog starts in the current folder.
				Assert.Equal(text + Environment.NewLine, File.ReadAllText(file));
				window.get<CheckBox>("cbHtmlMode").Checked = true;
				dialog.FileName = file;
				window.click("saveDataTextToolStripMenuItem");
				Assert.Equal(text + "<br>", File.ReadAllText(file));
				Assert.Equal(window.folder, dialog.InitialDirectory);
				// A cancelled dialog still holds the last name, and the file stays as it is.
				window.get<CheckBox>("cbHtmlMode").Checked = false;
				// Cancel is pressed instead of OK, so the file keeps the content of the HTML save.
				window.click("saveDataTextToolStripMenuItem", Window.cancel);
				Assert.Equal(text + "<br>", File.ReadAllText(file));
			}
		}

		[Fact]
		public void SaveDataHtmlWritesOnePage()
		{
			// ForeColor 255,128,0 and BackColor 0,0,255 become #ff8000 and #0000ff in lowercase
			// hex. FontStyle=1 adds <b>, and FontSize=14 gives font-size:14pt.
			using (Window window = Window.open(Window.ini(font: "FontName=Courier New\nFontSize=14\nFontStyle=1", color: "ForeColor=255,128,0\nBackColor=0,0,255")))
			{
				string file = Path.Combine(window.folder, "page.html");
				string text = window.get<TextBox>("txtReceive").Text;
				window.get<SaveFileDialog>("sfdSaveFiles").FileName = file;
				window.click("SaveDataHTMLtoolStripMenuItem");
				string head = "<html><font color=\"#ff8000\" face=\"Courier New\"><b>\n<body style=\"background-color:#0000ff;font-size:14pt;\">";
				// The page is the head, the text between <br> tags, the closing tags, and a
				// trailing <br>, with \n line ends rather than the platform's.
				Assert.Equal(head + "<br>" + text + "<br>\n</font></body></html>\n<br>", File.ReadAllText(file));
			}
		}

		[Fact]
		public void ChangeFontAppliesAndStoresTheChoice()
		{
			using (Window window = Window.open(Window.ini()))
			{
				TextBox text = window.get<TextBox>("txtReceive");
				FontDialog dialog = window.get<FontDialog>("fontDialog1");
				// The font is set while the dialog is open and before OK is pressed, so the window
				// reads the new choice from fontDialog1.
				window.click("changeFontToolStripMenuItem", form => dialog.Font = new Font(text.Font.Name, 16, FontStyle.Bold));
				Assert.Equal(16, text.Font.Size);
				Assert.Equal(FontStyle.Bold, text.Font.Style);
				// Bold is stored as its number, 1. A sample line is also added to the text in the
				// new font.
				Assert.Contains("[Font]" + Environment.NewLine + "FontName=" + text.Font.Name + Environment.NewLine + "FontSize=16" + Environment.NewLine + "FontStyle=1", window.iniText);
				Assert.Contains("This is a print sample of the new Font Selection.", text.Text);
			}
		}

		[Fact]
		public void ChangeColorsAppliesAndStoresThem()
		{
			using (Window window = Window.open(Window.ini()))
			{
				TextBox text = window.get<TextBox>("txtReceive");
				ColorDialog dialog = window.get<ColorDialog>("colorDialog1");
				// Each colour is set in the shared colorDialog1 while it is open. ForeColor and
				// BackColor are then stored next to each other under [Color].
				window.click("foreColorToolStripMenuItem", form => dialog.Color = Color.FromArgb(10, 20, 30));
				window.click("backColorToolStripMenuItem", form => dialog.Color = Color.FromArgb(40, 50, 60));
				// A cancelled dialog, which still holds the last colour chosen, changes nothing.
				window.click("foreColorToolStripMenuItem", Window.cancel);
				Assert.Equal(Color.FromArgb(10, 20, 30), text.ForeColor);
				Assert.Equal(Color.FromArgb(40, 50, 60), text.BackColor);
				Assert.Contains("ForeColor=10,20,30" + Environment.NewLine + "BackColor=40,50,60", window.iniText);
			}
		}

		[Fact]
		public void ReallyClearItEmptiesTheText()
		{
			using (Window window = Window.open(Window.ini()))
			{
				// The text box must be empty after the item is clicked and any dialog it opens is
				// accepted.
				window.click("reallyClearItToolStripMenuItem");
				Assert.Equal("", window.get<TextBox>("txtReceive").Text);
			}
		}

		[Fact]
		public void ExitClosesTheWindow()
		{
			using (Window window = Window.open(Window.ini()))
			{
				// After Exit the form must be disposed, not only hidden.
				window.click("exitToolStripMenuItem");
				// Application.Exit also posts a quit, which would end the next test's dialogs.
				Application.DoEvents();
				Assert.True(window.form.IsDisposed);
			}
		}
	}
}
