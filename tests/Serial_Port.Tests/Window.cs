using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one display and one current folder, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Serial_Port.Tests
{
	/// <summary>
	/// A folder of the test's own, holding the SerialPort.ini it is given, and the main window
	/// built in it. Every dialog opened while the test works through answer is accepted.
	/// </summary>
	internal class Window : IDisposable
	{
		public Serial_Port form;
		public string folder = Path.Combine(Path.GetTempPath(), "Serial_Port.Tests", Guid.NewGuid().ToString("N"));
		/// <summary>
		/// The texts of the message boxes answered so far.
		/// </summary>
		public List<string> messages = new List<string>();
		private string startFolder = Environment.CurrentDirectory;

		public Window(string ini)
		{
			Directory.CreateDirectory(folder);
			Environment.CurrentDirectory = folder;
			if (ini != null)
			{
				File.WriteAllText("SerialPort.ini", ini);
			}
		}

		public static Window open(string ini)
		{
			Window window = new Window(ini);
			window.answer(() => window.form = new Serial_Port(), null);
			window.form.Show();
			return window;
		}

		/// <summary>
		/// An ini naming the stand-in port, with the given port, font and colour values.
		/// </summary>
		public static string ini(string main = "BaudRate=4800\nDataBits=8\nParity=None\nStopBits=2\nHandShake=RTS", string font = "FontName=Courier New\nFontSize=12\nFontStyle=0", string color = "ForeColor=0,0,0\nBackColor=255,255,255")
		{
			return "[Main]\nComPort=/dev/ttyUSB0\n" + main + "\n[Font]\n" + font + "\n[Color]\n" + color + "\n";
		}

		public T get<T>(string field)
		{
			return (T)typeof(Serial_Port).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>
		/// Chooses item in a box. Windows raises TextChanged, which the designer wires to the box's
		/// handler, when an item is chosen; Mono's ComboBox does not, so it is raised as Windows does.
		/// </summary>
		public void choose(string box, string item)
		{
			ComboBox comboBox = get<ComboBox>(box);
			comboBox.SelectedItem = item;
			typeof(Control).GetMethod("OnTextChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(comboBox, new object[] { EventArgs.Empty });
		}

		public string iniText
		{
			get { return File.ReadAllText(Path.Combine(folder, "SerialPort.ini")); }
		}

		/// <summary>
		/// Runs action. A timer, which ticks inside a dialog's modal loop, runs inDialog on each dialog
		/// and then presses its OK button.
		/// </summary>
		public void answer(Action action, Action<Form> inDialog)
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += (sender, e) =>
			{
				// The last modal form is the topmost, such as the box that asks before a file is
				// replaced.
				Form dialog = null;
				foreach (Form form in Application.OpenForms)
				{
					if (form.Modal)
					{
						dialog = form;
					}
				}
				if (dialog == null)
				{
					return;
				}
				// Mono's MessageBox keeps its text in this field.
				FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (text != null)
				{
					messages.Add((string)text.GetValue(dialog));
				}
				if (inDialog != null)
				{
					inDialog(dialog);
				}
				IButtonControl ok = dialog.AcceptButton;
				foreach (Control control in dialog.Controls)
				{
					if (ok == null && control is Button && control.Text == "OK")
					{
						ok = (Button)control;
					}
				}
				// Pressed after this tick returns, so that the timer still ticks in a dialog that
				// the press opens.
				dialog.BeginInvoke(new MethodInvoker(ok.PerformClick));
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
		}

		/// <summary>
		/// Given as inDialog, it makes the dialog's Cancel button the one that is pressed.
		/// </summary>
		public static void cancel(Form dialog)
		{
			dialog.AcceptButton = dialog.CancelButton;
		}

		/// <summary>
		/// Clicks a menu item of the window, answering the dialogs that it opens.
		/// </summary>
		public void click(string item, Action<Form> inDialog = null)
		{
			answer(() => get<ToolStripMenuItem>(item).PerformClick(), inDialog);
		}

		public void Dispose()
		{
			if (form != null)
			{
				form.Dispose();
			}
			Environment.CurrentDirectory = startFolder;
			Directory.Delete(folder, true);
		}
	}
}
