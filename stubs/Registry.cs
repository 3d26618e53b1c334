// Stand-in for the Registry library: reads and writes under the root key last set, handed on to
// Microsoft.Win32.Registry (under Mono, files in $HOME/.mono/registry and $MONO_REGISTRY_PATH).
using Microsoft.Win32;

namespace Registry {
	public class Registry {
		private RegistryKey root;
		// 0x80000001 is HKEY_CURRENT_USER, 0x80000002 HKEY_LOCAL_MACHINE.
		public void RootKey(uint key) {
			root = RegistryKey.OpenBaseKey((RegistryHive)unchecked((int)key), RegistryView.Default);
		}
		public object GetValue(string key, string name) {
			using (RegistryKey k = root.OpenSubKey(key))
				return k == null ? null : k.GetValue(name);
		}
		public int GetInt(string key, string name) {
			return System.Convert.ToInt32(GetValue(key, name) ?? 0);
		}
		public string GetString(string key, string name) {
			return (GetValue(key, name) ?? "").ToString();
		}
		public void SetDWordValue(string key, string name, int value) {
			using (RegistryKey k = root.CreateSubKey(key))
				k.SetValue(name, value, RegistryValueKind.DWord);
		}
	}
}
