// The launcher's jobs, run as Main runs it: new b4p(args) on its own thread, its controls
// clicked on the form's thread. The README's test command points HOME and
// MONO_REGISTRY_PATH at fresh folders, so the registry here is a temporary one.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;
using Reg = Microsoft.Win32.Registry;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a new instance, so the constructor and Dispose run around every test. Parallel
/// runs are off because all tests share the registry, the temp folder root and
/// Application.OpenForms.
/// </summary>
public class LauncherTests : IDisposable {
	const string Key = @"Software\CyvoVik\DualBOOT";
	/// <summary>
	/// In milliseconds; it bounds every wait here: for the form to open, for a posted call, for an
	/// error box and for the launcher thread to end.
	/// </summary>
	const int Limit = 5000;
	/// <summary>
	/// OnClick is protected, so it is called through reflection; this raises Click and reaches the
	/// handlers AddEvents wired, even on hidden or disabled controls.
	/// </summary>
	static readonly MethodInfo OnClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
	/// <summary>
	/// A unique folder per test, so a loader copy or log from one test cannot satisfy another
	/// test's checks.
	/// </summary>
	readonly string phone = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
	Thread thread;
	CEnhancedForm form;

	public LauncherTests() {
		// False means a missing key is no error, so this also works on the first run.
		Reg.CurrentUser.DeleteSubKeyTree(@"Software\CyvoVik", false);
		Reg.LocalMachine.DeleteSubKeyTree(@"System\StorageManager", false);
	}

	// Closes what a failed test leaves open, error boxes included, so the next test starts clean.
	public void Dispose() {
		// ToArray copies the list first, because closing a form removes it from OpenForms.
		// BeginInvoke is needed because every form belongs to the launcher's thread.
		foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
			open.BeginInvoke(new Action(open.Close));
		// Null when a test failed before Start; otherwise this waits up to Limit for the launcher
		// to end after its forms close.
		if (thread != null)
			thread.Join(Limit);
	}

	/// <summary>
	/// An int is stored as a DWORD, the kind the launcher writes with SetDWordValue and reads with
	/// GetInt.
	/// </summary>
	static void Set(string name, int value) {
		using (var key = Reg.CurrentUser.CreateSubKey(Key))
			key.SetValue(name, value);
	}

	/// <summary>
	/// The value comes back boxed, and Assert.Equal(1, Get(...)) compares it as object, so it
	/// matches only a 32-bit integer.
	/// </summary>
	static object Get(string name) {
		using (var key = Reg.CurrentUser.OpenSubKey(Key))
			return key.GetValue(name);
	}

