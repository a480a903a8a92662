/// <summary>
/// Reads and writes INI-file entries through the Win32 ANSI private-profile functions, returning
/// the native result and turning any managed exception into 0.
/// </summary>
class IniLib
{
	[System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "GetPrivateProfileStringA", CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
	private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

	[System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "WritePrivateProfileStringA", CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
	private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static int Read(string FilePath, string Section, string Key, ref string BackValue, string Default)
	{
		var num = 0;
		// The buffer holds 255 characters including the terminating null, so longer values come
		// back truncated.
		int size = 255;
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(255);
		try
		{
			num = GetPrivateProfileString(Section, Key, Default, stringBuilder, size, FilePath);
			// A zero count leaves BackValue as passed in. A missing key makes Windows copy Default
			// and count its length.
			if (num != 0)
			{
				BackValue = stringBuilder.ToString();
			}
		}
		catch (System.Exception)
		{
		}
		return num;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static int Write(string FilePath, string Section, string Key, string Value)
	{
		var num = 0;
		try
		{
			// Nonzero means success, so 0 covers both native failure and a caught exception.
			num = WritePrivateProfileString(Section, Key, Value, FilePath);
		}
		catch (System.Exception)
		{
		}
		return num;
	}
}
