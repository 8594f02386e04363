namespace PHL7000Sample
{
	partial class PH7KForm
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

		private PHL7000.LCD phl7kLCD;
		private PHL7000.KEYPAD phl7kKPD;
		private PHL7000.BARCODE phl7kBC;
		private PHL7000.PHL7000 phl7k;
	}
}
