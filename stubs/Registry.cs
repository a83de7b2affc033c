// Stand-in for the handheld's registry library. It hands on to Microsoft.Win32.Registry, which
// mono keeps in files under the home folder.
using Microsoft.Win32;

namespace Registry
{
	public class Registry
	{
		RegistryKey root = Microsoft.Win32.Registry.CurrentUser;

		/// <summary>Selects the root key by its handle, such as 0x80000001 for the current user.</summary>
		public void RootKey(uint key)
		{
			root = RegistryKey.OpenBaseKey((RegistryHive)unchecked((int)key), RegistryView.Default);
		}

		public void CreateSubKey(string parent, string sub)
		{
			root.CreateSubKey(parent == "" ? sub : parent + "\\" + sub).Close();
		}

		public void SetStringValue(string key, string name, string value)
		{
			using (RegistryKey opened = root.CreateSubKey(key))
				opened.SetValue(name, value);
		}

		/// <summary>The value, or null when the key or the value is absent.</summary>
		public object GetValue(string key, string name)
		{
			using (RegistryKey opened = root.OpenSubKey(key))
				return opened == null ? null : opened.GetValue(name);
		}
	}
}
