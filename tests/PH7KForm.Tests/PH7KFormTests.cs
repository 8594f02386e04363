/*
 * Runs the PH7KForm of each of three sample programs against the stub device library, loading each
 * program's assembly by name and creating the form by reflection. Every test gets a fresh
 * temporary working directory, where the stub keeps phl7000.txt and barcodes.txt. A test seeds
 * phl7000.txt through Start and reaches private controls by field name through Get. It then drives
 * the controls by setting values, changing check states, clicking buttons or passing key messages
 * to the keypad filter. Finally it checks the controls, the two list boxes, the status bar or the
 * files the stub wrote.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The working directory belongs to the whole process: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PH7KForm.Tests {
	// Each program's PH7KForm as its Main creates it, in a working directory of the test's own.
	public class PH7KFormTests : IDisposable {
		/// <summary>
		/// Field initializers run before the constructor changes directory, so this holds the
		/// directory Dispose must return to.
		/// </summary>
		private readonly string home = Directory.GetCurrentDirectory();
		/// <summary>
		/// A random name under the temp path gives each test instance a directory no earlier test
		/// has used.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private Form form;

		public PH7KFormTests() {
			Directory.CreateDirectory(dir);
			Directory.SetCurrentDirectory(dir);
		}

		/// <summary>
		/// The form is disposed, and the process leaves dir, before the recursive delete removes
		/// dir together with the settings and barcode files the test wrote.
		/// </summary>
		public void Dispose() {
			if(form != null) {
				form.Dispose();
			}
			Directory.SetCurrentDirectory(home);
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// The settings are written before the form is created, so anything the form reads from the
		/// terminal while it is built or shown sees them. Start_ShowsTheTerminalsSettings depends
		/// on this order. The program name is an assembly name, and each assembly holds the same
		/// type name.
		/// </summary>
		private void Start(string program, string settings) {
			File.WriteAllText("phl7000.txt", settings);
			form = (Form)Activator.CreateInstance(Assembly.Load(program).GetType("PHL7000Sample.PH7KForm"));
			form.Show();
		}

		/// <summary>
		/// Only private instance fields declared on the form's own type are found. A wrong name
		/// gives null from GetField, and the test then fails in GetValue.
		/// </summary>
		private T Get<T>(string name) {
			return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		// As a click does: under Mono, setting Checked raises no CheckStateChanged.
		private void Check(string box, bool on) {
			Get<CheckBox>(box).CheckState = on ? CheckState.Checked : CheckState.Unchecked;
		}

		/// <summary>
		/// The file is read again on each call, so the result reflects every write made so far.
		/// </summary>
		private string[] Settings() {
			return File.ReadAllLines("phl7000.txt");
		}

		// The keypad's message filter handed the key's WM_KEYDOWN (0x100) or WM_KEYUP (0x101).
		private void Key(int msg, Keys key) {
			// The message goes straight to the filter rather than through the message loop, so any
			// handler runs before Key returns. WParam carries the Keys value, which the stub's
			// filter maps as F1 to Scan, F2 to Fn and F3 to Alpha.
			Message m = Message.Create(form.Handle, msg, (IntPtr)key, IntPtr.Zero);
			Get<IMessageFilter>("phl7kKPD").PreFilterMessage(ref m);
		}

		/// <summary>
		/// Items are turned into strings so they can be compared as whole arrays with Assert.Equal.
		/// </summary>
		private string[] Items(string listBox) {
			ListBox.ObjectCollection items = Get<ListBox>(listBox).Items;
			string[] texts = new string[items.Count];
			for(int i = 0; i < texts.Length; i++) {
				texts[i] = items[i].ToString();
			}
			return texts;
		}

		// Scan button, with a message box that the handler shows closed as a user would.
		private void Scan() {
			// Selecting the tab makes the button visible, because PerformClick raises Click only
			// on a control that can be selected.
			Get<TabControl>("tabControlMainPage").SelectedTab = Get<TabPage>("tabPageBarcode");
			// A WinForms Timer ticks only while messages are pumped, so it fires inside the modal
			// loop of the box. If the handler shows no box, the click returns and the timer is
			// disposed without closing anything.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate {
				foreach(Form open in Application.OpenForms) {
					if(open != form) {
						open.Close();
						return;
					}
				}
			};
			timer.Start();
			Get<Button>("button_Barcode_Scan").PerformClick();
			timer.Dispose();
		}

		[Theory]
		[InlineData("PHL7000_Sample")]
		[InlineData("PHL7000_Sample_CS")]
		[InlineData("PH7KSample")]
		public void Start_ShowsTheTerminalsSettings(string program) {
			// Every asserted value comes from a different key. The combo box exists only in
			// PHL7000_Sample, where Input_Mode=2 selects index 2.
			Start(program, "Version=1.02\nSerialNumber=SN123\nConfigurationNumber=CN9\nFwVersion=FW 3.1\n" +
				"LCD_BKLIGHT=4\nKEYPAD_BKLIGHT=True\nInput_Mode=2\nMIC_Gain=128\nVOLUME=4096\n");
			Assert.Equal(4, Get<TrackBar>("trackBarLCD").Value);
			Assert.True(Get<CheckBox>("checkBoxKPDBacklight").Checked);
			Assert.Equal("FW 3.1", Get<TextBox>("textBoxBarcodeFwString").Text);
			Assert.Equal("1.02", Get<TextBox>("textBoxVER").Text);
			Assert.Equal("SN123", Get<TextBox>("textBoxSN").Text);
			Assert.Equal("CN9", Get<TextBox>("textBoxCN").Text);
			Assert.Equal(128, Get<TrackBar>("trackBarMIC").Value);
			Assert.Equal(4096, Get<TrackBar>("trackBarVOL").Value);
			if(program == "PHL7000_Sample") {
				Assert.Equal(2, Get<ComboBox>("comboBoxInputMode").SelectedIndex);
			}
		}

		[Theory]
		[InlineData("PHL7000_Sample", "trackBarLCD", "LCD_BKLIGHT", 5)]
		[InlineData("PHL7000_Sample_CS", "trackBarLCD", "LCD_BKLIGHT", 5)]
		[InlineData("PH7KSample", "trackBarLCD", "LCD_BKLIGHT", 5)]
		[InlineData("PHL7000_Sample", "trackBarMIC", "MIC_Gain", 200)]
		[InlineData("PHL7000_Sample_CS", "trackBarMIC", "MIC_Gain", 200)]
		[InlineData("PH7KSample", "trackBarMIC", "MIC_Gain", 200)]
		[InlineData("PHL7000_Sample", "trackBarVOL", "VOLUME", 8192)]
		[InlineData("PHL7000_Sample_CS", "trackBarVOL", "VOLUME", 8192)]
		[InlineData("PH7KSample", "trackBarVOL", "VOLUME", 8192)]
		public void Slider_WritesItsSetting(string program, string slider, string setting, int value) {
			// The Version line checks that a write keeps the other lines. For example, setting
			// trackBarLCD to 5 leaves the file as Version=1.02 followed by LCD_BKLIGHT=5.
			Start(program, "Version=1.02\n");
			Get<TrackBar>(slider).Value = value;
			Assert.Contains(setting + "=" + value, Settings());
			Assert.Contains("Version=1.02", Settings());
		}

		[Theory]
		[InlineData("PHL7000_Sample", "checkBoxKPDBacklight", "KEYPAD_BKLIGHT")]
		[InlineData("PHL7000_Sample_CS", "checkBoxKPDBacklight", "KEYPAD_BKLIGHT")]
		[InlineData("PH7KSample", "checkBoxKPDBacklight", "KEYPAD_BKLIGHT")]
		[InlineData("PHL7000_Sample", "checkBoxVOL", "MUTE")]
		[InlineData("PHL7000_Sample_CS", "checkBoxVOL", "MUTE")]
		[InlineData("PH7KSample", "checkBoxVOL", "MUTE")]
		public void Box_WritesItsSetting(string program, string box, string setting) {
			Start(program, "");
			// Both directions are checked, because the stub stores bool.ToString(), which writes
			// True or False.
			Check(box, true);
			Assert.Contains(setting + "=True", Settings());
			Check(box, false);
			Assert.Contains(setting + "=False", Settings());
		}

		[Fact]
		public void InputModeBox_WritesInputMode() {
			Start("PHL7000_Sample", "");
			Get<ComboBox>("comboBoxInputMode").SelectedIndex = 1;
			Assert.Contains("Input_Mode=1", Settings());
		}

		[Theory]
		[InlineData("PHL7000_Sample")]
		[InlineData("PHL7000_Sample_CS")]
		[InlineData("PH7KSample")]
		public void KeyEvents_AreListedWhileTheirBoxIsChecked(string program) {
			// The six boxes map one to one onto the list entries expected below, in key order. F4
			// matches no keypad event, so it adds nothing.
			string[] boxes = { "checkBoxScanDown", "checkBoxScanUp", "checkBoxFnDown", "checkBoxFnUp", "checkBoxAlphaDown", "checkBoxAlphaUp" };
			Start(program, "");
			foreach(string box in boxes) {
				Check(box, true);
			}
			Key(0x100, Keys.F1);
			Key(0x101, Keys.F1);
			Key(0x100, Keys.F2);
			Key(0x101, Keys.F2);
			Key(0x100, Keys.F3);
			Key(0x101, Keys.F3);
			Key(0x100, Keys.F4);
			Assert.Equal(new string[] { "Scan Key Down", "Scan Key Up", "Function Key Down", "Function Key Up", "Alpha Key Down", "Alpha Key Up" },
				Items("listBoxKPDEvent"));

			foreach(string box in boxes) {
				Check(box, false);
			}
			// With every box cleared, these three keys must leave the six entries unchanged.
			Key(0x100, Keys.F1);
			Key(0x101, Keys.F2);
			Key(0x100, Keys.F3);
			Assert.Equal(6, Items("listBoxKPDEvent").Length);
		}

		[Theory]
		[InlineData("PHL7000_Sample")]
		[InlineData("PHL7000_Sample_CS")]
		[InlineData("PH7KSample")]
		public void KeyEventList_IsClearedPastEightEntries(string program) {
			Start(program, "");
			Check("checkBoxScanDown", true);
			// Nine entries are kept. The tenth key clears the list and then adds itself, which
			// leaves one entry.
			for(int i = 0; i < 9; i++) {
				Key(0x100, Keys.F1);
			}
			Assert.Equal(9, Items("listBoxKPDEvent").Length);
			Key(0x100, Keys.F1);
			Assert.Equal(new string[] { "Scan Key Down" }, Items("listBoxKPDEvent"));
		}

		[Theory]
		[InlineData("PHL7000_Sample", "A\u00e91|65|195|169|49")]
		[InlineData("PHL7000_Sample_CS", "A\u00e91")]
		[InlineData("PH7KSample", "A\u00e91")]
		public void Scan_ListsTheFirstSymbolAndTakesItOut(string program, string listed) {
			Start(program, "");
			// ReadAllLines gives the symbol and then one blank line. In UTF-8, A is 65, é is 195
			// 169 and 1 is 49, which are the byte values PHL7000_Sample lists after the string.
			File.WriteAllText("barcodes.txt", "A\u00e91\n\n");
			Scan();
			Assert.Equal(listed.Split('|'), Items("listBoxBarcodeData"));
			Assert.Equal("Successful", Get<StatusBar>("statusBarPHL7K").Text);
			// The scan removed the first line, so only the blank line is left.
			Assert.Equal(new string[] { "" }, File.ReadAllLines("barcodes.txt"));

			// A blank line, and then no line left, scan nothing.
			for(int i = 0; i < 2; i++) {
				// The first pass takes out the blank line, which raises no event, and the second
				// pass finds the file empty. Neither pass adds to the list, so the status stays at
				// Scanning....
				Scan();
				Assert.Equal(listed.Split('|'), Items("listBoxBarcodeData"));
				Assert.Equal("Scanning...", Get<StatusBar>("statusBarPHL7K").Text);
			}
			Assert.Empty(File.ReadAllLines("barcodes.txt"));
		}

		[Theory]
		[InlineData("PHL7000_Sample_CS")]
		[InlineData("PH7KSample")]
		public void BarcodeList_IsClearedPastEightEntries(string program) {
			Start(program, "");
			// Nine scans fill nine entries, and the tenth clears the list and leaves only S10.
			File.WriteAllText("barcodes.txt", "S1\nS2\nS3\nS4\nS5\nS6\nS7\nS8\nS9\nS10\n");
			for(int i = 0; i < 9; i++) {
				Scan();
			}
			Assert.Equal(9, Items("listBoxBarcodeData").Length);
			Scan();
			Assert.Equal(new string[] { "S10" }, Items("listBoxBarcodeData"));
		}

		[Fact]
		public void CleanButton_EmptiesTheBarcodeList() {
			Start("PHL7000_Sample", "");
			File.WriteAllText("barcodes.txt", "AB1\n");
			Scan();
			// button1 is the clean button in PHL7000_Sample.
			Get<Button>("button1").PerformClick();
			Assert.Empty(Items("listBoxBarcodeData"));
		}

		[Theory]
		[InlineData("PHL7000_Sample")]
		[InlineData("PHL7000_Sample_CS")]
		[InlineData("PH7KSample")]
		public void ResetButton_RebootsTheTerminal(string program) {
			Start(program, "");
			Get<TabControl>("tabControlMainPage").SelectedTab = Get<TabPage>("tabPagePHL7000");
			// The stub's Reboot writes one line to Console. The finally block restores stdout even
			// if the click throws.
			TextWriter stdout = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			try {
				Get<Button>("buttonReset").PerformClick();
			}
			finally {
				Console.SetOut(stdout);
			}
			Assert.Equal("PHL7000: Reboot" + Environment.NewLine, output.ToString());
		}
	}
}
