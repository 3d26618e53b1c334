// Stand-in for the runtime that the generated code in src/b4p.cs expects: the name table, the
// events wired by name to the subs in b4p.htSubs, and the controls that initialize() builds.
// Only the members that b4p.cs calls are here.
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls {
	public class Other {
		public Other(b4p b4p) {
		}
		public void Shell(string file, string args) {
			Process.Start(file, args);
		}
		public string GetStringFromObject(object obj) {
			return obj == null ? "" : obj.ToString();
		}
		// Read through a stream, so MONO_IOMAP maps the backslashes; the copy frees the file.
		public Bitmap GetBitmapFromString(string path) {
			using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
			using (Image image = Image.FromStream(fs))
				return new Bitmap(image);
		}
	}
	public class CHtControls : Hashtable {
	}
	public class CCompareNumbers {
	}
	public interface IStream {
		void Close();
	}
	public interface IEnhancedControl {
		void AddRunTimeEvent(string eventName, string subName);
	}
	public class CEnhancedObject {
		private b4p b4p;
		public Hashtable htShemotAzamim = new Hashtable();
		public CEnhancedObject(b4p b4p) {
			this.b4p = b4p;
		}
		public object GetControlStringOrRef(string module, string name) {
			return b4p.htControls[("__" + module + "_" + name).ToLower()] ?? name;
		}
		public void AddRunTimeEvent(object obj, string name, string eventName, string subName) {
			b4p.del0 sub = (b4p.del0)b4p.htSubs[subName];
			obj.GetType().GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)
				.AddEventHandler(obj, new EventHandler((sender, e) => sub()));
		}
		// Wires each event of the control that has a sub named <name>_<event>.
		public void AddEvents(object obj, string name) {
			foreach (EventInfo ei in obj.GetType().GetEvents()) {
				string subName = name + "_" + ei.Name.ToLower();
				if (b4p.htSubs.ContainsKey(subName))
					AddRunTimeEvent(obj, name, ei.Name, subName);
			}
		}
	}
	public class CEnhancedForm : Form {
		public b4p b4p;
		public string name;
		public Graphics graphics;
		public CEnhancedForm(b4p b4p) {
			this.b4p = b4p;
			BackgroundImage = new Bitmap(Width, Height);
			graphics = Graphics.FromImage(BackgroundImage);
		}
		public Image MyBitmap {
			set { BackgroundImage = value; }
		}
		public void show() {
			if (b4p.mainForm == null)
				b4p.mainForm = this;
			b4p.shownForm = this;
			Show();
		}
		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
	}
	public class CEnhancedImage : PictureBox {
		private b4p b4p;
		public string name;
		public CEnhancedImage(b4p b4p) {
			this.b4p = b4p;
		}
		public Image MyBitmap {
			set { Image = value; }
		}
		// "cCenterImage" names PictureBoxSizeMode.CenterImage.
		public string MyImageMode {
			set { SizeMode = (PictureBoxSizeMode)Enum.Parse(typeof(PictureBoxSizeMode), value.Substring(1)); }
		}
		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
	}
	// A transparent image button draws no face: it is a hit area over the form's background art.
	public class CEnhancedImageButton : Control {
		private b4p b4p;
		public string name;
		public string imageMode;
		public CEnhancedImageButton(b4p b4p) {
			this.b4p = b4p;
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}
		public bool Transparent {
			set { if (value) BackColor = Color.Transparent; }
		}
		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
	}
	public class CEnhancedLabel : Label {
		public string name;
		public CEnhancedLabel(b4p b4p) {
		}
		public bool Transparent {
			set { if (value) BackColor = Color.Transparent; }
		}
	}
	public class CEnhancedTimer : Timer {
		private b4p b4p;
		public string name;
		public CEnhancedTimer(b4p b4p) {
			this.b4p = b4p;
		}
		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
	}
}
