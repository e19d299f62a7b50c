/*
 * Round-trips settings through iniBase: a missing file loads as false, and values set under
 * sections are saved and read back by a fresh instance. A repeated key keeps its last value, and
 * one key name stays separate in each section.
 */
using System.IO;
using iniSupport;
using Xunit;

namespace Serial_Port.Tests
{
	public class IniBaseTests
	{
		[Fact]
		public void SavedValuesAreReadBackUnderTheirSectionAndKey()
		{
			string file = Path.GetTempFileName();
			// GetTempFileName creates the file, so it is deleted first to make loadINI find no
			// file and return false.
			File.Delete(file);
			Assert.False(new iniBase().loadINI(file));
			iniBase saved = new iniBase();
			saved.setValue("Main", "ComPort", "COM1");
			saved.setValue("Main", "ComPort", "COM2");
			saved.setValue("Font", "FontName", "Courier New");
			saved.setValue("Color", "ComPort", "0,0,0");
			saved.save(file);
			iniBase read = new iniBase();
			Assert.True(read.loadINI(file));
			File.Delete(file);
			Assert.Equal("COM2", read.getValue("ComPort", "Main"));
			Assert.Equal("Courier New", read.getValue("FontName", "Font"));
			Assert.Equal("0,0,0", read.getValue("ComPort", "Color"));
			Assert.Equal("", read.getValue("FontName", "Main"));
		}
	}
}
