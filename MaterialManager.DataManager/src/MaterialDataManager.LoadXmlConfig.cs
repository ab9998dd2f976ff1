/*
 * Works out which XML configuration files to load, loads them into MmConfigManager, and copies
 * chosen settings into properties of this class. The parameterised LoadXMLConfig first settles a
 * config path, taken from the argument, a registry value or a name built from DefFileName. It then
 * picks a user-side file, passes both paths to ScheduleXmlMigration.CompareFileVersion and loads
 * the config. After that it reads schedule, revision and label-colour tokens, which only works
 * once the load has run. The parameterless overload picks a per-standard bar list XML from
 * current-user registry keys, falling back to a path under the local-machine ExeDir. Two small
 * helpers read and write a drawing sheet's ScheduleFormat in MmDataSet.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Xml;

namespace MaterialManager.DataManager
{
	public partial class MaterialDataManager : IMaterialDataManager
	{
		/// <summary>
		/// Resolves configFileName and then applies settings, in a fixed order: path choice,
		/// user-side file choice and version comparison, LoadXmlFile, SetupMmUnitsManager, then
		/// token reads. The token reads go through MmConfigManager, so moving them before the load
		/// would read whatever was loaded earlier. IsDefFileChanged true skips the registry default
		/// and forces the name derived from DefFileName.
		/// </summary>
		public void LoadXMLConfig(string configFileName, bool IsDefFileChanged)
		{
			//---------------------------------------------------------------------
			// Default Config File

			bool bFileMissing = false;

			// show Message Box if Drw File Config is missing
			if ((!string.IsNullOrEmpty(configFileName)) && (!System.IO.File.Exists(configFileName)))
			{
				// A named but absent file is reported to the user and then treated like no name at
				// all. A null or empty name skips the message and goes straight to the fallback
				// below.
				System.Windows.Forms.MessageBox.Show(
					string.Format(CultureInfo.InvariantCulture, "The configuration file {0} is missing. Loading the default configuration.", configFileName));
				// This flag is what lets the fallback block run even though configFileName is
				// non-empty.
				bFileMissing = true;
			}

			// get the Configuration file name from Product Registry
			if (String.IsNullOrEmpty(configFileName) || bFileMissing)
			{
				// This local is only assigned from GetRegistryKey(false) below; the key path built
				// by the switch is not opened through it.
				Microsoft.Win32.RegistryKey rkShiftableSubFolder = null;

				// get the registry entry
				string sRegistryEntry = "";
				string sProductVersionNumber = ProductVersionNumber;
				// The key path is built from host version, Country and ProductVersionNumber. Any
				// host version other than the four named ones is inserted into the path as it
				// stands. A Country outside the four handled values leaves sRegistryEntry empty.
				// In this method the path is only read when ClientWorkingDirectory is empty.
				switch (ACADVersion)
				{
					case "ACAD_2005":
						switch (Country)
						{
							case ECountry.Country_US:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RebarCAD\\AutoCAD 2005\\RebarCAD {0}\\Folders", sProductVersionNumber);
								break;
							case ECountry.Country_UK:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\AutoCAD 2005\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
								break;
							case ECountry.Country_IND:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\AutoCAD 2005\\RALNELIX RC(I) {0}\\Folders", sProductVersionNumber);
								break;
							case ECountry.Country_UK_BS4466:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\AutoCAD 2005\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
								break;
						}
						break;
					case "ACAD_2006":
						switch (Country)
						{
							case ECountry.Country_US:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RebarCAD\\AutoCAD 2006\\RebarCAD {0}\\Folders", sProductVersionNumber);
								break;
							case ECountry.Country_UK:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\AutoCAD 2006\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
								break;
							case ECountry.Country_IND:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\AutoCAD 2006\\RALNELIX RC(I) {0}\\Folders", sProductVersionNumber);
								break;
							case ECountry.Country_UK_BS4466:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\AutoCAD 2006\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
								break;
						}
						break;
					case "ADT_2005":
						switch (Country)
						{
							case ECountry.Country_US:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RebarCAD\\Autodesk Architectural Desktop 2005\\RebarCAD {0}\\Folders", sProductVersionNumber);
								break;
							case ECountry.Country_UK:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\Autodesk Architectural Desktop 2005\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
								break;
							case ECountry.Country_IND:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\Autodesk Architectural Desktop 2005\\RALNELIX RC(I) {0}\\Folders", sProductVersionNumber);
								break;
							case ECountry.Country_UK_BS4466:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\Autodesk Architectural Desktop 2005\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
								break;
						}
						break;
					case "ADT_2006":
						switch (Country)
						{
							case ECountry.Country_US:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RebarCAD\\Autodesk Architectural Desktop 2006\\RebarCAD {0}\\Folders", sProductVersionNumber);
								break;
							case ECountry.Country_UK:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\Autodesk Architectural Desktop 2006\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
								break;
							case ECountry.Country_IND:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\Autodesk Architectural Desktop 2006\\RALNELIX RC(I) {0}\\Folders", sProductVersionNumber);
								break;
							case ECountry.Country_UK_BS4466:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\Autodesk Architectural Desktop 2006\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
								break;
						}
						break;
					default:
						switch (Country)
						{
							case ECountry.Country_US:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RebarCAD\\{0}\\RebarCAD {1}\\Folders", ACADVersion, sProductVersionNumber);
								break;
							case ECountry.Country_UK:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\{0}\\RALNELIX RC {1}\\Folders", ACADVersion, sProductVersionNumber);
								break;
							case ECountry.Country_IND:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\{0}\\RALNELIX RC(I) {1}\\Folders", ACADVersion, sProductVersionNumber);
								break;
							case ECountry.Country_UK_BS4466:
								sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\{0}\\RALNELIX RC {1}\\Folders", ACADVersion, sProductVersionNumber);
								break;
						}
						break;
				}
				// Only IsDefFileChanged decides whether the registry default is tried at all; true
				// goes straight to the DefFileName-derived name.
				bool bUseDefaultConfig = true;
				if (IsDefFileChanged)
				{
					bUseDefaultConfig = false;
				}
				if (bUseDefaultConfig)
				{
					// The DefaultConfigXMLPath value under the key returned by
					// GetRegistryKey(false) is used when the key exists and the value is
					// non-empty. A missing key or an empty value clears the flag, so the derived
					// name below is used instead.
					rkShiftableSubFolder = GetRegistryKey(false);
					if (rkShiftableSubFolder != null)
					{
						configFileName = (string)rkShiftableSubFolder.GetValue("DefaultConfigXMLPath");
						if (string.IsNullOrEmpty(configFileName))
						{
							bUseDefaultConfig = false;
						}
					}
					else
					{
						bUseDefaultConfig = false;
					}
				}
				if (!bUseDefaultConfig) // if it reads wrong config XML file load default config xml.
				{
					// The config name is built from DefFileName. Text from the first ".def" onward
					// is replaced, so "Metric.def" gives "Metric_config.xml" and "a.def.bak" gives
					// "a_config.xml". A name without ".def", such as "Metric", just gets the
					// suffix: "Metric_config.xml".
					string sXMLName = DefFileName;
					int index = sXMLName.IndexOf(".def");
					if (index >= 0)
					{
						sXMLName = sXMLName.Substring(0, index);
						sXMLName += "_config.xml";
					}
					else
					{
						sXMLName += "_config.xml";
					}
					// ClientWorkingDirectory is preferred, with a backslash appended. Only when it
					// is null or empty does the code read ExeDir from the local-machine key built
					// above and append the fixed product subfolder.
					string configpath = ClientWorkingDirectory + "\\";
					if (string.IsNullOrEmpty(ClientWorkingDirectory))
					{
						// This is the only place sRegistryEntry is used in this method, so it
						// matters only when no working directory is set.
						configpath = (string)Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry).GetValue("ExeDir");
						configpath += "\\RALNELIX-RC\\";
					}
					configFileName = configpath + sXMLName;
				}
			}

			//---------------------------------------------------------------------------------
			// User Unit Config File
			// First Check User Configuration File
			string sXPath;
			string sAttribute;

			#region Moving UserConfigTools Content to XML

			bool strBlank = false;

			// The user-side file is chosen in three steps. First comes
			// CurrentLoadedConfigurationXMLFile as it stands. Next comes the same file name under
			// ClientWorkingDirectory. Last comes the shared config name in ClientWorkingDirectory.
			string strFilePath = CurrentLoadedConfigurationXMLFile;
			if (!File.Exists(strFilePath))
			{
				// Only the file name is kept. For example, a loaded path "D:\old\User.xml" becomes
				// "User.xml" inside the working directory.
				strFilePath = Path.Combine(ClientWorkingDirectory, Path.GetFileName(CurrentLoadedConfigurationXMLFile));
			}

			// An empty path or a file still not found falls back to the shared file name without
			// any version check.
			if ((strFilePath.Length == 0) || (!File.Exists(strFilePath)))
			{
				strFilePath = ClientWorkingDirectory + "RALNELIX_MM_Config.xml";
			}
			else
			{
				// When a user-side file exists, its FileVersion is compared with that of the
				// shared file in the working directory. Both documents are loaded here, so both
				// must exist and be well-formed XML, or Load throws.
				string sVersion = null;
				XmlDocument oDoc1 = new XmlDocument();
				oDoc1.Load(strFilePath);
				XmlNode oNode = oDoc1.SelectSingleNode("Configuration/General/FileVersion");
				if (oNode != null)
				{
					// The version is the value of the first attribute on the FileVersion node. A
					// document without that node leaves the version null.
					sVersion = oNode.Attributes[0].Value;
				}

				string Version1 = null;
				XmlDocument oDoc2 = new XmlDocument();
				oDoc2.Load(ClientWorkingDirectory + "RALNELIX_MM_Config.xml");
				XmlNode oNode2 = oDoc2.SelectSingleNode("Configuration/General/FileVersion");
				if (oNode2 != null)
				{
					Version1 = oNode2.Attributes[0].Value;
				}

				// string.Compare returns 0 only for the same text or for two nulls. For example,
				// user "3" against shared "4" switches to the shared file. A user file lacking
				// FileVersion while the shared one has it also switches.
				if (string.Compare(sVersion, Version1) != 0)
				{
					strFilePath = ClientWorkingDirectory + "RALNELIX_MM_Config.xml";
				}
			}

			// The chosen user-side path and the resolved config path go to CompareFileVersion.
			// This happens before MmConfigManager loads configFileName.
			ScheduleXmlMigration oScheduleXml = new ScheduleXmlMigration();
			oScheduleXml.CompareFileVersion(strFilePath, configFileName);
			//Load Data from Configuration File
			MmConfigManager.LoadXmlFile(configFileName);

			#endregion Moving UserConfigTools Content to XML

			// Runs after the load, so it works with the configuration just read rather than an
			// earlier one.
			SetupMmUnitsManager();

			/***************************Start Schedules-Bending ***************************************/
			// Read Table Type
			// sType corresponds to "Table Type" (FixedLength or Flexible) of Bending schedule
			sXPath = MmConfigManager.GetXmlTokenPath("SOD/TableType");
			sAttribute = "UserVal";
			// Each setting is read as the UserVal attribute of the node at the XPath that
			// GetXmlTokenPath returns for a logical token name.
			string sType = MmConfigManager.GetAttribConfigValue(sXPath, sAttribute);

			// Only the exact text "Fixed Length" enables a fixed line count per page. Any other
			// value, such as "Flexible", sets ConfigLinesPerPage to 0.
			if (sType.CompareTo("Fixed Length") == 0)
			{
				sXPath = MmConfigManager.GetXmlTokenPath("SOD/FixedHeight");
				sAttribute = "UserVal";
				string sNumBarLinePerSide = MmConfigManager.GetAttribConfigValue(sXPath, sAttribute);
				// FixedHeight is parsed with the invariant culture, so "40" gives 40. Non-numeric
				// text throws FormatException and stops the rest of this method.
				ConfigLinesPerPage = Convert.ToInt32(sNumBarLinePerSide, CultureInfo.InvariantCulture);
			}
			else
			{
				ConfigLinesPerPage = 0;
			}

			// Read DimenSketches
			sXPath = MmConfigManager.GetXmlTokenPath("SOD/Dimsketches");
			sAttribute = "UserVal";
			string sDimensionSketches = MmConfigManager.GetAttribConfigValue(sXPath, sAttribute);

			// Only lowercase "true" or "false" changes DimensionSketches. "True", an empty string
			// or anything else leaves the value from before this call.
			if (sDimensionSketches == "true")
			{
				DimensionSketches = true;
			}
			else if (sDimensionSketches == "false")
			{
				DimensionSketches = false;
			}

			// Read Revision Logic
			sXPath = MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionLevelsForEachIssueType");
			sAttribute = "UserVal";
			string sIssueTypeRevision = MmConfigManager.GetAttribConfigValue(sXPath, sAttribute);

			// Same rule as DimensionSketches: only lowercase "true" or "false" changes
			// IssueTypeRevision, and other text keeps the previous value.
			if (sIssueTypeRevision == "true")
			{
				IssueTypeRevision = true;
			}
			else if (sIssueTypeRevision == "false")
			{
				IssueTypeRevision = false;
			}

			// Runs only when both conditions hold: Country is India and IsStockBarOptimiserAllowed
			// is true.
			if (Country == ECountry.Country_IND && IsStockBarOptimiserAllowed) RefreshOffcutListPalette();

			sXPath = MmConfigManager.GetXmlTokenPath("ReleaseOrder/LabelColour");
			sAttribute = "UserVal";
			string sLabelColour = MmConfigManager.GetAttribConfigValue(sXPath, sAttribute);
			// Only the exact text "Release assignment" selects Release_Assignment. Any other
			// value, including empty, selects Order_Materials, so unlike the flags above this
			// option is always reassigned.
			if (sLabelColour == "Release assignment")
				LabelColourOption = ELabelColorOption.Release_Assignment;
			else
				LabelColourOption = ELabelColorOption.Order_Materials;
		}

		private void RefreshOffcutListPalette()
		{

		}

		/// <summary>
		/// Loads a bar list XML chosen from the registry. The current-user Folders key for this
		/// host version, Country and product version is tried first. Its value name depends on the
		/// standard: US, BS8666, BS4466 or India. When that key is absent, a fixed per-standard
		/// file under the local-machine ExeDir is loaded instead.
		/// </summary>
		public void LoadXMLConfig()
		{
			Microsoft.Win32.RegistryKey rkShiftableSubFolder = null;

			string sXMLName = "";
			// Set only when the current-user key is missing; it is what triggers the local-machine
			// fallback below.
			bool bIsDefaultXMLName = false;
			string sRegistryEntry = "";
			string sProductVersionNumber = ProductVersionNumber;
			// This is the default file name, with every ".def" replaced by ".xml", e.g.
			// "Metric.def" becomes "Metric.xml". In each handled Country case it is overwritten by
			// a fixed bar list name whenever the key is missing. When the key exists it is not
			// used.
			string sAcconfigXML = DefFileName.Replace(".def", ".xml");
			// Each branch builds the same key path scheme as the other overload and opens it from
			// the current user. A Country outside the four handled values leaves sXMLName empty
			// and the flag false.
			switch (ACADVersion)
			{
				case "ACAD_2005":
					switch (Country)
					{
						case ECountry.Country_US:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RebarCAD\\AutoCAD 2005\\RebarCAD {0}\\Folders", sProductVersionNumber);
							// OpenSubKey returns null when the key does not exist, which is the
							// case that selects the default file name.
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								// The US standard reads US_XmlPath; the branches below read
								// BS8666_XmlPath, BS4466_XmlPath and India_XmlPath for their
								// countries.
								sXMLName = (string)rkShiftableSubFolder.GetValue("US_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								// With no user key, the US standard uses Barlist_US.xml from the
								// installation folder resolved below.
								sAcconfigXML = "Barlist_US.xml";
							}
							break;
						case ECountry.Country_UK:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\AutoCAD 2005\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("BS8666_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								// UK uses the BS8666 file, while Country_UK_BS4466 below uses the
								// BS4466 file even though both share the same key path.
								sAcconfigXML = "Barlist_BS8666.xml";
							}
							break;
						case ECountry.Country_UK_BS4466:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\AutoCAD 2005\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("BS4466_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								sAcconfigXML = "Barlist_BS4466.xml";
							}
							break;
						case ECountry.Country_IND:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\AutoCAD 2005\\RALNELIX RC(I) {0}\\Folders", sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("India_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								sAcconfigXML = "Barlist_India.xml";
							}
							break;
					}
					break;
				case "ACAD_2006":
					switch (Country)
					{
						case ECountry.Country_US:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RebarCAD\\AutoCAD 2006\\RebarCAD {0}\\Folders", sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("US_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								sAcconfigXML = "Barlist_US.xml";
							}
							break;
						case ECountry.Country_UK:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\AutoCAD 2006\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("BS8666_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								sAcconfigXML = "Barlist_BS8666.xml";
							}
							break;
						case ECountry.Country_UK_BS4466:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\AutoCAD 2006\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("BS4466_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								sAcconfigXML = "Barlist_BS4466.xml";
							}
							break;
						case ECountry.Country_IND:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\AutoCAD 2006\\RALNELIX RC(I) {0}\\Folders", sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("India_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								sAcconfigXML = "Barlist_India.xml";
							}
							break;
					}
					break;
				case "ADT_2005":
					switch (Country)
					{
						case ECountry.Country_US:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RebarCAD\\Autodesk Architectural Desktop 2005\\RebarCAD {0}\\Folders", sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("US_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								sAcconfigXML = "Barlist_US.xml";
							}
							break;
						case ECountry.Country_UK:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\Autodesk Architectural Desktop 2005\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("BS8666_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								sAcconfigXML = "Barlist_BS8666.xml";
							}
							break;
						case ECountry.Country_UK_BS4466:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\Autodesk Architectural Desktop 2005\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("BS4466_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								sAcconfigXML = "Barlist_BS4466.xml";
							}
							break;
						case ECountry.Country_IND:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\Autodesk Architectural Desktop 2005\\RALNELIX RC(I) {0}\\Folders", sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("India_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								sAcconfigXML = "Barlist_India.xml";
							}
							break;
					}
					break;
				case "ADT_2006":
					switch (Country)
					{
						case ECountry.Country_US:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RebarCAD\\Autodesk Architectural Desktop 2006\\RebarCAD {0}\\Folders", sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("US_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								sAcconfigXML = "Barlist_US.xml";
							}
							break;
						case ECountry.Country_UK:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\Autodesk Architectural Desktop 2006\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("BS8666_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								sAcconfigXML = "Barlist_BS8666.xml";
							}
							break;
						case ECountry.Country_UK_BS4466:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\Autodesk Architectural Desktop 2006\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("BS4466_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								sAcconfigXML = "Barlist_BS4466.xml";
							}
							break;
						case ECountry.Country_IND:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\Autodesk Architectural Desktop 2006\\RALNELIX RC(I) {0}\\Folders", sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("India_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								sAcconfigXML = "Barlist_India.xml";
							}
							break;
					}
					break;
				// Any other host version is put into the key path as it stands, as in the method above.
				default:
					switch (Country)
					{
						case ECountry.Country_US:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RebarCAD\\{0}\\RebarCAD {1}\\Folders", ACADVersion, sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("US_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								sAcconfigXML = "Barlist_US.xml";
							}
							break;
						case ECountry.Country_UK:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\{0}\\RALNELIX RC {1}\\Folders", ACADVersion, sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("BS8666_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								sAcconfigXML = "Barlist_BS8666.xml";
							}
							break;
						case ECountry.Country_UK_BS4466:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\{0}\\RALNELIX RC {1}\\Folders", ACADVersion, sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("BS4466_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								sAcconfigXML = "Barlist_BS4466.xml";
							}
							break;
						case ECountry.Country_IND:
							sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\{0}\\RALNELIX RC(I) {1}\\Folders", ACADVersion, sProductVersionNumber);
							rkShiftableSubFolder = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryEntry);
							if (rkShiftableSubFolder != null)
							{
								sXMLName = (string)rkShiftableSubFolder.GetValue("India_XmlPath");
							}
							else
							{
								bIsDefaultXMLName = true;
								sAcconfigXML = "Barlist_India.xml";
							}
							break;
					}
					break;
			}
			// The fallback runs only when the current-user key was missing. sXMLName is still ""
			// in that case, so the trimmed-empty check passes.
			if (bIsDefaultXMLName)
			{
				if (String.IsNullOrEmpty(sXMLName.Trim()))
				{
					// The second lookup uses the same path scheme under the local machine instead
					// of the current user. The ExeDir value there gives the installation folder.
					Microsoft.Win32.RegistryKey rk = null;

					// The switch order differs from the first lookup (Country outside, host
					// version inside), but each pair of values gives the same path as before.
					switch (Country)
					{
						case ECountry.Country_UK:
							switch (ACADVersion)
							{
								case "ACAD_2005":
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\AutoCAD 2005\\RALNELIX RC {0}\\Folders", sProductVersionNumber);

									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
								case "ACAD_2006":
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\AutoCAD 2006\\RALNELIX RC {0}\\Folders", sProductVersionNumber);

									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
								case "ADT_2005":
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\Autodesk Architectural Desktop 2005\\RALNELIX RC {0}\\Folders", sProductVersionNumber);

									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
								case "ADT_2006":
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\Autodesk Architectural Desktop 2006\\RALNELIX RC {0}\\Folders", sProductVersionNumber);

									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
								default:
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\{0}\\RALNELIX RC {1}\\Folders", ACADVersion, sProductVersionNumber);
									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
							}
							break;
						case ECountry.Country_UK_BS4466:
							switch (ACADVersion)
							{
								case "ACAD_2005":
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\AutoCAD 2005\\RALNELIX RC {0}\\Folders", sProductVersionNumber);

									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
								case "ACAD_2006":
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\AutoCAD 2006\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
								case "ADT_2005":
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\Autodesk Architectural Desktop 2005\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
								case "ADT_2006":
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\Autodesk Architectural Desktop 2006\\RALNELIX RC {0}\\Folders", sProductVersionNumber);
									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
								default:
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC\\{0}\\RALNELIX RC {1}\\Folders", ACADVersion, sProductVersionNumber);
									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
							}
							break;
						case ECountry.Country_US:
							switch (ACADVersion)
							{
								case "ACAD_2005":
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RebarCAD\\AutoCAD 2005\\RebarCAD {0}\\Folders", sProductVersionNumber);

									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
								case "ACAD_2006":
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RebarCAD\\AutoCAD 2006\\RebarCAD {0}\\Folders", sProductVersionNumber);

									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
								case "ADT_2005":
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RebarCAD\\Autodesk Architectural Desktop 2005\\RebarCAD {0}\\Folders", sProductVersionNumber);

									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
								case "ADT_2006":
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RebarCAD\\Autodesk Architectural Desktop 2006\\RebarCAD {0}\\Folders", sProductVersionNumber);
									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
								default:
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RebarCAD\\{0}\\RebarCAD {1}\\Folders", ACADVersion, sProductVersionNumber);
									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
							}
							break;
						case ECountry.Country_IND:
							switch (ACADVersion)
							{
								case "ACAD_2005":
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\AutoCAD 2005\\RALNELIX RC(I) {0}\\Folders", sProductVersionNumber);

									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
								case "ACAD_2006":
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\AutoCAD 2006\\RALNELIX RC(I) {0}\\Folders", sProductVersionNumber);
									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
								case "ADT_2005":
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\Autodesk Architectural Desktop 2005\\RALNELIX RC(I) {0}\\Folders", sProductVersionNumber);
									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
								case "ADT_2006":
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\Autodesk Architectural Desktop 2006\\RALNELIX RC(I) {0}\\Folders", sProductVersionNumber);
									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
								default:
									sRegistryEntry = string.Format(CultureInfo.InvariantCulture, "SOFTWARE\\RALNELIX\\RALNELIX RC(I)\\{0}\\RALNELIX RC(I) {1}\\Folders", ACADVersion, sProductVersionNumber);
									rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistryEntry);
									break;
							}
							break;
					}
					// This builds ExeDir plus the product subfolder plus the default bar list name
					// chosen above, for example "<ExeDir>\RALNELIX-RC\Barlist_US.xml".
					sXMLName = (string)rk.GetValue("ExeDir") + "\\RALNELIX-RC\\" + sAcconfigXML;
				}
			}
			// Either the current-user registry value or the built ExeDir path is passed on. No
			// existence check of the file is made in this method.
			MmConfigManager.LoadXmlFile(sXMLName);
		}

		/// <summary>
		/// Finds DrawingSheet rows whose DrawingSheetNo equals the given number. Only when exactly
		/// one row matches is its ScheduleFormat copied into the ref argument. No match or
		/// duplicate matches leave the caller's value unchanged, so callers should set a default
		/// first.
		/// </summary>
		public void GetScheduleFormatOption(string drawingSheetNo, ref string sScheduleFormat)
		{
			// Set the WHERE criteria for the DataView.
			MaterialDataSet.DrawingSheetDataTable drawingSheetTable = this.MmDataSet.DrawingSheet;
			// The sheet number is passed through DoubleQuotes and then placed between single
			// quotes in a DataTable.Select filter expression.
			string condition = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}'", DoubleQuotes(drawingSheetNo));
			DataRow[] rows = drawingSheetTable.Select(condition);

			// Check to see if there were any results
			if ((rows != null) && rows.Length == 1)
			{
				// A single match is cast to the typed row so the ScheduleFormat column can be read
				// through its property.
				MaterialDataSet.DrawingSheetRow drw = (MaterialDataSet.DrawingSheetRow)rows[0];
				sScheduleFormat = drw.ScheduleFormat;
			}
		}

		/// <summary>
		/// Finds the DrawingSheet row with the given number and, on a single match, sets its
		/// ScheduleFormat and calls UpdateDrawingSheetTable. With zero or several matches nothing
		/// is written and the update call is skipped.
		/// </summary>
		public void UpdateScheduleFormatOption(string drawingSheetNo, string sScheduleFormat)
		{
			// Set the WHERE criteria for the DataView.
			MaterialDataSet.DrawingSheetDataTable drawingSheetTable = this.MmDataSet.DrawingSheet;
			// Builds the same filter as GetScheduleFormatOption, so both methods agree on which
			// row a sheet number names.
			string condition = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}'", DoubleQuotes(drawingSheetNo));
			DataRow[] rows = drawingSheetTable.Select(condition);

			// Check to see if there were any results
			if ((rows != null) && rows.Length == 1)
			{
				MaterialDataSet.DrawingSheetRow drw = (MaterialDataSet.DrawingSheetRow)rows[0];
				drw.ScheduleFormat = sScheduleFormat;
				// The update call follows the field change, so it works with the row already
				// holding the new format.
				MmDataSet.UpdateDrawingSheetTable();
			}
		}
	}
}
