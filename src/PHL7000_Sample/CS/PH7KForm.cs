/*
 * Lets the user drive the handheld's LCD, keypad, barcode scanner and main unit through four
 * PHL7000 objects. The constructor builds the controls, creates the device objects and copies
 * their current settings into the controls. After that, control events write changes straight back
 * to the devices. A scan started from the button reports its result later through the barcode
 * object's DataHandler event. Keypad checkboxes add or remove handlers that log key events to a
 * short list that is cleared when it grows past nine items.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PHL7000Sample
{
	public class PH7KForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControlMainPage;
		private System.Windows.Forms.TabPage tabPageLCD;
		private System.Windows.Forms.Label label_LCD;
		private System.Windows.Forms.TrackBar trackBarLCD;
		private System.Windows.Forms.TabPage tabPageBarcode;
		private System.Windows.Forms.Label labelBarcodefwString;
		private System.Windows.Forms.TextBox textBoxBarcodeFwString;
		private System.Windows.Forms.ListBox listBoxBarcodeData;
		private System.Windows.Forms.Button button_Barcode_Scan;
		private System.Windows.Forms.TabPage tabPageKPD;
		private System.Windows.Forms.CheckBox checkBoxKPDBacklight;
		private System.Windows.Forms.CheckBox checkBoxAlphaUp;
		private System.Windows.Forms.CheckBox checkBoxAlphaDown;
		private System.Windows.Forms.CheckBox checkBoxFnUp;
		private System.Windows.Forms.CheckBox checkBoxFnDown;
		private System.Windows.Forms.CheckBox checkBoxScanUp;
		private System.Windows.Forms.ListBox listBoxKPDEvent;
		private System.Windows.Forms.CheckBox checkBoxScanDown;
		private System.Windows.Forms.TabPage tabPagePHL7000;
		private System.Windows.Forms.CheckBox checkBoxVOL;
		private System.Windows.Forms.TrackBar trackBarMIC;
		private System.Windows.Forms.Label labelSN;
		private System.Windows.Forms.TextBox textBoxSN;
		private System.Windows.Forms.Button buttonReset;
		private System.Windows.Forms.TextBox textBoxCN;
		private System.Windows.Forms.Label labelCN;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TrackBar trackBarVOL;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxVER;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.StatusBar statusBarPHL7K;

		/// <summary>
		/// Created in the constructor before any control value is set, because setting a value
		/// raises the change handlers below, and those handlers use these objects.
		/// </summary>
		private PHL7000.LCD phl7kLCD;
		private PHL7000.KEYPAD phl7kKPD;
		private PHL7000.BARCODE phl7kBC;
		private PHL7000.PHL7000 phl7k;

		/// <summary>
		/// Device objects must exist before each control is loaded, since setting Value or Checked
		/// can raise handlers that write back to them. A device value outside a slider's range (LCD
		/// 0 to 6, MIC 0 to 255, VOL 0 to 65535) makes the TrackBar throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public PH7KForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			// create LCD object
			phl7kLCD = new PHL7000.LCD();
			// init LCD settings
			this.trackBarLCD.Value = phl7kLCD.LCD_BKLIGHT;
			//
			// create KPD object
			phl7kKPD = new PHL7000.KEYPAD();
			// init KPD settings
			if(phl7kKPD.KEYPAD_BKLIGHT) 
				this.checkBoxKPDBacklight.Checked = true;
			else
				this.checkBoxKPDBacklight.Checked = false;

			//
			// create BARCODE object
			phl7kBC = new PHL7000.BARCODE();
			// register barcode handler
			phl7kBC.DataHandler += new EventHandler(this.phl7kBC_DataHandler);
			// read barcode fw version
			this.textBoxBarcodeFwString.Text = phl7kBC.FwVersion;
			//
			// create PHL7000 object

			phl7k = new PHL7000.PHL7000();
			// init version
			this.textBoxVER.Text = phl7k.Version;
			// init serial number
			this.textBoxSN.Text = phl7k.SerialNumber;
			// init configuration number
			this.textBoxCN.Text = phl7k.ConfigurationNumber;
			// init mic gain
			this.trackBarMIC.Value = phl7k.MIC_Gain;
			// init volume
			this.trackBarVOL.Value = phl7k.VOLUME;
		}


    	// The main entry point for the application
		static void Main() 
		{
			// Blocks, running the message loop until the form closes.
			Application.Run(new PH7KForm());
		}

	#region Form UI Colde
		/// <summary>
		/// Only defers to Form, which disposes the child controls; the device objects are not
		/// touched here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
	
		/// <summary>
		/// Slider ranges set here limit what the handlers can send: 0 to 6 for LCD, 0 to 255 for
		/// MIC and 0 to 65535 for VOL.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControlMainPage = new System.Windows.Forms.TabControl();
			this.tabPageLCD = new System.Windows.Forms.TabPage();
			this.label_LCD = new System.Windows.Forms.Label();
			this.trackBarLCD = new System.Windows.Forms.TrackBar();
			this.tabPageBarcode = new System.Windows.Forms.TabPage();
			this.labelBarcodefwString = new System.Windows.Forms.Label();
			this.textBoxBarcodeFwString = new System.Windows.Forms.TextBox();
			this.listBoxBarcodeData = new System.Windows.Forms.ListBox();
			this.button_Barcode_Scan = new System.Windows.Forms.Button();
			this.tabPageKPD = new System.Windows.Forms.TabPage();
			this.checkBoxKPDBacklight = new System.Windows.Forms.CheckBox();
			this.checkBoxAlphaUp = new System.Windows.Forms.CheckBox();
			this.checkBoxAlphaDown = new System.Windows.Forms.CheckBox();
			this.checkBoxFnUp = new System.Windows.Forms.CheckBox();
			this.checkBoxFnDown = new System.Windows.Forms.CheckBox();
			this.checkBoxScanUp = new System.Windows.Forms.CheckBox();
			this.listBoxKPDEvent = new System.Windows.Forms.ListBox();
			this.checkBoxScanDown = new System.Windows.Forms.CheckBox();
			this.tabPagePHL7000 = new System.Windows.Forms.TabPage();
			this.checkBoxVOL = new System.Windows.Forms.CheckBox();
			this.trackBarMIC = new System.Windows.Forms.TrackBar();
			this.labelSN = new System.Windows.Forms.Label();
			this.textBoxSN = new System.Windows.Forms.TextBox();
			this.buttonReset = new System.Windows.Forms.Button();
			this.textBoxCN = new System.Windows.Forms.TextBox();
			this.labelCN = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.trackBarVOL = new System.Windows.Forms.TrackBar();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxVER = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.statusBarPHL7K = new System.Windows.Forms.StatusBar();
			// 
			// tabControlMainPage
			// 
			this.tabControlMainPage.Controls.Add(this.tabPageLCD);
			this.tabControlMainPage.Controls.Add(this.tabPageBarcode);
			this.tabControlMainPage.Controls.Add(this.tabPageKPD);
			this.tabControlMainPage.Controls.Add(this.tabPagePHL7000);
			this.tabControlMainPage.SelectedIndex = 0;
			this.tabControlMainPage.Size = new System.Drawing.Size(240, 248);
			// 
			// tabPageLCD
			// 
			this.tabPageLCD.Controls.Add(this.label_LCD);
			this.tabPageLCD.Controls.Add(this.trackBarLCD);
			this.tabPageLCD.Location = new System.Drawing.Point(4, 25);
			this.tabPageLCD.Size = new System.Drawing.Size(232, 219);
			this.tabPageLCD.Text = "LCD";
			// 
			// label_LCD
			// 
			this.label_LCD.Location = new System.Drawing.Point(16, 32);
			this.label_LCD.Text = "LCD";
			// 
			// trackBarLCD
			// 
			this.trackBarLCD.LargeChange = 1;
			this.trackBarLCD.Location = new System.Drawing.Point(16, 88);
			this.trackBarLCD.Maximum = 6;
			this.trackBarLCD.Size = new System.Drawing.Size(192, 45);
			this.trackBarLCD.ValueChanged += new System.EventHandler(this.trackBarLCD_ValueChanged);
			// 
			// tabPageBarcode
			// 
			this.tabPageBarcode.Controls.Add(this.labelBarcodefwString);
			this.tabPageBarcode.Controls.Add(this.textBoxBarcodeFwString);
			this.tabPageBarcode.Controls.Add(this.listBoxBarcodeData);
			this.tabPageBarcode.Controls.Add(this.button_Barcode_Scan);
			this.tabPageBarcode.Location = new System.Drawing.Point(4, 21);
			this.tabPageBarcode.Size = new System.Drawing.Size(232, 223);
			this.tabPageBarcode.Text = "BARCODE";
			// 
			// labelBarcodefwString
			// 
			this.labelBarcodefwString.Location = new System.Drawing.Point(16, 8);
			this.labelBarcodefwString.Size = new System.Drawing.Size(56, 24);
			this.labelBarcodefwString.Text = "Version";
			this.labelBarcodefwString.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textBoxBarcodeFwString
			// 
			this.textBoxBarcodeFwString.Location = new System.Drawing.Point(80, 8);
			this.textBoxBarcodeFwString.ReadOnly = true;
			this.textBoxBarcodeFwString.Size = new System.Drawing.Size(136, 23);
			this.textBoxBarcodeFwString.Text = "";
			// 
			// listBoxBarcodeData
			// 
			this.listBoxBarcodeData.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular);
			this.listBoxBarcodeData.Location = new System.Drawing.Point(24, 48);
			this.listBoxBarcodeData.Size = new System.Drawing.Size(184, 114);
			// 
			// button_Barcode_Scan
			// 
			this.button_Barcode_Scan.Location = new System.Drawing.Point(72, 176);
			this.button_Barcode_Scan.Size = new System.Drawing.Size(88, 32);
			this.button_Barcode_Scan.Text = "Scan";
			this.button_Barcode_Scan.Click += new System.EventHandler(this.button_Barcode_Scan_Click);
			// 
			// tabPageKPD
			// 
			this.tabPageKPD.Controls.Add(this.checkBoxKPDBacklight);
			this.tabPageKPD.Controls.Add(this.checkBoxAlphaUp);
			this.tabPageKPD.Controls.Add(this.checkBoxAlphaDown);
			this.tabPageKPD.Controls.Add(this.checkBoxFnUp);
			this.tabPageKPD.Controls.Add(this.checkBoxFnDown);
			this.tabPageKPD.Controls.Add(this.checkBoxScanUp);
			this.tabPageKPD.Controls.Add(this.listBoxKPDEvent);
			this.tabPageKPD.Controls.Add(this.checkBoxScanDown);
			this.tabPageKPD.Location = new System.Drawing.Point(4, 25);
			this.tabPageKPD.Size = new System.Drawing.Size(232, 219);
			this.tabPageKPD.Text = "KPD";
			// 
			// checkBoxKPDBacklight
			// 
			this.checkBoxKPDBacklight.Location = new System.Drawing.Point(8, 8);
			this.checkBoxKPDBacklight.Text = "Backlight";
			this.checkBoxKPDBacklight.CheckStateChanged += new System.EventHandler(this.checkBoxKPDBacklight_CheckStateChanged);
			// 
			// checkBoxAlphaUp
			// 
			this.checkBoxAlphaUp.Location = new System.Drawing.Point(8, 160);
			this.checkBoxAlphaUp.Size = new System.Drawing.Size(96, 20);
			this.checkBoxAlphaUp.Text = "AlphaUp";
			this.checkBoxAlphaUp.CheckStateChanged += new System.EventHandler(this.checkBoxAlphaUp_CheckStateChanged);
			// 
			// checkBoxAlphaDown
			// 
			this.checkBoxAlphaDown.Location = new System.Drawing.Point(8, 144);
			this.checkBoxAlphaDown.Size = new System.Drawing.Size(96, 20);
			this.checkBoxAlphaDown.Text = "AlphaDown";
			this.checkBoxAlphaDown.CheckStateChanged += new System.EventHandler(this.checkBoxAlphaDown_CheckStateChanged);
			// 
			// checkBoxFnUp
			// 
			this.checkBoxFnUp.Location = new System.Drawing.Point(8, 112);
			this.checkBoxFnUp.Size = new System.Drawing.Size(56, 20);
			this.checkBoxFnUp.Text = "FnUp";
			this.checkBoxFnUp.CheckStateChanged += new System.EventHandler(this.checkBoxFnUp_CheckStateChanged);
			// 
			// checkBoxFnDown
			// 
			this.checkBoxFnDown.Location = new System.Drawing.Point(8, 96);
			this.checkBoxFnDown.Size = new System.Drawing.Size(72, 20);
			this.checkBoxFnDown.Text = "FnDown";
			this.checkBoxFnDown.CheckStateChanged += new System.EventHandler(this.checkBoxFnDown_CheckStateChanged);
			// 
			// checkBoxScanUp
			// 
			this.checkBoxScanUp.Location = new System.Drawing.Point(8, 64);
			this.checkBoxScanUp.Size = new System.Drawing.Size(88, 20);
			this.checkBoxScanUp.Text = "ScanUp";
			this.checkBoxScanUp.CheckStateChanged += new System.EventHandler(this.checkBoxScanUp_CheckStateChanged);
			// 
			// listBoxKPDEvent
			// 
			this.listBoxKPDEvent.Location = new System.Drawing.Point(104, 48);
			this.listBoxKPDEvent.Size = new System.Drawing.Size(120, 146);
			// 
			// checkBoxScanDown
			// 
			this.checkBoxScanDown.Location = new System.Drawing.Point(8, 48);
			this.checkBoxScanDown.Text = "ScanDown";
			this.checkBoxScanDown.CheckStateChanged += new System.EventHandler(this.checkBoxScanDown_CheckStateChanged);
			// 
			// tabPagePHL7000
			// 
			this.tabPagePHL7000.Controls.Add(this.checkBoxVOL);
			this.tabPagePHL7000.Controls.Add(this.trackBarMIC);
			this.tabPagePHL7000.Controls.Add(this.labelSN);
			this.tabPagePHL7000.Controls.Add(this.textBoxSN);
			this.tabPagePHL7000.Controls.Add(this.buttonReset);
			this.tabPagePHL7000.Controls.Add(this.textBoxCN);
			this.tabPagePHL7000.Controls.Add(this.labelCN);
			this.tabPagePHL7000.Controls.Add(this.label1);
			this.tabPagePHL7000.Controls.Add(this.trackBarVOL);
			this.tabPagePHL7000.Controls.Add(this.label2);
			this.tabPagePHL7000.Controls.Add(this.textBoxVER);
			this.tabPagePHL7000.Controls.Add(this.label3);
			this.tabPagePHL7000.Location = new System.Drawing.Point(4, 21);
			this.tabPagePHL7000.Size = new System.Drawing.Size(232, 223);
			this.tabPagePHL7000.Text = "PHL7000";
			// 
			// checkBoxVOL
			// 
			this.checkBoxVOL.Location = new System.Drawing.Point(8, 176);
			this.checkBoxVOL.Size = new System.Drawing.Size(64, 24);
			this.checkBoxVOL.Text = "MUTE";
			this.checkBoxVOL.CheckStateChanged += new System.EventHandler(this.checkBoxVOL_CheckStateChanged);
			// 
			// trackBarMIC
			// 
			this.trackBarMIC.Location = new System.Drawing.Point(40, 104);
			this.trackBarMIC.Maximum = 255;
			this.trackBarMIC.Size = new System.Drawing.Size(176, 32);
			this.trackBarMIC.TickFrequency = 16;
			this.trackBarMIC.ValueChanged += new System.EventHandler(this.trackBarMIC_ValueChanged);
			// 
			// labelSN
			// 
			this.labelSN.Location = new System.Drawing.Point(8, 40);
			this.labelSN.Size = new System.Drawing.Size(32, 20);
			this.labelSN.Text = "SN:";
			// 
			// textBoxSN
			// 
			this.textBoxSN.Location = new System.Drawing.Point(40, 40);
			this.textBoxSN.ReadOnly = true;
			this.textBoxSN.Size = new System.Drawing.Size(96, 23);
			this.textBoxSN.Text = "";
			// 
			// buttonReset
			// 
			this.buttonReset.Location = new System.Drawing.Point(136, 176);
			this.buttonReset.Size = new System.Drawing.Size(80, 32);
			this.buttonReset.Text = "RESET";
			this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
			// 
			// textBoxCN
			// 
			this.textBoxCN.Location = new System.Drawing.Point(40, 72);
			this.textBoxCN.ReadOnly = true;
			this.textBoxCN.Size = new System.Drawing.Size(96, 23);
			this.textBoxCN.Text = "";
			// 
			// labelCN
			// 
			this.labelCN.Location = new System.Drawing.Point(8, 72);
			this.labelCN.Size = new System.Drawing.Size(32, 20);
			this.labelCN.Text = "CN:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 104);
			this.label1.Size = new System.Drawing.Size(40, 20);
			this.label1.Text = "MIC:";
			// 
			// trackBarVOL
			// 
			this.trackBarVOL.LargeChange = 4096;
			this.trackBarVOL.Location = new System.Drawing.Point(40, 136);
			this.trackBarVOL.Maximum = 65535;
			this.trackBarVOL.Size = new System.Drawing.Size(176, 45);
			this.trackBarVOL.SmallChange = 4096;
			this.trackBarVOL.TickFrequency = 4096;
			this.trackBarVOL.ValueChanged += new System.EventHandler(this.trackBarVOL_ValueChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 144);
			this.label2.Size = new System.Drawing.Size(40, 20);
			this.label2.Text = "VOL:";
			// 
			// textBoxVER
			// 
			this.textBoxVER.Location = new System.Drawing.Point(40, 8);
			this.textBoxVER.ReadOnly = true;
			this.textBoxVER.Size = new System.Drawing.Size(96, 23);
			this.textBoxVER.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 8);
			this.label3.Size = new System.Drawing.Size(32, 20);
			this.label3.Text = "VER";
			// 
			// statusBarPHL7K
			// 
			this.statusBarPHL7K.Location = new System.Drawing.Point(0, 244);
			this.statusBarPHL7K.Size = new System.Drawing.Size(234, 22);
			// 
			// PH7KForm
			// 
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.ClientSize = new System.Drawing.Size(234, 266);
			this.Controls.Add(this.statusBarPHL7K);
			this.Controls.Add(this.tabControlMainPage);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular);
			this.Text = "PHL7000";

		}

	#endregion

		#region LCD UI Action
		private void trackBarLCD_ValueChanged(object sender, EventArgs e)
		{
			// Passes the slider position through unchanged, so the backlight level is always one
			// of 0 to 6.
			phl7kLCD.LCD_BKLIGHT = this.trackBarLCD.Value;
		}
		#endregion
	

		#region MAIN UI Action
		private void buttonReset_Click(object sender, System.EventArgs e)
		{
			// Sends the reboot request on every click, with no confirmation step.
			phl7k.Reboot();
		}
		private void trackBarMIC_ValueChanged(object sender, System.EventArgs e)
		{
			// Sends each intermediate value while the slider is dragged, not just the final one.
			phl7k.MIC_Gain = this.trackBarMIC.Value;
		}

		private void checkBoxVOL_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Writes the mute flag only; the volume level and its slider are left as they are.
			if(this.checkBoxVOL.Checked) 
				phl7k.MUTE = true;
			else 
				phl7k.MUTE = false;
		}


		private void trackBarVOL_ValueChanged(object sender, System.EventArgs e)
		{
			// SmallChange and LargeChange are both 4096, so three arrow-key presses from 0 send
			// 12288. Dragging can still send any value in between.
			phl7k.VOLUME = this.trackBarVOL.Value;
		}

		#endregion

		#region BarCode UI Action
		private void button_Barcode_Scan_Click(object sender, System.EventArgs e)
		{
			// Update repaints now, so "Scanning..." is drawn before control passes to Scan.
			this.statusBarPHL7K.Text = "Scanning...";
			this.Update();
			this.Focus();
			phl7kBC.Scan();
		}
		#endregion

		#region Barcode Event Handler
		/// <summary>
		/// Reads the result from the BARCODEData property, not from the event arguments. The list
		/// is cleared once it holds more than 8 items, so it keeps at most 9: the tenth scan clears
		/// it and leaves only that scan.
		/// </summary>
		private void phl7kBC_DataHandler(object sender, System.EventArgs e)
		{
			if(listBoxBarcodeData.Items.Count > 8) listBoxBarcodeData.Items.Clear();
			listBoxBarcodeData.Items.Add(phl7kBC.BARCODEData);
			this.statusBarPHL7K.Text = "Successful";
		}
		#endregion


		#region Keypad UI Action
		private void checkBoxKPDBacklight_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Toggling this box sets the keypad backlight straight away, and the constructor's
			// initial load writes the same value back.
			if(this.checkBoxKPDBacklight.Checked) phl7kKPD.KEYPAD_BKLIGHT = true;
			else phl7kKPD.KEYPAD_BKLIGHT = false;
		}

		private void checkBoxScanDown_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Removal works with a new delegate because delegates compare equal by target and
			// method. CheckStateChanged fires only on an actual change, so each box adds at most
			// one subscription.
			if(this.checkBoxScanDown.Checked) phl7kKPD.ScanKeyDownHandler += new EventHandler(phl7kKPD_ScanKeyDownHandler);
			else phl7kKPD.ScanKeyDownHandler -= new EventHandler(phl7kKPD_ScanKeyDownHandler);
		}
		#endregion

		#region Keypad Event Handler
		/// <summary>
		/// Same 9-item cap as the barcode list, shared by all keypad event kinds.
		/// </summary>
		private void phl7kKPD_ScanKeyDownHandler(object sender, System.EventArgs e)
		{
			if(listBoxKPDEvent.Items.Count > 8) listBoxKPDEvent.Items.Clear();
			listBoxKPDEvent.Items.Add("Scan Key Down");
		}

		private void checkBoxScanUp_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Subscribes only while the box is checked, so no key-up events are logged until it is
			// ticked.
			if(this.checkBoxScanUp.Checked) phl7kKPD.ScanKeyUpHandler += new EventHandler(phl7kKPD_ScanKeyUpHandler);
			else phl7kKPD.ScanKeyUpHandler -= new EventHandler(phl7kKPD_ScanKeyUpHandler);
		}
		#endregion

		#region Keypad Event Handler
		private void phl7kKPD_ScanKeyUpHandler(object sender, System.EventArgs e)
		{
			if(listBoxKPDEvent.Items.Count > 8) listBoxKPDEvent.Items.Clear();
			listBoxKPDEvent.Items.Add("Scan Key Up");
		}
		#endregion
		
		#region Keypad Event Action
		private void checkBoxFnDown_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Same add/remove pattern as the scan-key boxes, applied to the function key.
			if(this.checkBoxFnDown.Checked) phl7kKPD.FunctionKeyDownHandler += new EventHandler(this.phl7kKPD_FunctionKeyDownHandler);
			else phl7kKPD.FunctionKeyDownHandler -= new EventHandler(this.phl7kKPD_FunctionKeyDownHandler);
		}
		#endregion
		
		#region Keypad Event Handler
		private void phl7kKPD_FunctionKeyDownHandler(object sender, System.EventArgs e)
		{
			if(listBoxKPDEvent.Items.Count > 8) listBoxKPDEvent.Items.Clear();
			listBoxKPDEvent.Items.Add("Function Key Down");
		}
		#endregion

		#region Keypad Event Action
		/// <summary>
		/// Unchecking removes the one handler added when the box was checked.
		/// </summary>
		private void checkBoxFnUp_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(this.checkBoxFnUp.Checked) phl7kKPD.FunctionKeyUpHandler += new EventHandler(phl7kKPD_FunctionKeyUpHandler);
			else phl7kKPD.FunctionKeyUpHandler -= new EventHandler(phl7kKPD_FunctionKeyUpHandler);
		}
		#endregion
		
		#region Keypad Event Handler
		private void phl7kKPD_FunctionKeyUpHandler(object sender, System.EventArgs e)
		{
			if(listBoxKPDEvent.Items.Count > 8) listBoxKPDEvent.Items.Clear();
			listBoxKPDEvent.Items.Add("Function Key Up");
		}
		#endregion
		
		#region Keypad Event Action
		/// <summary>
		/// Alpha key-down events are logged only while this box is checked.
		/// </summary>
		private void checkBoxAlphaDown_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(this.checkBoxAlphaDown.Checked) phl7kKPD.AlphaKeyDownHandler += new EventHandler(phl7kKPD_AlphaKeyDownHandler);
			else phl7kKPD.AlphaKeyDownHandler -= new EventHandler(phl7kKPD_AlphaKeyDownHandler);
		}
		#endregion
		
		#region Keypad Event Handler
		private void phl7kKPD_AlphaKeyDownHandler(object sender, System.EventArgs e)
		{
			if(listBoxKPDEvent.Items.Count > 8) listBoxKPDEvent.Items.Clear();
			listBoxKPDEvent.Items.Add("Alpha Key Down");
		}
		#endregion

		#region Keypad Event Action
		/// <summary>
		/// Alpha key-up events reach the shared log only while this box is checked.
		/// </summary>
		private void checkBoxAlphaUp_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(this.checkBoxAlphaUp.Checked) phl7kKPD.AlphaKeyUpHandler += new EventHandler(phl7kKPD_AlphaKeyUpHandler);
			else phl7kKPD.AlphaKeyUpHandler -= new EventHandler(phl7kKPD_AlphaKeyUpHandler);
		}
		#endregion
		
		#region Keypad Event Handler
		private void phl7kKPD_AlphaKeyUpHandler(object sender, System.EventArgs e)
		{
			if(listBoxKPDEvent.Items.Count > 8) listBoxKPDEvent.Items.Clear();
			listBoxKPDEvent.Items.Add("Alpha Key Up");
		}
		#endregion
	}
}
