// Stand-in for the PHL7000 terminal's device library, which can't be had here.
// The terminal's settings live in phl7000.txt in the working directory, one Name=Value line each;
// the symbol in front of the scanner is the first line of barcodes.txt, its bytes in UTF-8, and a blank line is none;
// the keypad's Scan, Fn and Alpha keys are the keyboard's F1, F2 and F3.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace PHL7000 {
	internal static class Settings {
		private const string FileName = "phl7000.txt";

		public static string Get(string name) {
			if(!File.Exists(FileName)) {
				return "";
			}
			foreach(string line in File.ReadAllLines(FileName)) {
				if(line.StartsWith(name + "=")) {
					return line.Substring(name.Length + 1).Trim();
				}
			}
			return "";
		}

		public static int GetInt(string name) {
			int value;
			int.TryParse(Get(name), out value);
			return value;
		}

		public static bool GetBool(string name) {
			bool value;
			bool.TryParse(Get(name), out value);
			return value;
		}

		public static void Set(string name, object value) {
			List<string> lines = new List<string>();
			if(File.Exists(FileName)) {
				lines.AddRange(File.ReadAllLines(FileName));
			}
			int i = 0;
			while(i < lines.Count && !lines[i].StartsWith(name + "=")) {
				i++;
			}
			if(i == lines.Count) {
				lines.Add("");
			}
			lines[i] = name + "=" + value;
			File.WriteAllLines(FileName, lines.ToArray());
		}
	}

	public class LCD {
		public int LCD_BKLIGHT {
			get { return Settings.GetInt("LCD_BKLIGHT"); }
			set { Settings.Set("LCD_BKLIGHT", value); }
		}
	}

	public class KEYPAD : IMessageFilter {
		private const int WM_KEYDOWN = 0x100;
		private const int WM_KEYUP = 0x101;

		public event EventHandler ScanKeyDownHandler;
		public event EventHandler ScanKeyUpHandler;
		public event EventHandler FunctionKeyDownHandler;
		public event EventHandler FunctionKeyUpHandler;
		public event EventHandler AlphaKeyDownHandler;
		public event EventHandler AlphaKeyUpHandler;

		public KEYPAD() {
			Application.AddMessageFilter(this);
		}

		public bool KEYPAD_BKLIGHT {
			get { return Settings.GetBool("KEYPAD_BKLIGHT"); }
			set { Settings.Set("KEYPAD_BKLIGHT", value); }
		}

		public byte Input_Mode {
			get { return (byte)Settings.GetInt("Input_Mode"); }
			set { Settings.Set("Input_Mode", value); }
		}

		public bool PreFilterMessage(ref Message m) {
			if(m.Msg != WM_KEYDOWN && m.Msg != WM_KEYUP) {
				return false;
			}
			bool down = m.Msg == WM_KEYDOWN;
			EventHandler handler = null;
			switch((Keys)(int)m.WParam) {
				case Keys.F1:
					handler = down ? ScanKeyDownHandler : ScanKeyUpHandler;
					break;
				case Keys.F2:
					handler = down ? FunctionKeyDownHandler : FunctionKeyUpHandler;
					break;
				case Keys.F3:
					handler = down ? AlphaKeyDownHandler : AlphaKeyUpHandler;
					break;
			}
			if(handler != null) {
				handler(this, EventArgs.Empty);
			}
			return false;
		}
	}

	public class BARCODE {
		private const string FileName = "barcodes.txt";

		public event EventHandler DataHandler;
		public string BARCODEData { get; private set; }
		public byte[] BARCODEDataByte { get; private set; }
		public int BARCODEByteLen { get; private set; }

		public string FwVersion {
			get { return Settings.Get("FwVersion"); }
		}

		public void Scan() {
			if(!File.Exists(FileName)) {
				return;
			}
			List<string> lines = new List<string>(File.ReadAllLines(FileName));
			if(lines.Count == 0) {
				return;
			}
			string symbol = lines[0];
			lines.RemoveAt(0);
			File.WriteAllLines(FileName, lines.ToArray());
			if(symbol.Length == 0) {
				return;
			}
			BARCODEData = symbol;
			BARCODEDataByte = System.Text.Encoding.UTF8.GetBytes(BARCODEData);
			BARCODEByteLen = BARCODEDataByte.Length;
			if(DataHandler != null) {
				DataHandler(this, EventArgs.Empty);
			}
		}
	}

	public class PHL7000 {
		public string Version {
			get { return Settings.Get("Version"); }
		}

		public string SerialNumber {
			get { return Settings.Get("SerialNumber"); }
		}

		public string ConfigurationNumber {
			get { return Settings.Get("ConfigurationNumber"); }
		}

		public int MIC_Gain {
			get { return Settings.GetInt("MIC_Gain"); }
			set { Settings.Set("MIC_Gain", value); }
		}

		public int VOLUME {
			get { return Settings.GetInt("VOLUME"); }
			set { Settings.Set("VOLUME", value); }
		}

		public bool MUTE {
			get { return Settings.GetBool("MUTE"); }
			set { Settings.Set("MUTE", value); }
		}

		public void Reboot() {
			Console.WriteLine("PHL7000: Reboot");
		}
	}
}
