// Stand-in for the FormLib library: full screen and font changes on a form and its controls.
using System.Drawing;
using System.Windows.Forms;

namespace FormLib {
	public class FormLib {
		private Form form;
		public FormLib(object form, Dbasic.b4p b4p) {
			this.form = (Form)form;
		}
		// true: the form has no border and covers the whole screen.
		public void FullScreen(bool full) {
			if (full) {
				form.FormBorderStyle = FormBorderStyle.None;
				form.StartPosition = FormStartPosition.Manual;
				form.Bounds = Screen.PrimaryScreen.Bounds;
			}
		}
		// Same size and style, another font.
		public void ChangeFont(object control, string fontName) {
			Control c = (Control)control;
			c.Font = new Font(fontName, c.Font.Size, c.Font.Style);
		}
	}
}