	// Makes a folder the phone's storage as stubs/phone.sh does, with the loader stand-in only in
	// its subfolder sub. Returns the file where the loader records that it ran.
	string Phone(string profile, string sub) {
		string folder = Path.Combine(phone, profile);
		Directory.CreateDirectory(Path.Combine(folder, sub));
		// With an empty sub, the loader lands in the profile folder itself.
		File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "haret.exe"), Path.Combine(folder, sub, "haret.exe"));
		using (var key = Reg.LocalMachine.CreateSubKey(@"System\StorageManager\Profiles\" + profile))
			key.SetValue("Folder", folder.Substring(1));
		return Path.Combine(folder, sub, "haret.log");
	}

	void Start() {
		// The b4p constructor runs app_start and the message loop, so it blocks until the launcher
		// ends. IsBackground keeps a launcher that is still open from holding the test process.
		thread = new Thread(() => new b4p(new string[0])) { IsBackground = true };
		thread.Start();
		// Polls every 50 ms until the form exists and has a handle, which BeginInvoke needs.
		for (int waited = 0; form == null || !form.IsHandleCreated; waited += 50) {
			Assert.True(waited < Limit, "the launcher did not open");
			Thread.Sleep(50);
			form = Application.OpenForms.OfType<CEnhancedForm>().FirstOrDefault();
		}
		// Done once app_start has ended and the message loop runs.
		Returned(form.BeginInvoke(new Action(() => { })));
	}

	/// <summary>
	/// Keys have the form __&lt;module&gt;_&lt;name&gt; in lower case, the same form
	/// GetControlStringOrRef looks up.
	/// </summary>
	Control Ctl(string name) {
		return (Control)form.b4p.htControls["__main_" + name];
	}

	System.Windows.Forms.Timer Timer {
		get { return (System.Windows.Forms.Timer)form.b4p.htControls["__main_timer1"]; }
	}

	string Status {
		get { return Ctl("labelstatus").Text; }
	}

	/// <summary>
	/// Queues the click and returns at once, so the caller can answer an error box before waiting
	/// on the result.
	/// </summary>
	IAsyncResult Post(string name) {
		Control control = Ctl(name);
		return form.BeginInvoke(new Action(() => OnClick.Invoke(control, new object[] { EventArgs.Empty })));
	}

	// A call on the form's thread whose sub opens an error box does not return, and fails the test.
	static void Returned(IAsyncResult call) {
		// WaitOne returns false if the call did not finish within Limit.
		Assert.True(call.AsyncWaitHandle.WaitOne(Limit), "an error box is open");
	}

	void Click(string name) {
		Returned(Post(name));
	}

	/// <summary>
	/// The thread ends only when the b4p constructor returns.
	/// </summary>
	void Ended(int limit = Limit) {
		Assert.True(thread.Join(limit), "the launcher is still open");
	}

	[Fact]
	public void StartSeedsTheSettingsAndStartsTheCountdown() {
		Phone("moviNAND", "");
		Start();
		Assert.Equal(1, Get("AutoBootEnabled"));
		Assert.Equal(0, Get("FastBootEnabled"));
		Assert.Equal(0, Get("AutoBootAndroid"));
		Assert.Equal(Screen.PrimaryScreen.Bounds, form.Bounds);
		Assert.True(Timer.Enabled);
		Assert.Equal(1000, Timer.Interval);
		Assert.True(Ctl("imageprogress").Visible);
	}

	[Theory]
	[InlineData(1, "Booting Android")]
	[InlineData(0, "Booting Windows")]
	public void FastCountdownStartsTheDefaultSystem(int autoBootAndroid, string status) {
		string ran = Phone("moviNAND", "");
		Set("FastBootEnabled", 1);
		Set("AutoBootAndroid", autoBootAndroid);
		Stopwatch clock = Stopwatch.StartNew();
		Start();
		Ended(10000);
		// A window of 3 to 7 seconds for the countdown.
		Assert.InRange(clock.Elapsed.TotalSeconds, 3, 7);
		// The loader's log exists only when the Android path ran.
		Assert.Equal(autoBootAndroid == 1, File.Exists(ran));
		Assert.Equal(status, Status);
	}

	[Fact]
	public void AutoStartOffClearsFastStartAndStopsTheCountdown() {
		Phone("moviNAND", "");
		Set("FastBootEnabled", 1);
		Start();
		Click("btnautoboot");
		Assert.Equal(0, Get("AutoBootEnabled"));
		Assert.Equal(0, Get("FastBootEnabled"));
		Assert.False(Timer.Enabled);
		Assert.False(Ctl("imageprogress").Visible);
		Click("imgcheckauto");
		Assert.Equal(1, Get("AutoBootEnabled"));
	}

	[Fact]
	public void FastStartTurnsOnOnlyWhileAutoStartIsOn() {
		Phone("moviNAND", "");
		Start();
		Click("btnfastboot");
		Assert.Equal(1, Get("FastBootEnabled"));
		Click("imgcheckfast");
		Assert.Equal(0, Get("FastBootEnabled"));
		Assert.False(Timer.Enabled);
		// With auto start turned off again, the next line must leave fast start at 0.
		Click("btnautoboot");
		Click("btnfastboot");
		Assert.Equal(0, Get("FastBootEnabled"));
	}

	[Fact]
	public void DefaultSystemFromTheButtonsAndTheRadios() {
		Phone("moviNAND", "");
		Set("AutoBootEnabled", 0);
		Start();
		Click("btnautoandroid");
		Assert.Equal(1, Get("AutoBootAndroid"));
		Click("imgradiowm");
		Assert.Equal(0, Get("AutoBootAndroid"));
		Click("imgradioandroid");
		Assert.Equal(1, Get("AutoBootAndroid"));
		Click("btnautowindows");
		Assert.Equal(0, Get("AutoBootAndroid"));
	}

	[Fact]
	public void BootWindowsNow() {
		Phone("moviNAND", "");
		Start();
		Click("btnbootwindows");
		Ended();
		Assert.Equal("Booting Windows", Status);
		Assert.False(Timer.Enabled);
		Assert.False(form.TopMost);
	}

	[Fact]
	public void BootAndroidNowWhenTheLoaderIsFound() {
		string ran = Phone("moviNAND", "");
		Start();
		// Deleting the copied loader makes the first boot attempt fail. The launcher stays open,
		// with the progress image hidden and the timer stopped. Phone then copies the loader back
		// for the second attempt.
		File.Delete(Path.Combine(Path.GetDirectoryName(ran), "haret.exe"));
		Click("btnbootandroid");
		Assert.False(Ctl("imageprogress").Visible);
		Assert.False(Timer.Enabled);
		Assert.True(thread.IsAlive);
		Phone("moviNAND", "");
		Click("btnbootandroid");
		Ended();
		Assert.Equal("Booting Android", Status);
		Assert.True(File.Exists(ran));
		Assert.Equal(0, Get("AutoBootAndroid"));
	}

	// The check and the launch both take the loader from where the settings say.
	[Theory]
	[InlineData(1, 1, "SDMemory", "Android")]
	[InlineData(1, 0, "SDMemory", "")]
	[InlineData(0, 1, "moviNAND", "Android")]
	[InlineData(0, 0, "moviNAND", "")]
	public void TheLoaderIsFoundAndStartedInTheStorageTheSettingsChoose(int storageBootMode, int androidBootFolder, string profile, string sub) {
		// StorageBootMode picks the profile, and AndroidBootFolder picks whether the loader sits
		// in the Android subfolder. AutoBootEnabled 0 stops the countdown from booting before the
		// click.
		string ran = Phone(profile, sub);
		Set("StorageBootMode", storageBootMode);
		Set("AndroidBootFolder", androidBootFolder);
		Set("AutoBootEnabled", 0);
		Set("AutoBootAndroid", 1);
		Start();
		Click("btnbootandroid");
		Ended();
		Assert.True(File.Exists(ran));
	}

	[Fact]
	public void TheLoaderCheckDisablesAndEnablesAndroid() {
		// No Phone call, so no loader exists when the launcher starts.
		Set("AutoBootAndroid", 1);
		Start();
		Assert.Equal("Android missing", Status);
		Assert.False(Ctl("btnbootandroid").Enabled);
		Assert.False(Ctl("btnautoandroid").Enabled);
		Assert.False(Ctl("imgradioandroid").Visible);
		Assert.True(Ctl("imgandroiddisable").Visible);
		Assert.Equal(0, Get("AutoBootAndroid"));
		Assert.Equal(1, Get("AutoBootEnabled"));
		Click("imgandroiddisable");
		Assert.False(Timer.Enabled);
		Phone("moviNAND", "");
		// The same click re-runs the check, and the check now finds the loader.
		Click("imgandroiddisable");
		Assert.Equal("Android found!", Status);
		Assert.True(Ctl("btnbootandroid").Enabled);
		Assert.True(Ctl("btnautoandroid").Enabled);
		Assert.True(Ctl("imgradioandroid").Visible);
		Assert.False(Ctl("imgandroiddisable").Visible);
	}

	[Fact]
	public void AnErrorPausesTheTimerAndAsks() {
		Phone("moviNAND", "");
		Start();
		string image = Path.Combine(form.b4p.b4pdir, "checkbtn-on.jpg");
		// Moving away an image that the click loads makes the sub fail and open an error box. The
		// finally block restores the image for later tests.
		File.Move(image, image + ".away");
		try {
			IAsyncResult click = Post("btnfastboot");
			// Yes resumes, so the click returns and the timer runs again. No ends the launcher.
			Answer("Yes");
			Returned(click);
			Assert.True(Timer.Enabled);
			Post("btnfastboot");
			Answer("No");
			Ended();
		} finally {
			File.Move(image + ".away", image);
		}
	}

	void Answer(string button) {
		Form box = null;
		for (int waited = 0; box == null; waited += 50) {
			Assert.True(waited < Limit, "no error box");
			Thread.Sleep(50);
			// The error box is found by its title.
			box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Basic4ppc");
		}
		Assert.False(Timer.Enabled);
		// The button is clicked on the box's own thread. The assert above shows that the timer is
		// paused while the box is open.
		box.BeginInvoke(new Action(() => box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick()));
	}
}
