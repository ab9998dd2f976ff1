/*
 * Declares the managed operations that configure a database connection, open and read the data,
 * refresh views, save, bracket updates, report lock and version state, and move data to and from
 * XML files. ComVisible(false) keeps the interface off the COM surface.
 */
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
	/// <summary>
	/// Managed Material Interface
	/// </summary>
	[ComVisible(false)]
	public interface IMmDatabase
	{
		/// <summary>
		/// Sets every connection setting in one call. The single setters below change one setting
		/// each.
		/// </summary>
		[DispId(1)]
		void SetDatabaseConnectionInfo(string serverName, string databaseName, string userName, string userPassword,
			bool isAccessDb, bool useNTSecurity);

		[DispId(2)]
		void SetServerName(string serverName);

		[DispId(3)]
		void SetDatabaseName(string databaseName);

		[DispId(4)]
		void SetUserName(string userName);

		[DispId(5)]
		void SetPassword(string userPassword);

		[DispId(6)]
		void SetIsAccessDatabase(bool isAccessDb);

		[DispId(7)]
		void SetUseNTSecurity(bool useNTSecurity);

		/// <summary>
		/// OpenDatabase takes an accessDbName, separate from the server and database names set
		/// through the connection setters.
		/// </summary>
		[DispId(8)]
		void OpenDatabase(string accessDbName);

		[DispId(9)]
		void ReadData();

		[DispId(10)]
		void RefreshDataset();

		[DispId(11)]
		void RefreshScheduleView();

		[DispId(12)]
		void SaveDatabase();

		/// <summary>
		/// BeginUpdate and EndUpdate are declared as a pair. The interface itself does not enforce
		/// that each begin is followed by an end.
		/// </summary>
		[DispId(13)]
		void BeginUpdate();

		[DispId(14)]
		void EndUpdate();

		[DispId(15)]
		bool IsDatabaseLocked();

		/// <summary>
		/// The version is returned through the ref argument, so the caller must pass an initialized
		/// string.
		/// </summary>
		[DispId(16)]
		void GetDatabaseVersion(ref string version);

		[DispId(17)]
		void PackDataToXml(string xmlFilename);

		[DispId(18)]
		void ExtractDataFromXml(string xmlFilename);
	}
}
