// Stand-in for the Door library: an object that wraps a control and sets its properties by name.
using System.ComponentModel;
using System.Reflection;

namespace Door {
	public class Object {
		private object target;
		public Object(bool b) {
		}
		public void FromControl(object control) {
			target = control;
		}
		// Sets the named property from its text, as in ("TopMost", "false").
		public void SetProperty(string name, string value) {
			PropertyInfo property = target.GetType().GetProperty(name);
			property.SetValue(target, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(value), null);
		}
	}
}
