/*
 * Keeps user chart settings as string values in a Hashtable, saved with SOAP serialization to one
 * file under the local application data folder. ReadUserData must run before get_UserSetting or
 * set_UserSetting, because both index PersistentData, which starts null. SaveUserData writes the
 * whole table back.
 */
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Soap;

internal class WMFileManagerSettings : ApplicationSettingsBase, IDisposable
{
	protected Hashtable PersistentData;
	public WMFileManagerSettings() : base()
	{
	}

	public void SaveUserData()
	{
		FileStream fs = null; 
		SoapFormatter sf = null;
		string filename;

		filename = GetUserFile();		
		// FileMode.Create replaces any earlier file.
		fs = new FileStream(filename, FileMode.Create);
		sf = new SoapFormatter();

		try
		{
			sf.Serialize(fs, PersistentData);
		}
		finally
		{
			fs.Close();
		}
	}

	/// <summary>
	/// Loads the settings that SaveUserData wrote; with no file yet the table is empty.
	/// </summary>
	public void ReadUserData()
	{
		FileStream fs = null;
		SoapFormatter sf = null;
		string filename;

		filename = GetUserFile();
		if (!File.Exists(filename))
		{
			PersistentData = new Hashtable();
			return;
		}
		fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
		sf = new SoapFormatter();

		try
		{
			PersistentData = (Hashtable)sf.Deserialize(fs);
		}
		finally
		{
			fs.Close();
		}
	}

	public object get_UserSetting(string key)
	{
		// A missing key gives null.
		object v = PersistentData[key];

		return v;
	}

	public void set_UserSetting(string key, string value)
	{
		PersistentData[key] = value;
	}

	/// <summary>
	/// Always ChartProp.dat directly under the user's local application data folder.
	/// </summary>
	private string GetUserFile()
	{
		string filename;

		filename = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
		
		filename += @"\ChartProp.dat";

		return filename;
	}

	private void DisposePersistentData()
	{
		if (PersistentData != null)
		{
			if (PersistentData is IDisposable)
				((IDisposable)PersistentData).Dispose();
		}
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
	{
		if (disposing)
		{
			DisposePersistentData();
		}
	} 

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
