// Replacement for the Registry library that src/ calls (Registry.Registry): the real registry through
// Microsoft.Win32, which Mono keeps in files. A key or value that is not there reads as null.
using Microsoft.Win32;

namespace Registry
{
	public class Registry
	{
		private RegistryKey root = Microsoft.Win32.Registry.CurrentUser;

		/// <summary>0x80000002 is HKEY_LOCAL_MACHINE; 0x80000001, the program's, is HKEY_CURRENT_USER.</summary>
		public void RootKey(uint key)
		{
			root = key == 0x80000002u ? Microsoft.Win32.Registry.LocalMachine : Microsoft.Win32.Registry.CurrentUser;
		}

		public object GetValue(string key, string name)
		{
			using (RegistryKey subKey = root.OpenSubKey(key))
				return subKey == null ? null : subKey.GetValue(name);
		}

		public void CreateSubKey(string parent, string key)
		{
			root.CreateSubKey(parent == "" ? key : parent + "\\" + key).Close();
		}

		public void SetStringValue(string key, string name, string value)
		{
			using (RegistryKey subKey = root.CreateSubKey(key))
				subKey.SetValue(name, value);
		}
	}
}
