/*
 * Runs a one-screen launcher that chooses between leaving the launcher for Windows and starting
 * Android through a loader executable, with an optional countdown that picks the saved choice
 * automatically. The constructor builds every control in initialize, sets registry paths and the
 * countdown length in _globals, then runs __main_app_start. That method reads the saved settings,
 * paints the check and radio images, checks for the loader and may start a one-second timer;
 * Application.Run then shows the form. Settings are DWORD values under var__main_key, read back as
 * text and tested with LCompareEqual. Each tick counts var__main_n down, and at zero boots the
 * chosen system and closes.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Dbasic.EnhancedControls;
using Door;
using Registry;

namespace Dbasic {
	public class b4p {
		///////////////////////////////////
		// business objects and subs    //
		////////////////////////////////// 
		public const double fixX = 1;
		public const double fixY = 1;
		/// <summary>
		/// Fixed en-US culture for every number-to-text conversion here, so registry integers and
		/// the countdown become plain strings such as "1" or "3" that match the literals they are
		/// compared with, whatever the device locale.
		/// </summary>
		public static System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("en-US", false);
		public static double scaleX = 1;
		public static double scaleY = 1;
		public static bool autoScale = false;

		/// <summary>
		/// initialize wraps every sub in del0, which matches their parameterless, string-returning
		/// shape; del1 to del3 have the same return type with one to three string arguments.
		/// </summary>
		public delegate string del0();
		public delegate string del1(string a);
		public delegate string del2(string a, string b);
		public delegate string del3(string a, string b, string c);
		public EnhancedControls.CEnhancedForm mainForm;
		public Color transColor = Color.Violet;
		public SolidBrush foreBrush = new SolidBrush(Color.Violet);
		/// <summary>
		/// Maps each sub name to its delegate, filled once in initialize; Hashtable.Add throws on a
		/// repeated key, so every registered name must be unique.
		/// </summary>
		public Hashtable htSubs = new Hashtable();
		public EnhancedControls.CEnhancedForm shownForm;
		public EnhancedControls.CEnhancedObject CEnhancedObject;
		public System.Collections.CaseInsensitiveComparer caseNotCompare;
		public System.Collections.Comparer caseCompare;
		public CCompareNumbers numbersCompare;
		/// <summary>
		/// Set by CloseProgram and by answering No in ShowError; once set, ShowError returns true
		/// at once without showing a dialog.
		/// </summary>
		public bool quitFlag;
		/// <summary>
		/// Name-to-control table filled in initialize and by __main_app_start; ShowError scans it
		/// for running timers, and CloseProgram closes, stops and disposes what it holds.
		/// </summary>
		public CHtControls htControls = new CHtControls();
		public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
		Other Other;
		private string[] localVars;
		public string sender = "";
		public string dateFormat;
		public string timeFormat;
		/// <summary>
		/// Open streams by name; CloseProgram closes each one as an IStream and then clears the
		/// table.
		/// </summary>
		public Hashtable htStreams = new Hashtable();
		private Random rnd = new Random();
		/// <summary>
		/// Directory of the running assembly with its URL prefix stripped; every image path is
		/// built by appending a backslash and a file name to it.
		/// </summary>
		public string b4pdir;
		/// <summary>
		/// Kept as the text "true" or "false" because __main_app_start passes it through
		/// bool.Parse, which accepts only those words in any letter case.
		/// </summary>
		public static string cPPC;
		public System.Threading.Thread tdRunning;
		public System.Exception lastError;
		/// <summary>
		/// Main only constructs b4p; setup, the message loop and error handling all run inside the
		/// constructor.
		/// </summary>
		[MTAThread]
		private static void Main(string[] args) {
			new b4p(args);
		}
		/// <summary>
		/// The order of calls matters: initialize must create the controls before _globals and
		/// __main_app_start touch them, and _globals must set var__main_key before any registry
		/// read. Any exception thrown here is shown as a load error and the constructor returns,
		/// which ends Main.
		/// </summary>
		public b4p(string[] args) {
			try {
				CEnhancedObject = new EnhancedControls.CEnhancedObject(this);
				Other = new Other(this);
				dateFormat = "MM/dd/yyyy";
				timeFormat = "HH:mm";
				tdRunning = System.Threading.Thread.CurrentThread;
				// CodeBase is URI text, so the directory still starts with a "file:" prefix that
				// the checks below strip.
				b4pdir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
				// Defaults to "true"; it becomes "false" only when the backslash prefix is found
				// and the platform is not WinCE.
				cPPC = "true";
				if (b4pdir.StartsWith("file:\\")) {
					// Drops exactly the six characters of "file:\", so "file:\X\Y" becomes "X\Y".
					b4pdir = b4pdir.Remove(0, 6);
					if (System.Environment.OSVersion.Platform != PlatformID.WinCE)
						cPPC = "false";
				}
				// Mono gives "file:/dir": five characters are removed there, and cPPC stays.
				if (b4pdir.StartsWith("file:/"))
					b4pdir = b4pdir.Remove(0, 5);
				var__main_args = args;
				initialize();
				_globals();
				__main_app_start();
				// When shownForm is still null, no message loop runs, so the constructor returns
				// and the process ends.
				if (shownForm != null)
					System.Windows.Forms.Application.Run(shownForm);
			} catch (Exception ex) {
				System.Windows.Forms.MessageBox.Show("Error loading program." + "\n" + ex.Message, "Basic4ppc", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
		}
		/// <summary>
		/// Controls that implement IEnhancedControl attach the event themselves; any other object
		/// is handed, together with its name, to CEnhancedObject.
		/// </summary>
		void AddRuntimeEvent(string name, string eventName, string subName) {
			if (htControls[name] is IEnhancedControl) {
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
			} else {
				CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
			}
		}
		/// <summary>
		/// Treats "" and "0" as equal in either order: ("", "0") and ("0", "") are true, ("0", "0")
		/// is true, and ("", "00") is false.
		/// </summary>
		public bool CompareEqual(string lSide, string rSide) {
			if ((lSide == "" && rSide == "0") || (lSide == "0" && rSide == ""))
				return true;
			return lSide == rSide;
		}
		/// <summary>
		/// One-sided version: only an empty left side matches a right side of "0". So
		/// LCompareEqual(x, "1") is false for an empty x, and LCompareEqual(x, "") is true only for
		/// an empty x.
		/// </summary>
		public bool LCompareEqual(string lSide, string rSide) {
			if (lSide == "" && rSide == "0")
				return true;
			return lSide == rSide;
		}
		/// <summary>
		/// Mirror of LCompareEqual: only a left side of "0" matches an empty right side.
		/// </summary>
		public bool RCompareEqual(string lSide, string rSide) {
			if (lSide == "0" && rSide == "")
				return true;
			return lSide == rSide;
		}
		/// <summary>
		/// Reports an exception from a sub and returns true when the program is quitting, false
		/// when the user chose to continue. Enabled timers are stopped while the dialog is open, so
		/// they cannot fire during the wait.
		/// </summary>
		public bool ShowError(Exception ex, string subName) {
			Cursor.Current = Cursors.Default;
			if (quitFlag)
				return true;
			// Collects only the timers this call stopped, so the Yes path restarts exactly those
			// and leaves timers that were already off untouched.
			ArrayList al = new ArrayList();
			foreach (DictionaryEntry de in htControls) {
				object obj = de.Value;
				if (obj is Timer) {
					if (((Timer)obj).Enabled) {
						((Timer)obj).Enabled = false;
						al.Add(obj);
					}
				}
			}
			// The message reads "An error occurred on sub " plus the name, a blank line, the
			// exception text, then "Continue?"; Yes is the default button.
			if (MessageBox.Show("An error occurred on sub " + subName +
				".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", MessageBoxButtons.YesNo,
				MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.No) {
				// On No the stopped timers stay off, because the program is shutting down through
				// mainForm.Close.
				quitFlag = true;
				if (mainForm != null)
					mainForm.Close();
				return true;
			}
			foreach (Timer timer in al) timer.Enabled = true;
			return false;
		}
		/// <summary>
		/// Tears the program down. quitFlag is set first, so an error raised during teardown
		/// returns from ShowError without a dialog. Streams are closed, forms other than mainForm
		/// are closed, timers are stopped, and each disposable object is disposed with its
		/// exceptions swallowed. The tables are then cleared and a collection is forced.
		/// </summary>
		public void CloseProgram() {
			quitFlag = true;
			shownForm = null;
			if (CEnhancedObject.htShemotAzamim != null)
				CEnhancedObject.htShemotAzamim.Clear();
			foreach (DictionaryEntry de in htStreams) {
				((IStream)de.Value).Close();
			}
			htStreams.Clear();
			foreach (DictionaryEntry de in htControls) {
				object o = de.Value;
				// mainForm skips the Close branch but still reaches the Dispose step below when it
				// is IDisposable.
				if (o is EnhancedControls.CEnhancedForm && o != mainForm)
					((EnhancedControls.CEnhancedForm)o).Close();
				else if (o is Timer) {
					((Timer)o).Enabled = false;
				}
				try {
					if (o != null && o is IDisposable)
						((IDisposable)o).Dispose();
				} catch {
				}
			}
			htControls.Clear();
			System.GC.Collect();
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// The next two fields and var__main_key are registry paths set in _globals; var__main_n
		/// holds the countdown as text and is decremented by each timer tick.
		/// </summary>
		private string var__main_keynand = "";
		private string var__main_keysdmemory = "";
		private string var__main_key = "";
		private string var__main_n = "";
		private Dbasic.EnhancedControls.CEnhancedForm __main_genylauncher;
		private Dbasic.EnhancedControls.CEnhancedImage __main_imgandroiddisable;
		private Dbasic.EnhancedControls.CEnhancedImage __main_imgcheckfast;
		private Dbasic.EnhancedControls.CEnhancedImage __main_imgcheckauto;
		private Dbasic.EnhancedControls.CEnhancedImage __main_imgradiowm;
		private Dbasic.EnhancedControls.CEnhancedImage __main_imgradioandroid;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_btnfastboot;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_btnautoboot;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_btnautoandroid;
		private Dbasic.EnhancedControls.CEnhancedImage __main_imageprogress;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_btnbootandroid;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_btnbootwindows;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_labelstatus;
		private Dbasic.EnhancedControls.CEnhancedTimer __main_timer1;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_btnautowindows;
		private FormLib.FormLib __main_formlib1;
		private Registry.Registry __main_reg;
		private Door.Object __main_ofrm;
		private string[] var__main_args;
		/// <summary>
		/// Sets the start values read by __main_app_start: a countdown of "10" ticks, the settings
		/// key, and the storage profile keys whose "Folder" value names the storage root used for
		/// the loader path.
		/// </summary>
		private string _globals() { //ignore
			var__main_n = "10";
			var__main_key = "Software\\CyvoVik\\DualBOOT";
			var__main_keysdmemory = "System\\StorageManager\\Profiles\\SDMemory";
			var__main_keynand = "System\\StorageManager\\Profiles\\moviNAND";
			return ""; //ignore
		}
		/// <summary>
		/// Click handlers like this forward to a shared sub and report failures under their own
		/// name; the shared subs catch their own errors, so this outer catch sees only what escapes
		/// them.
		/// </summary>
		private string __main_btnautoboot_click() {
			try {
				__main_functionautoboot();
				return "";
			} catch (Exception exc) {
				ShowError(exc, "__main_btnautoboot_click");
				return "";
			};
		}
		private string __main_imgradioandroid_click() {
			try {
				__main_radioandroidenable();
				return "";
			} catch (Exception exc) {
				ShowError(exc, "__main_imgradioandroid_click");
				return "";
			};
		}
		/// <summary>
		/// Starts the Android loader. TopMost and the countdown are turned off first, then two
		/// settings choose the path: StorageBootMode picks the SD or NAND profile folder, and
		/// AndroidBootFolder adds an Android subfolder. Example: mode 1, folder "Storage Card",
		/// subfolder 1 gives the loader under "\Storage Card\Android".
		/// </summary>
		private string __main_bootandroid() {
			string __return_value = "";
			String storagefolder = "";
			String storagebootmode = "";
			String androidbootfolder = "";
			try {
				__main_ofrm.SetProperty("TopMost", "false");
				__main_timer1.Enabled = false;
				__main_labelstatus.Text = "Booting Android";
				// The Registry object keeps one root at a time, and this method and
				// __main_androidexistcheck leave it on 0x80000002; that is why every method
				// reading var__main_key sets 0x80000001 first.
				__main_reg.RootKey(0x80000001);
				storagebootmode = __main_reg.GetInt(var__main_key, "StorageBootMode").ToString(cul);
				androidbootfolder = __main_reg.GetInt(var__main_key, "AndroidBootFolder").ToString(cul);
				__main_reg.RootKey(0x80000002);
				// Only a value of "1" selects the SD profile; every other value, "0" included,
				// falls to the NAND profile.
				if (LCompareEqual(storagebootmode, "1")) {
					storagefolder = __main_reg.GetString(var__main_keysdmemory, "Folder");
				}else {
					storagefolder = __main_reg.GetString(var__main_keynand, "Folder");
				}
				if (LCompareEqual(androidbootfolder, "1")) {
					Other.Shell("\\" + storagefolder + "\\Android\\haret.exe", "");
				}else {
					Other.Shell("\\" + storagefolder + "\\haret.exe", "");
				}
				// Holds the UI thread for one second after the shell call, before the caller
				// closes the launcher.
				System.Threading.Thread.Sleep(1000);
				__return_value = "";
			} catch (Exception exc) {
				ShowError(exc, "__main_bootandroid");
				return "";
			};
			return __return_value;
		}
		/// <summary>
		/// Locks out the Android choice: its buttons are disabled, the disabled image is shown, the
		/// radio goes back to Windows (writing AutoBootAndroid 0), and the countdown and progress
		/// bar stop. The "Android missing" text is what __main_enableandroidboot looks for later.
		/// </summary>
		private string __main_disableandroidboot() {
			try {
				__main_btnbootandroid.Enabled = false;
				__main_btnautoandroid.Enabled = false;
				__main_imgradioandroid.Enabled = false;
				__main_imgradioandroid.Visible = false;
				__main_imgandroiddisable.Visible = true;
				__main_radiowindowsenable();
				__main_timer1.Enabled = false;
				__main_imageprogress.Visible = false;
				__main_labelstatus.Text = "Android missing";
				return "";
			} catch (Exception exc) {
				ShowError(exc, "__main_disableandroidboot");
				return "";
			};
		}
		private string __main_btnautowindows_click() {
			try {
				__main_radiowindowsenable();
				return "";
			} catch (Exception exc) {
				ShowError(exc, "__main_btnautowindows_click");
				return "";
			};
		}
		/// <summary>
		/// Toggles the auto setting. When it was "1", both auto and fast are written as 0, the
		/// countdown stops and the status clears. Anything else, an empty value included, is
		/// written as 1; the timer is not started here, so the countdown only begins on the next
		/// launch.
		/// </summary>
		private string __main_functionautoboot() {
			String autoenbl;
			autoenbl = "";
			try {
				__main_reg.RootKey(0x80000001);
				autoenbl = Other.GetStringFromObject(__main_reg.GetValue(var__main_key, "AutoBootEnabled"));
				if (LCompareEqual(autoenbl, "1")) {
					__main_imgcheckauto.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\checkbtn-off.jpg"));
					__main_reg.SetDWordValue(var__main_key, "AutoBootEnabled", 0);
					__main_timer1.Enabled = false;
					__main_imageprogress.Visible = false;
					__main_labelstatus.Text = "";
					__main_imgcheckfast.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\checkbtn-off.jpg"));
					__main_reg.SetDWordValue(var__main_key, "FastBootEnabled", 0);
				}else {
					__main_imgcheckauto.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\checkbtn-on.jpg"));
					__main_reg.SetDWordValue(var__main_key, "AutoBootEnabled", 1);
				}
				return "";
			} catch (Exception exc) {
				ShowError(exc, "__main_functionautoboot");
				return "";
			};
		}
		/// <summary>
		/// Selects Windows as the default: swaps the radio images and writes AutoBootAndroid 0,
		/// which makes the timer tick boot Windows when the countdown reaches zero.
		/// </summary>
		private string __main_radiowindowsenable() {
			try {
				__main_reg.RootKey(0x80000001);
				__main_imgradiowm.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\radiobtn-on.jpg"));
				__main_imgradioandroid.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\radiobtn-off.jpg"));
				__main_reg.RootKey(0x80000001);
				__main_reg.SetDWordValue(var__main_key, "AutoBootAndroid", 0);
				return "";
			} catch (Exception exc) {
				ShowError(exc, "__main_radiowindowsenable");
				return "";
			};
		}
		/// <summary>
		/// Undoes __main_androidexistcheck's lockout. The status text is replaced only when it
		/// still says "Android missing", so "" and "Booting ..." stay, and a countdown stopped by
		/// the lockout is not restarted.
		/// </summary>
		private string __main_enableandroidboot() {
			try {
				__main_btnbootandroid.Enabled = true;
				__main_btnautoandroid.Enabled = true;
				__main_imgradioandroid.Enabled = true;
				__main_imgradioandroid.Visible = true;
				__main_imgandroiddisable.Visible = false;
				if (LCompareEqual(__main_labelstatus.Text, "Android missing")) {
					__main_labelstatus.Text = "Android found!";
				}
				return "";
			} catch (Exception exc) {
				ShowError(exc, "__main_enableandroidboot");
				return "";
			};
		}
		/// <summary>
		/// Startup sequence: create the form helper, window wrapper and registry object; default
		/// any missing settings; paint the images from the settings; check for the loader; then
		/// start the countdown when auto is on.
		/// </summary>
		private string __main_app_start() {
			String fastenabled = "";
			String autoenable = "";
			String autobootandroid = "";
			try {
				// Before registering a new object under a name, the previous object's reverse
				// entry is removed, so htShemotAzamim holds a single entry per name across
				// repeated starts.
				if (htControls["__main_formlib1"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_formlib1"]);
				};
				__main_formlib1 = new FormLib.FormLib(CEnhancedObject.GetControlStringOrRef("main", "GenyLauncher"), this);
				htControls["__main_formlib1"] = __main_formlib1;
				CEnhancedObject.htShemotAzamim[__main_formlib1] = "__main_formlib1";
				// cPPC "true" asks for full screen; on a desktop that found the "file:\" prefix it
				// is "false".
				__main_formlib1.FullScreen(bool.Parse(cPPC.ToLower(cul)));
				__main_formlib1.ChangeFont(CEnhancedObject.GetControlStringOrRef("main", "LabelStatus"), ("HelveticaNeue LT 35 Thin"));
				__main_genylauncher.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\genydualboot-bg.jpg"));
				__main_genylauncher.show();
				if (htControls["__main_ofrm"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_ofrm"]);
				};
				// The form is wrapped so TopMost can be set by property name; both boot methods
				// set it back to "false".
				__main_ofrm = new Door.Object(false);
				htControls["__main_ofrm"] = __main_ofrm;
				CEnhancedObject.htShemotAzamim[__main_ofrm] = "__main_ofrm";
				__main_ofrm.FromControl(CEnhancedObject.GetControlStringOrRef("main", "GenyLauncher"));
				__main_ofrm.SetProperty("TopMost", "true");
				if (htControls["__main_reg"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_reg"]);
				};
				__main_reg = new Registry.Registry();
				htControls["__main_reg"] = __main_reg;
				CEnhancedObject.htShemotAzamim[__main_reg] = "__main_reg";
				__main_reg.RootKey(0x80000001);
				autoenable = Other.GetStringFromObject(__main_reg.GetValue(var__main_key, "AutoBootEnabled"));
				fastenabled = Other.GetStringFromObject(__main_reg.GetValue(var__main_key, "FastBootEnabled"));
				autobootandroid = Other.GetStringFromObject(__main_reg.GetValue(var__main_key, "AutoBootAndroid"));
				// An empty value means the setting has never been saved: auto defaults to 1, fast
				// to 0 and Android to 0, and each is written back so later clicks read it.
				if (LCompareEqual(autoenable, "")) {
					__main_reg.SetDWordValue(var__main_key, "AutoBootEnabled", 1);
					autoenable = "1";
				}
				if (LCompareEqual(fastenabled, "")) {
					__main_reg.SetDWordValue(var__main_key, "FastBootEnabled", 0);
					fastenabled = "0";
				}
				if (LCompareEqual(autobootandroid, "")) {
					__main_reg.SetDWordValue(var__main_key, "AutoBootAndroid", 0);
					autobootandroid = "0";
				}
				// Fast mode shortens the countdown from the "10" set in _globals to "3" ticks.
				if (LCompareEqual(fastenabled, "1")) {
					__main_imgcheckfast.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\checkbtn-on.jpg"));
					var__main_n = "3";
				}else {
					__main_imgcheckfast.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\checkbtn-off.jpg"));
				}
				if (LCompareEqual(autobootandroid, "1")) {
					__main_imgradiowm.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\radiobtn-off.jpg"));
					__main_imgradioandroid.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\radiobtn-on.jpg"));
				}else {
					__main_imgradiowm.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\radiobtn-on.jpg"));
					__main_imgradioandroid.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\radiobtn-off.jpg"));
				}
				__main_imgandroiddisable.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\androiddisable.jpg"));
				// The loader check runs before the countdown starts. If the loader is missing, it
				// stops the countdown, but the local autoenable copy read above still decides
				// whether the timer starts on this run.
				__main_androidexistcheck();
				if (LCompareEqual(autoenable, "1")) {
					__main_imgcheckauto.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\checkbtn-on.jpg"));
					// One tick per second replaces the 500 ms set in initialize, so with n at "10"
					// the boot fires on the tenth tick, about ten seconds after start.
					__main_timer1.Interval = 1000;
					__main_timer1.Enabled = true;
					// Image names carry two digits: "3" gives "runcc_progress-03.bmp" and "10"
					// gives "runcc_progress-10.bmp"; the tick always prefixes "0" because by then
					// n is 9 or less.
					if (LCompareEqual(var__main_n, "3")) {
						__main_imageprogress.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\runcc_progress-0" + var__main_n + ".bmp"));
					}else {
						__main_imageprogress.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\runcc_progress-" + var__main_n + ".bmp"));
					}
					__main_imageprogress.Visible = true;
				}else {
					__main_imgcheckauto.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\checkbtn-off.jpg"));
				}
				return "";
			} catch (Exception exc) {
				ShowError(exc, "__main_app_start");
				return "";
			};
		}
		/// <summary>
		/// Decides whether the Android choice is offered by testing for the loader at the same path
		/// __main_bootandroid runs. It is called at startup, on each tick and on the Android button
		/// and disabled-image clicks.
		/// </summary>
		private string __main_androidexistcheck() {
			String storagefolder = "";
			String storagebootmode = "";
			String androidbootfolder = "";
			String existcheck = "";
			try {
				__main_reg.RootKey(0x80000001);
				storagebootmode = __main_reg.GetInt(var__main_key, "StorageBootMode").ToString(cul);
				androidbootfolder = __main_reg.GetInt(var__main_key, "AndroidBootFolder").ToString(cul);
				__main_reg.RootKey(0x80000002);
				if (LCompareEqual(storagebootmode, "1")) {
					storagefolder = __main_reg.GetString(var__main_keysdmemory, "Folder");
				}else {
					storagefolder = __main_reg.GetString(var__main_keynand, "Folder");
				}
				if (LCompareEqual(androidbootfolder, "1")) {
					// The second argument starts with a backslash, so Path.Combine returns it
					// unchanged and b4pdir plays no part; the file tested is, for example,
					// "\Storage Card\Android" plus the loader's name.
					if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "\\" + storagefolder + "\\Android\\haret.exe"))) {
						existcheck = "1";
					};
				} else {
					if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "\\" + storagefolder + "\\haret.exe"))) {
						existcheck = "1";
					};
				}
				// A found loader enables the Android controls, and anything else disables them.
				if (LCompareEqual(existcheck, "1")) {
					__main_enableandroidboot();
				}else {
					__main_disableandroidboot();
					// Clearing AutoBootAndroid means that, when this runs inside a tick that
					// reaches zero, the tick then reads 0 and boots Windows.
					__main_reg.SetDWordValue(var__main_key, "AutoBootAndroid", 0);
				}
				return "";
			} catch (Exception exc) {
				ShowError(exc, "__main_androidexistcheck");
				return "";
			};
		}
		/// <summary>
		/// Toggles fast mode. When it was on, it is written as 0 and the countdown stops. When it
		/// was off, it turns on only while auto is "1"; otherwise 0 is written again. var__main_n
		/// is not changed here, so a new length applies from the next launch.
		/// </summary>
		private string __main_functionfastboot() {
			string __return_value = "";
			String fastenabled = "";
			String autoenbl = "";
			try {
				__main_reg.RootKey(0x80000001);
				autoenbl = Other.GetStringFromObject(__main_reg.GetValue(var__main_key, "AutoBootEnabled"));
				fastenabled = Other.GetStringFromObject(__main_reg.GetValue(var__main_key, "FastBootEnabled"));
				if (LCompareEqual(fastenabled, "1")) {
					__main_imgcheckfast.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\checkbtn-off.jpg"));
					__main_reg.SetDWordValue(var__main_key, "FastBootEnabled", 0);
					__main_timer1.Enabled = false;
					__main_imageprogress.Visible = false;
					__main_labelstatus.Text = "";
				}else if (LCompareEqual(autoenbl, "1")) {
					__main_imgcheckfast.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\checkbtn-on.jpg"));
					__main_reg.SetDWordValue(var__main_key, "FastBootEnabled", 1);
				}else {
					__main_imgcheckfast.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\checkbtn-off.jpg"));
					__main_reg.SetDWordValue(var__main_key, "FastBootEnabled", 0);
				}
				__return_value = "";
			} catch (Exception exc) {
				ShowError(exc, "__main_functionfastboot");
				return "";
			};
			return __return_value;
		}
		private string __main_imgcheckfast_click() {
			try {
				__main_functionfastboot();
				return "";
			} catch (Exception exc) {
				ShowError(exc, "__main_imgcheckfast_click");
				return "";
			};
		}
		/// <summary>
		/// One countdown step. n is parsed, reduced by one and written back with the fixed culture,
		/// so "3" becomes "2" with no decimals; an empty n counts as 0 and becomes "-1", which
		/// never matches "0".
		/// </summary>
		private string __main_timer1_tick() {
			string __return_value = "";
			String bootandroidenabled = "";
			try {
				var__main_n = Convert.ToString((var__main_n == "" ? 0 : double.Parse(var__main_n, cul)) - 1, cul);
				// Re-checking on every tick means a loader that disappears mid-countdown stops the
				// timer through __main_disableandroidboot; this tick still finishes, and if n has
				// reached "0" it boots Windows.
				__main_androidexistcheck();
				if (LCompareEqual(var__main_n, "0")) {
					__main_reg.RootKey(0x80000001);
					bootandroidenabled = Other.GetStringFromObject(__main_reg.GetValue(var__main_key, "AutoBootAndroid"));
					// At zero the last frame is "runcc_progress-00.bmp", shown just before the
					// boot sub runs.
					__main_imageprogress.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\runcc_progress-0" + var__main_n + ".bmp"));
					if (LCompareEqual(bootandroidenabled, "1")) {
						__main_bootandroid();
					}else {
						__main_bootwindows();
					}
					// Without a mainForm, CloseProgram tears down the controls and streams
					// directly.
					if (mainForm != null) {
						mainForm.Close();
					}else {
						CloseProgram();
					}
				}else {
					__main_imageprogress.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\runcc_progress-0" + var__main_n + ".bmp"));
				}
				__return_value = "";
			} catch (Exception exc) {
				ShowError(exc, "__main_timer1_tick");
				return "";
			};
			return __return_value;
		}
		private string __main_btnbootandroid_click() {
			string __return_value = "";
			try {
				__main_imageprogress.Visible = false;
				__main_androidexistcheck();
				// The loader check above leaves this button enabled only when the loader is found,
				// so Android starts whatever the saved default. Otherwise the click just hides the
				// progress, and the check has stopped the countdown.
				if (__main_btnbootandroid.Enabled) {
					__main_bootandroid();
					if (mainForm != null) {
						mainForm.Close();
					}else {
						CloseProgram();
					}
				}
			} catch (Exception exc) {
				ShowError(exc, "__main_btnbootandroid_click");
				return "";
			};
			return __return_value;
		}
		private string __main_btnautoandroid_click() {
			try {
				__main_radioandroidenable();
				return "";
			} catch (Exception exc) {
				ShowError(exc, "__main_btnautoandroid_click");
				return "";
			};
		}
		private string __main_imgradiowm_click() {
			try {
				__main_radiowindowsenable();
				return "";
			} catch (Exception exc) {
				ShowError(exc, "__main_imgradiowm_click");
				return "";
			};
		}
		/// <summary>
		/// Choosing Windows launches nothing: __main_bootwindows only drops TopMost, stops the
		/// countdown and sets the status, and then the launcher closes.
		/// </summary>
		private string __main_btnbootwindows_click() {
			try {
				__main_imageprogress.Visible = false;
				__main_bootwindows();
				if (mainForm != null) {
					mainForm.Close();
				}else {
					CloseProgram();
				}
				return "";
			} catch (Exception exc) {
				ShowError(exc, "__main_btnbootwindows_click");
				return "";
			};
		}
		private string __main_bootwindows() {
			try {
				__main_ofrm.SetProperty("TopMost", "false");
				__main_timer1.Enabled = false;
				__main_labelstatus.Text = "Booting Windows";
				return "";
			} catch (Exception exc) {
				ShowError(exc, "__main_bootwindows");
				return "";
			};
		}
		/// <summary>
		/// Tapping the disabled image re-runs the loader check, so after the storage folder appears
		/// the Android controls return and the status reads "Android found!".
		/// </summary>
		private string __main_imgandroiddisable_click() {
			try {
				__main_androidexistcheck();
				return "";
			} catch (Exception exc) {
				ShowError(exc, "__main_imgandroiddisable_click");
				return "";
			};
		}
		private string __main_imgcheckauto_click() {
			try {
				__main_functionautoboot();
				return "";
			} catch (Exception exc) {
				ShowError(exc, "__main_imgcheckauto_click");
				return "";
			};
		}
		private string __main_btnfastboot_click() {
			try {
				__main_functionfastboot();
				return "";
			} catch (Exception exc) {
				ShowError(exc, "__main_btnfastboot_click");
				return "";
			};
		}
		/// <summary>
		/// Selects Android as the default and writes AutoBootAndroid 1 without checking the loader;
		/// the next __main_androidexistcheck writes it back to 0 if the loader is missing.
		/// </summary>
		private string __main_radioandroidenable() {
			try {
				__main_reg.RootKey(0x80000001);
				__main_imgradiowm.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\radiobtn-off.jpg"));
				__main_imgradioandroid.MyBitmap = Other.GetBitmapFromString((b4pdir + "\\radiobtn-on.jpg"));
				__main_reg.RootKey(0x80000001);
				__main_reg.SetDWordValue(var__main_key, "AutoBootAndroid", 1);
				return "";
			} catch (Exception exc) {
				ShowError(exc, "__main_radioandroidenable");
				return "";
			};
		}
		/// <summary>
		/// Registers every sub by name, then builds each control with fixed position and size,
		/// attaches its events, adds it to the form and records it in htControls. Calling this
		/// twice would throw on the first repeated Add.
		/// </summary>
		void initialize() {
			htSubs.Add("__main_radioandroidenable", new b4p.del0(__main_radioandroidenable));
			htSubs.Add("__main_btnfastboot_click", new b4p.del0(__main_btnfastboot_click));
			htSubs.Add("__main_imgcheckauto_click", new b4p.del0(__main_imgcheckauto_click));
			htSubs.Add("__main_imgandroiddisable_click", new b4p.del0(__main_imgandroiddisable_click));
			htSubs.Add("__main_bootwindows", new b4p.del0(__main_bootwindows));
			htSubs.Add("__main_btnbootwindows_click", new b4p.del0(__main_btnbootwindows_click));
			htSubs.Add("__main_imgradiowm_click", new b4p.del0(__main_imgradiowm_click));
			htSubs.Add("__main_btnautoandroid_click", new b4p.del0(__main_btnautoandroid_click));
			htSubs.Add("__main_btnbootandroid_click", new b4p.del0(__main_btnbootandroid_click));
			htSubs.Add("__main_timer1_tick", new b4p.del0(__main_timer1_tick));
			htSubs.Add("__main_imgcheckfast_click", new b4p.del0(__main_imgcheckfast_click));
			htSubs.Add("__main_functionfastboot", new b4p.del0(__main_functionfastboot));
			htSubs.Add("__main_androidexistcheck", new b4p.del0(__main_androidexistcheck));
			htSubs.Add("__main_app_start", new b4p.del0(__main_app_start));
			htSubs.Add("__main_enableandroidboot", new b4p.del0(__main_enableandroidboot));
			htSubs.Add("__main_radiowindowsenable", new b4p.del0(__main_radiowindowsenable));
			htSubs.Add("__main_functionautoboot", new b4p.del0(__main_functionautoboot));
			htSubs.Add("__main_btnautowindows_click", new b4p.del0(__main_btnautowindows_click));
			htSubs.Add("__main_disableandroidboot", new b4p.del0(__main_disableandroidboot));
			htSubs.Add("__main_bootandroid", new b4p.del0(__main_bootandroid));
			htSubs.Add("__main_imgradioandroid_click", new b4p.del0(__main_imgradioandroid_click));
			htSubs.Add("__main_btnautoboot_click", new b4p.del0(__main_btnautoboot_click));
			__main_genylauncher = new Dbasic.EnhancedControls.CEnhancedForm(this);
			__main_genylauncher.name = "__main_genylauncher";
			__main_genylauncher.Text = "";
			__main_genylauncher.BackColor = Color.FromArgb(-2302756);
			// The background is filled with BackColor over the form's full size before any child
			// control is added.
			__main_genylauncher.graphics.FillRectangle(new SolidBrush(__main_genylauncher.BackColor), 0, 0, __main_genylauncher.Width, __main_genylauncher.Height);
			__main_genylauncher.AddEvents();
			htControls.Add("__main_genylauncher", __main_genylauncher);
			__main_imgandroiddisable = new Dbasic.EnhancedControls.CEnhancedImage(this);
			__main_imgandroiddisable.name = "__main_imgandroiddisable";
			__main_imgandroiddisable.Left = 240;
			__main_imgandroiddisable.Top = 127;
			__main_imgandroiddisable.Width = 240;
			__main_imgandroiddisable.Height = 280;
			__main_imgandroiddisable.BackColor = Color.FromArgb(-657956);
			__main_imgandroiddisable.Enabled = true;
			// Starts hidden; it covers the Android button area and is shown only by
			// __main_disableandroidboot.
			__main_imgandroiddisable.Visible = false;
			__main_imgandroiddisable.MyImageMode = "cCenterImage";
			__main_imgandroiddisable.AddEvents();
			// This image overlaps the Android boot button and parts of the Android radio button,
			// so the order of the Controls.Add calls sets their z-order.
			__main_genylauncher.Controls.Add(__main_imgandroiddisable);
			htControls.Add("__main_imgandroiddisable", __main_imgandroiddisable);
			__main_imgcheckfast = new Dbasic.EnhancedControls.CEnhancedImage(this);
			__main_imgcheckfast.name = "__main_imgcheckfast";
			__main_imgcheckfast.Left = 110;
			__main_imgcheckfast.Top = 512;
			__main_imgcheckfast.Width = 42;
			__main_imgcheckfast.Height = 36;
			__main_imgcheckfast.BackColor = Color.FromArgb(-657956);
			__main_imgcheckfast.Enabled = true;
			__main_imgcheckfast.Visible = true;
			__main_imgcheckfast.MyImageMode = "cCenterImage";
			__main_imgcheckfast.AddEvents();
			__main_genylauncher.Controls.Add(__main_imgcheckfast);
			htControls.Add("__main_imgcheckfast", __main_imgcheckfast);
			__main_imgcheckauto = new Dbasic.EnhancedControls.CEnhancedImage(this);
			__main_imgcheckauto.name = "__main_imgcheckauto";
			__main_imgcheckauto.Left = 110;
			__main_imgcheckauto.Top = 444;
			__main_imgcheckauto.Width = 42;
			__main_imgcheckauto.Height = 36;
			__main_imgcheckauto.BackColor = Color.FromArgb(-657956);
			__main_imgcheckauto.Enabled = true;
			__main_imgcheckauto.Visible = true;
			__main_imgcheckauto.MyImageMode = "cCenterImage";
			__main_imgcheckauto.AddEvents();
			__main_genylauncher.Controls.Add(__main_imgcheckauto);
			htControls.Add("__main_imgcheckauto", __main_imgcheckauto);
			__main_imgradiowm = new Dbasic.EnhancedControls.CEnhancedImage(this);
			__main_imgradiowm.name = "__main_imgradiowm";
			__main_imgradiowm.Left = 100;
			__main_imgradiowm.Top = 336;
			__main_imgradiowm.Width = 32;
			__main_imgradiowm.Height = 32;
			__main_imgradiowm.BackColor = Color.FromArgb(-657956);
			__main_imgradiowm.Enabled = true;
			__main_imgradiowm.Visible = true;
			__main_imgradiowm.MyImageMode = "cCenterImage";
			__main_imgradiowm.AddEvents();
			__main_genylauncher.Controls.Add(__main_imgradiowm);
			htControls.Add("__main_imgradiowm", __main_imgradiowm);
			__main_imgradioandroid = new Dbasic.EnhancedControls.CEnhancedImage(this);
			__main_imgradioandroid.name = "__main_imgradioandroid";
			__main_imgradioandroid.Left = 343;
			__main_imgradioandroid.Top = 336;
			__main_imgradioandroid.Width = 32;
			__main_imgradioandroid.Height = 32;
			__main_imgradioandroid.BackColor = Color.FromArgb(-657956);
			__main_imgradioandroid.Enabled = true;
			__main_imgradioandroid.Visible = true;
			__main_imgradioandroid.MyImageMode = "cCenterImage";
			__main_imgradioandroid.AddEvents();
			__main_genylauncher.Controls.Add(__main_imgradioandroid);
			htControls.Add("__main_imgradioandroid", __main_imgradioandroid);
			__main_btnfastboot = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			__main_btnfastboot.name = "__main_btnfastboot";
			__main_btnfastboot.Left = 60;
			__main_btnfastboot.Top = 495;
			__main_btnfastboot.Width = 360;
			__main_btnfastboot.Height = 60;
			__main_btnfastboot.Text = "";
			__main_btnfastboot.BackColor = Color.FromArgb(-2830136);
			__main_btnfastboot.ForeColor = Color.FromArgb(-16777216);
			__main_btnfastboot.imageMode = "cCenterImage";
			__main_btnfastboot.Transparent = true;
			__main_btnfastboot.Enabled = true;
			__main_btnfastboot.Visible = true;
			// The font is rebuilt at 9 points, keeping the current name and style; the image
			// buttons below repeat this.
			__main_btnfastboot.Font = new System.Drawing.Font(__main_btnfastboot.Font.Name, 9, __main_btnfastboot.Font.Style);
			__main_btnfastboot.AddEvents();
			__main_genylauncher.Controls.Add(__main_btnfastboot);
			htControls.Add("__main_btnfastboot", __main_btnfastboot);
			__main_btnautoboot = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			__main_btnautoboot.name = "__main_btnautoboot";
			__main_btnautoboot.Left = 60;
			__main_btnautoboot.Top = 425;
			__main_btnautoboot.Width = 360;
			__main_btnautoboot.Height = 60;
			__main_btnautoboot.Text = "";
			__main_btnautoboot.BackColor = Color.FromArgb(-2830136);
			__main_btnautoboot.ForeColor = Color.FromArgb(-16777216);
			__main_btnautoboot.imageMode = "cCenterImage";
			__main_btnautoboot.Transparent = true;
			__main_btnautoboot.Enabled = true;
			__main_btnautoboot.Visible = true;
			__main_btnautoboot.Font = new System.Drawing.Font(__main_btnautoboot.Font.Name, 9, __main_btnautoboot.Font.Style);
			__main_btnautoboot.AddEvents();
			__main_genylauncher.Controls.Add(__main_btnautoboot);
			htControls.Add("__main_btnautoboot", __main_btnautoboot);
			__main_btnautoandroid = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			__main_btnautoandroid.name = "__main_btnautoandroid";
			__main_btnautoandroid.Left = 245;
			__main_btnautoandroid.Top = 330;
			__main_btnautoandroid.Width = 230;
			__main_btnautoandroid.Height = 80;
			__main_btnautoandroid.Text = "";
			__main_btnautoandroid.BackColor = Color.FromArgb(-2830136);
			__main_btnautoandroid.ForeColor = Color.FromArgb(-16777216);
			__main_btnautoandroid.imageMode = "cCenterImage";
			__main_btnautoandroid.Transparent = true;
			__main_btnautoandroid.Enabled = true;
			__main_btnautoandroid.Visible = true;
			__main_btnautoandroid.Font = new System.Drawing.Font(__main_btnautoandroid.Font.Name, 9, __main_btnautoandroid.Font.Style);
			__main_btnautoandroid.AddEvents();
			__main_genylauncher.Controls.Add(__main_btnautoandroid);
			htControls.Add("__main_btnautoandroid", __main_btnautoandroid);
			__main_imageprogress = new Dbasic.EnhancedControls.CEnhancedImage(this);
			__main_imageprogress.name = "__main_imageprogress";
			__main_imageprogress.Left = 50;
			__main_imageprogress.Top = 565;
			__main_imageprogress.Width = 380;
			__main_imageprogress.Height = 22;
			__main_imageprogress.BackColor = Color.FromArgb(-657956);
			__main_imageprogress.Enabled = true;
			// Kept hidden until __main_app_start starts the countdown; the boot clicks, the auto
			// and fast toggles and the Android lockout hide it again.
			__main_imageprogress.Visible = false;
			__main_imageprogress.MyImageMode = "cCenterImage";
			__main_imageprogress.AddEvents();
			__main_genylauncher.Controls.Add(__main_imageprogress);
			htControls.Add("__main_imageprogress", __main_imageprogress);
			__main_btnbootandroid = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			__main_btnbootandroid.name = "__main_btnbootandroid";
			__main_btnbootandroid.Left = 240;
			__main_btnbootandroid.Top = 100;
			__main_btnbootandroid.Width = 240;
			__main_btnbootandroid.Height = 190;
			__main_btnbootandroid.Text = "";
			__main_btnbootandroid.BackColor = Color.FromArgb(-2830136);
			__main_btnbootandroid.ForeColor = Color.FromArgb(-16777216);
			__main_btnbootandroid.imageMode = "cCenterImage";
			__main_btnbootandroid.Transparent = true;
			__main_btnbootandroid.Enabled = true;
			__main_btnbootandroid.Visible = true;
			__main_btnbootandroid.Font = new System.Drawing.Font(__main_btnbootandroid.Font.Name, 9, __main_btnbootandroid.Font.Style);
			__main_btnbootandroid.AddEvents();
			__main_genylauncher.Controls.Add(__main_btnbootandroid);
			htControls.Add("__main_btnbootandroid", __main_btnbootandroid);
			__main_btnbootwindows = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			__main_btnbootwindows.name = "__main_btnbootwindows";
			__main_btnbootwindows.Left = 0;
			__main_btnbootwindows.Top = 100;
			__main_btnbootwindows.Width = 240;
			__main_btnbootwindows.Height = 190;
			__main_btnbootwindows.Text = "";
			__main_btnbootwindows.BackColor = Color.FromArgb(-2830136);
			__main_btnbootwindows.ForeColor = Color.FromArgb(-16777216);
			__main_btnbootwindows.imageMode = "cCenterImage";
			__main_btnbootwindows.Transparent = true;
			__main_btnbootwindows.Enabled = true;
			__main_btnbootwindows.Visible = true;
			__main_btnbootwindows.Font = new System.Drawing.Font(__main_btnbootwindows.Font.Name, 9, __main_btnbootwindows.Font.Style);
			__main_btnbootwindows.AddEvents();
			__main_genylauncher.Controls.Add(__main_btnbootwindows);
			htControls.Add("__main_btnbootwindows", __main_btnbootwindows);
			// The status label is the only visual control here created without AddEvents; its font
			// is later changed by name in __main_app_start.
			__main_labelstatus = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__main_labelstatus.name = "__main_labelstatus";
			__main_labelstatus.Left = 120;
			__main_labelstatus.Top = 590;
			__main_labelstatus.Width = 240;
			__main_labelstatus.Height = 50;
			__main_labelstatus.Text = "";
			__main_labelstatus.BackColor = Color.FromArgb(-2302756);
			__main_labelstatus.ForeColor = Color.FromArgb(-16777216);
			__main_labelstatus.Enabled = true;
			__main_labelstatus.Visible = true;
			__main_labelstatus.Transparent = true;
			__main_labelstatus.Font = new System.Drawing.Font(__main_labelstatus.Font.Name, 12, __main_labelstatus.Font.Style);
			__main_genylauncher.Controls.Add(__main_labelstatus);
			htControls.Add("__main_labelstatus", __main_labelstatus);
			// The timer is recorded in htControls but not added to the form; it stays disabled
			// until __main_app_start sets its interval and enables it.
			__main_timer1 = new Dbasic.EnhancedControls.CEnhancedTimer(this);
			__main_timer1.name = "__main_timer1";
			__main_timer1.Enabled = false;
			__main_timer1.Interval = 500;
			__main_timer1.AddEvents();
			htControls.Add("__main_timer1", __main_timer1);
			__main_btnautowindows = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			__main_btnautowindows.name = "__main_btnautowindows";
			__main_btnautowindows.Left = 5;
			__main_btnautowindows.Top = 330;
			__main_btnautowindows.Width = 230;
			__main_btnautowindows.Height = 80;
			__main_btnautowindows.Text = "";
			__main_btnautowindows.BackColor = Color.FromArgb(-2830136);
			__main_btnautowindows.ForeColor = Color.FromArgb(-16777216);
			__main_btnautowindows.imageMode = "cCenterImage";
			__main_btnautowindows.Transparent = true;
			__main_btnautowindows.Enabled = true;
			__main_btnautowindows.Visible = true;
			__main_btnautowindows.Font = new System.Drawing.Font(__main_btnautowindows.Font.Name, 9, __main_btnautowindows.Font.Style);
			__main_btnautowindows.AddEvents();
			__main_genylauncher.Controls.Add(__main_btnautowindows);
			htControls.Add("__main_btnautowindows", __main_btnautowindows);
		}
	}
}
