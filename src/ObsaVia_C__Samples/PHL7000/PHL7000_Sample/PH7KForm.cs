/*
 * Builds a tabbed WinForms panel that reads and drives PHL7000 hardware through four library
 * objects: LCD (backlight level), KEYPAD (backlight, input mode, key events), BARCODE (firmware
 * string, scans, data events) and PHL7000 (version, serial and configuration numbers, microphone
 * gain, volume, mute, reboot). The constructor builds the controls, then creates each device
 * object and copies its current settings into the matching controls. From then on, control events
 * write values back to the devices. Device events append to list boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PHL7000;

namespace PHL7000Sample {
    public class PH7KForm : System.Windows.Forms.Form  {

		private PHL7000.LCD phl7kLCD;
		private PHL7000.KEYPAD phl7kKPD;
		private PHL7000.BARCODE phl7kBC;
		private PHL7000.PHL7000 phl7k;
		
		private TabControl tabControlMainPage;
		private TabPage tabPageLCD;
		private TrackBar trackBarLCD;
		private Label label_LCD;
		private TabPage tabPageKPD;
		private TabPage tabPageBarcode;
		private Button button_Barcode_Scan;
		private ListBox listBoxBarcodeData;
		private StatusBar statusBarPHL7K;
		private TabPage tabPagePHL7000;
		private Button buttonReset;
		private TextBox textBoxSN;
		private TextBox textBoxCN;		
        private Label labelSN;
        private Label labelCN;
        private TrackBar trackBarMIC;
        private Label label1;
        private CheckBox checkBoxVOL;
        private TrackBar trackBarVOL;
        private Label label2;
        private Label label3;
        private TextBox textBoxVER;
        private ListBox listBoxKPDEvent;
        private CheckBox checkBoxFnUp;
        private CheckBox checkBoxFnDown;
        private CheckBox checkBoxAlphaUp;
        private CheckBox checkBoxAlphaDown;
        private CheckBox checkBoxKPDBacklight;
        private Label labelBarcodefwString;
        private TextBox textBoxBarcodeFwString;
        private CheckBox checkBoxScanUp;
        private CheckBox checkBoxScanDown;
        private Button button1;
		private ComboBox comboBoxInputMode;
		private Label label4;
		
		public PH7KForm()  {
			InitializeComponent();
			
			//Init LCD
			phl7kLCD = new PHL7000.LCD();
			// Each device object is created before its controls are set, because setting Value,
			// Checked or SelectedIndex fires the handlers wired in InitializeComponent, and those
			// handlers write back to the device. A TrackBar Value outside Minimum..Maximum throws
			// ArgumentOutOfRangeException, so the device readings must fall in 0..6 here, 0..255
			// for MIC_Gain and 0..65535 for VOLUME.
			trackBarLCD.Value = phl7kLCD.LCD_BKLIGHT;	
			
			//Init KEYPAD
			phl7kKPD = new PHL7000.KEYPAD();
			if(phl7kKPD.KEYPAD_BKLIGHT) {
				checkBoxKPDBacklight.Checked = true;
			}
			else {
				checkBoxKPDBacklight.Checked = false;
			}
			// The combo holds three entries, so Input_Mode must be 0, 1 or 2. Any other value
			// makes SelectedIndex throw.
			comboBoxInputMode.SelectedIndex = phl7kKPD.Input_Mode;
			
			//Init Barcode
			phl7kBC = new PHL7000.BARCODE();
			// Scan results are not returned by Scan(); they arrive later through this event.
			phl7kBC.DataHandler += new EventHandler(phl7kBC_DataHandler);	
			textBoxBarcodeFwString.Text = phl7kBC.FwVersion;
			
			//Init PHL7000	
			phl7k = new PHL7000.PHL7000();
			textBoxVER.Text = phl7k.Version;
			textBoxSN.Text = phl7k.SerialNumber;
			textBoxCN.Text = phl7k.ConfigurationNumber;
			trackBarMIC.Value = phl7k.MIC_Gain;
			trackBarVOL.Value = phl7k.VOLUME;
        }
		
		// Clean up any resources being used.
        protected override void Dispose(bool disposing)
		{
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()  {
			this.tabControlMainPage = new System.Windows.Forms.TabControl();
			this.tabPageLCD = new System.Windows.Forms.TabPage();
			this.label_LCD = new System.Windows.Forms.Label();
			this.trackBarLCD = new System.Windows.Forms.TrackBar();
			this.tabPageBarcode = new System.Windows.Forms.TabPage();
			this.button1 = new System.Windows.Forms.Button();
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
			this.comboBoxInputMode = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.tabControlMainPage.SuspendLayout();
			this.tabPageLCD.SuspendLayout();
			this.tabPageBarcode.SuspendLayout();
			this.tabPageKPD.SuspendLayout();
			this.tabPagePHL7000.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlMainPage
			// 
			this.tabControlMainPage.Controls.Add(this.tabPageLCD);
			this.tabControlMainPage.Controls.Add(this.tabPageKPD);
			this.tabControlMainPage.Controls.Add(this.tabPageBarcode);
			this.tabControlMainPage.Controls.Add(this.tabPagePHL7000);
			this.tabControlMainPage.SelectedIndex = 0;
			this.tabControlMainPage.Size = new System.Drawing.Size(240, 248);
			this.tabControlMainPage.SelectedIndexChanged += new System.EventHandler(this.tabControlMainPage_SelectedIndexChanged);
			// 
			// tabPageLCD
			// 
			this.tabPageLCD.Controls.Add(this.label_LCD);
			this.tabPageLCD.Controls.Add(this.trackBarLCD);
			this.tabPageLCD.Location = new System.Drawing.Point(4, 28);
			this.tabPageLCD.Size = new System.Drawing.Size(232, 216);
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
			this.trackBarLCD.Size = new System.Drawing.Size(192, 56);
			this.trackBarLCD.ValueChanged += new System.EventHandler(this.trackBarLCD_ValueChanged);
			// 
			// tabPageBarcode
			// 
			this.tabPageBarcode.Controls.Add(this.button1);
			this.tabPageBarcode.Controls.Add(this.labelBarcodefwString);
			this.tabPageBarcode.Controls.Add(this.textBoxBarcodeFwString);
			this.tabPageBarcode.Controls.Add(this.listBoxBarcodeData);
			this.tabPageBarcode.Controls.Add(this.button_Barcode_Scan);
			this.tabPageBarcode.Location = new System.Drawing.Point(4, 24);
			this.tabPageBarcode.Size = new System.Drawing.Size(232, 220);
			this.tabPageBarcode.Text = "BARCODE";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(136, 176);
			this.button1.Size = new System.Drawing.Size(72, 32);
			this.button1.Text = "Clean";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// labelBarcodefwString
			// 
			this.labelBarcodefwString.Location = new System.Drawing.Point(16, 8);
			this.labelBarcodefwString.Size = new System.Drawing.Size(56, 24);
			this.labelBarcodefwString.Text = "Version";
			this.labelBarcodefwString.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxBarcodeFwString
			// 
			this.textBoxBarcodeFwString.Location = new System.Drawing.Point(80, 8);
			this.textBoxBarcodeFwString.ReadOnly = true;
			this.textBoxBarcodeFwString.Size = new System.Drawing.Size(136, 27);
			this.textBoxBarcodeFwString.Text = "";
			// 
			// listBoxBarcodeData
			// 
			this.listBoxBarcodeData.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular);
			this.listBoxBarcodeData.Location = new System.Drawing.Point(24, 48);
			this.listBoxBarcodeData.Size = new System.Drawing.Size(184, 110);
			// 
			// button_Barcode_Scan
			// 
			this.button_Barcode_Scan.Location = new System.Drawing.Point(24, 176);
			this.button_Barcode_Scan.Size = new System.Drawing.Size(88, 32);
			this.button_Barcode_Scan.Text = "Scan";
			this.button_Barcode_Scan.Click += new System.EventHandler(this.button_Barcode_Scan_Click);
			// 
			// tabPageKPD
			// 
			this.tabPageKPD.Controls.Add(this.label4);
			this.tabPageKPD.Controls.Add(this.comboBoxInputMode);
			this.tabPageKPD.Controls.Add(this.checkBoxKPDBacklight);
			this.tabPageKPD.Controls.Add(this.checkBoxAlphaUp);
			this.tabPageKPD.Controls.Add(this.checkBoxAlphaDown);
			this.tabPageKPD.Controls.Add(this.checkBoxFnUp);
			this.tabPageKPD.Controls.Add(this.checkBoxFnDown);
			this.tabPageKPD.Controls.Add(this.checkBoxScanUp);
			this.tabPageKPD.Controls.Add(this.listBoxKPDEvent);
			this.tabPageKPD.Controls.Add(this.checkBoxScanDown);
			this.tabPageKPD.Location = new System.Drawing.Point(4, 28);
			this.tabPageKPD.Size = new System.Drawing.Size(232, 216);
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
			this.listBoxKPDEvent.Location = new System.Drawing.Point(104, 8);
			this.listBoxKPDEvent.Size = new System.Drawing.Size(120, 135);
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
			this.tabPagePHL7000.Location = new System.Drawing.Point(4, 24);
			this.tabPagePHL7000.Size = new System.Drawing.Size(232, 220);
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
			this.textBoxSN.Size = new System.Drawing.Size(96, 27);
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
			this.textBoxCN.Size = new System.Drawing.Size(96, 27);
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
			this.textBoxVER.Size = new System.Drawing.Size(96, 27);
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
			// comboBoxInputMode
			// 
			this.comboBoxInputMode.Items.Add("Nromal");
			this.comboBoxInputMode.Items.Add("Alpha");
			this.comboBoxInputMode.Items.Add("Fn");
			this.comboBoxInputMode.Location = new System.Drawing.Point(112, 176);
			this.comboBoxInputMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxInputMode_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(112, 152);
			this.label4.Text = "InputMode";
			// 
			// PH7KForm
			// 
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.ClientSize = new System.Drawing.Size(234, 266);
			this.Controls.Add(this.statusBarPHL7K);
			this.Controls.Add(this.tabControlMainPage);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular);
			this.Text = "PHL7000";
			this.tabControlMainPage.ResumeLayout(false);
			this.tabPageLCD.ResumeLayout(false);
			this.tabPageBarcode.ResumeLayout(false);
			this.tabPageKPD.ResumeLayout(false);
			this.tabPagePHL7000.ResumeLayout(false);
			this.ResumeLayout(false);
		}
        #endregion
			
		//The main entry point for the application.
		static void Main() {			
			// Starts the message loop on this form, and the loop runs until the form closes.
			Application.Run(new PH7KForm());
		}
		
		private void trackBarLCD_ValueChanged(object sender, EventArgs e) {
			// Fires on every slider move, so each step from 0 to 6 is sent to the device straight
			// away.
			phl7kLCD.LCD_BKLIGHT = trackBarLCD.Value;
		}
		
		private void buttonReset_Click(object sender, EventArgs e) {
			phl7k.Reboot();
		}
		
		private void trackBarMIC_ValueChanged(object sender, EventArgs e) {
			phl7k.MIC_Gain = trackBarMIC.Value;
		}
		
		private void checkBoxVOL_CheckStateChanged(object sender, EventArgs e) {
			if(checkBoxVOL.Checked){
				phl7k.MUTE = true;
			}
			else {
				phl7k.MUTE = false;
			}
		}
		
		private void trackBarVOL_ValueChanged(object sender, EventArgs e) {
			// Slider steps of 4096 move across 0..65535, so one keypress changes VOLUME by 4096,
			// for example from 8192 to 12288.
			phl7k.VOLUME = trackBarVOL.Value;
		}
		
		private void button_Barcode_Scan_Click(object sender, EventArgs e) {
			// Update() repaints the form at once so "Scanning..." shows before Scan() runs.
			// Focus() is called just before the scan.
			statusBarPHL7K.Text = "Scanning...";
			Update();
			Focus();
			phl7kBC.Scan();
		}
		
		private void phl7kBC_DataHandler(object sender, EventArgs e) {
			int i;
			int len;
			byte[] data;
			
			// Lists the decoded text first, then each raw byte as its own entry.
			listBoxBarcodeData.Items.Add(phl7kBC.BARCODEData);
			statusBarPHL7K.Text = "Successful";
				
			data = phl7kBC.BARCODEDataByte;
			// Only the first len bytes are listed, so len must not exceed data.Length or the loop
			// throws IndexOutOfRangeException.
			len = phl7kBC.BARCODEByteLen;			
			MessageBox.Show(len.ToString());
			
			for(i = 0; i < len; i++) {
				listBoxBarcodeData.Items.Add(data[i]);
			}
		}
				
		
        private void checkBoxKPDBacklight_CheckStateChanged(object sender, System.EventArgs e){
			if(checkBoxKPDBacklight.Checked) {
				phl7kKPD.KEYPAD_BKLIGHT = true;
			}
			else {
				phl7kKPD.KEYPAD_BKLIGHT = false;
			}
        }

        private void checkBoxScanDown_CheckStateChanged(object sender, System.EventArgs e) {
			if(checkBoxScanDown.Checked) {
				// CheckStateChanged fires on each toggle, so checking subscribes and unchecking
				// unsubscribes. Removing with a new delegate for the same method works because
				// delegates compare by target and method.
				phl7kKPD.ScanKeyDownHandler += new EventHandler(phl7kKPD_ScanKeyDownHandler);
			}
			else {
				phl7kKPD.ScanKeyDownHandler -= new EventHandler(phl7kKPD_ScanKeyDownHandler);				
			}
        }
 		
		private void phl7kKPD_ScanKeyDownHandler(object sender, EventArgs e) {
			// Keeps the log short: with 9 entries, the next event clears the list and then adds
			// one line. The same rule holds in every key handler below.
			if(listBoxKPDEvent.Items.Count > 8) {
				listBoxKPDEvent.Items.Clear();
			}
			listBoxKPDEvent.Items.Add("Scan Key Down");
		}
 
        private void checkBoxScanUp_CheckStateChanged(object sender, System.EventArgs e) {
			if(checkBoxScanUp.Checked) {
				phl7kKPD.ScanKeyUpHandler += new EventHandler(phl7kKPD_ScanKeyUpHandler);
			}
			else {
				phl7kKPD.ScanKeyUpHandler -= new EventHandler(phl7kKPD_ScanKeyUpHandler);				
			}
        }
 		
		private void phl7kKPD_ScanKeyUpHandler(object sender, EventArgs e) {
			if(listBoxKPDEvent.Items.Count > 8) {
				listBoxKPDEvent.Items.Clear();
			}
			listBoxKPDEvent.Items.Add("Scan Key Up");
		}
		
        private void checkBoxFnDown_CheckStateChanged(object sender, System.EventArgs e) {
			if(checkBoxFnDown.Checked) {
				phl7kKPD.FunctionKeyDownHandler += new EventHandler(phl7kKPD_FunctionKeyDownHandler);
			}
			else {
				phl7kKPD.FunctionKeyDownHandler -= new EventHandler(phl7kKPD_FunctionKeyDownHandler);				
			}

        }
 		
		private void phl7kKPD_FunctionKeyDownHandler(object sender, EventArgs e) {
			if(listBoxKPDEvent.Items.Count > 8) {
				listBoxKPDEvent.Items.Clear();
			}
			listBoxKPDEvent.Items.Add("Function Key Down");
		}

        private void checkBoxFnUp_CheckStateChanged(object sender, System.EventArgs e) {
			if(checkBoxFnUp.Checked) {
				phl7kKPD.FunctionKeyUpHandler += new EventHandler(phl7kKPD_FunctionKeyUpHandler);
			}
			else {
				phl7kKPD.FunctionKeyUpHandler -= new EventHandler(phl7kKPD_FunctionKeyUpHandler);				
			}

        }
 		
		private void phl7kKPD_FunctionKeyUpHandler(object sender, EventArgs e) {
			if(listBoxKPDEvent.Items.Count > 8) {
				listBoxKPDEvent.Items.Clear();
			}
			listBoxKPDEvent.Items.Add("Function Key Up");
		}
		
        private void checkBoxAlphaDown_CheckStateChanged(object sender, System.EventArgs e) {
			if(checkBoxAlphaDown.Checked) {
				phl7kKPD.AlphaKeyDownHandler += new EventHandler(phl7kKPD_AlphaKeyDownHandler);
			}
			else {
				phl7kKPD.AlphaKeyDownHandler -= new EventHandler(phl7kKPD_AlphaKeyDownHandler);				
			}

        }
 		
		private void phl7kKPD_AlphaKeyDownHandler(object sender, EventArgs e) {
			if(listBoxKPDEvent.Items.Count > 8) {
				listBoxKPDEvent.Items.Clear();
			}
			listBoxKPDEvent.Items.Add("Alpha Key Down");
		}
		
        private void checkBoxAlphaUp_CheckStateChanged(object sender, System.EventArgs e) {
			if(checkBoxAlphaUp.Checked) {
				phl7kKPD.AlphaKeyUpHandler += new EventHandler(phl7kKPD_AlphaKeyUpHandler);
			}
			else {
				phl7kKPD.AlphaKeyUpHandler -= new EventHandler(phl7kKPD_AlphaKeyUpHandler);				
			}

        }
 		
		private void phl7kKPD_AlphaKeyUpHandler(object sender, EventArgs e) {
			if(listBoxKPDEvent.Items.Count > 8) {
				listBoxKPDEvent.Items.Clear();
			}
			listBoxKPDEvent.Items.Add("Alpha Key Up");
		}

        private void tabControlMainPage_SelectedIndexChanged(object sender, System.EventArgs e) {

        }

        private void button1_Click(object sender, System.EventArgs e) {
			listBoxBarcodeData.Items.Clear();
        }

        private void comboBoxInputMode_SelectedIndexChanged(object sender, System.EventArgs e) {
        	// The index order of the combo items (0, 1, 2) is the mode number sent to the keypad.
        	phl7kKPD.Input_Mode = (byte)comboBoxInputMode.SelectedIndex;
        }

        private void button2_Click(object sender, System.EventArgs e) {
			MessageBox.Show(phl7kKPD.Input_Mode.ToString());
        }
    }
}
