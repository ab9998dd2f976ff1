using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Reflection; // using latebinding for activate AutoCAD ModelessDialog
using MaterialManager.DataManager;
using Microsoft.Win32;
using System.Xml.XPath;
using Cads.Rebar.ProductionOutputDataModel;
using Cads.Rebar.ProductionOutput.SteelPAC;


using MaterialManager.ProductionOutput;
using MaterialManager.ElectronicOutput;
using Pinnacle.Model;
using RMS.Model;
using MaterialManager.OrderMaterials;

namespace MaterialManager
{
  /// <summary>
  /// COM-creatable class with no generated class interface: clients reach it through
  /// IMaterialManagerLib and receive its events through the IMmEvents source interface.
  /// </summary>
  [Guid("1F1402DA-07AA-4D35-B5F3-F85FF9F88B0B")]
  [ProgId("MaterialManager.MaterialManagerLib.25.0")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComVisible(true)]
  [ComSourceInterfaces(typeof (IMmEvents))]
  public class MaterialManagerLib : IMaterialManagerLib
  {
    /// <summary>
    /// Concrete data manager supplied by SetDataManager; nearly every member reads it, so it has to
    /// be set before any display, export, order or on-save call.
    /// </summary>
    private MaterialDataManager m_DataMgr;
    /// <summary>
    /// Database path given to SetDatabase, with a trailing .dwg turned into .mdb; only the CSF
    /// writers receive it.
    /// </summary>
    private string m_sDatabase = string.Empty;
    /// <summary>
    /// Working directory; SetWorkingDirectory stores it as given and DisplayMaterialManager
    /// recomputes it. The order routes append config file names to it with no separator, so a value
    /// ending in a backslash is expected there.
    /// </summary>
    private string m_sWorkingDir = string.Empty;
    /// <summary>
    /// Client working directory behind the ClientWorkingDirectory property; it is copied onto the
    /// form on each display.
    /// </summary>
    private string m_sClientWorkingDir = string.Empty;
    /// <summary>
    /// True once the form's events have been hooked up; it keeps DisplayMaterialManager from
    /// attaching those handlers a second time, and CloseMaterialManager clears it together with the
    /// form.
    /// </summary>
    private bool isMmShown;
    /// <summary>
    /// Flag from SetMaterialManagerAsStandAlone, handed unchanged to the form's iStandAlone on
    /// every display.
    /// </summary>
    private int m_iStandAlone;
    /// <summary>
    /// Display mode reachable only through MMDisplayMode; no other member reads it.
    /// </summary>
    private EDisplayMode m_eDispMode = EDisplayMode.DispMode_UK;
    /// <summary>
    /// The main window, created lazily by DisplayMaterialManager and dropped by
    /// CloseMaterialManager; null before the first display and after a close.
    /// </summary>
    MainForm m_MainForm;
    // Brings the window in front through Windows Forms, which does this on every platform.
    public static bool BringWindowToTop(IntPtr window)
    {
      // Control.FromHandle yields null for a handle that belongs to no control of this process,
      // and the cast yields null for a control that is not a Form; either way the method returns
      // false without touching the window.
      var form = Control.FromHandle(window) as Form;
      if (form == null)
        return false;
      // BringToFront only raises the z-order; Activate also gives the form input focus, so both
      // are needed for the window to come forward and take keyboard input.
      form.BringToFront();
      form.Activate();
      return true;
    }

    #region Electronic output generation
    /// <summary>
    /// Generate Csf file as electronic output for scheduled data.
    /// </summary>
    /// <param name="electronicOutputUiData">The electronic output data to be generated.</param>
    /// <returns>Field which indicates whether Electronic output generated successfully or not.</returns>
    public string GenerateCsfElectronicOutput(MmElectronicOutputUiData electronicOutputUiData)
    {
      string returnMsg;
      // All messages from this export, warnings and success alike, are appended through the data
      // manager to this file inside the chosen output folder.
      const string logFileName = "Csf Result.log";
      try
      {
        // Read before the null check so the warning can name the product; this dereferences
        // m_DataMgr, so the data manager must already be set when this method is called.
        var productName = m_DataMgr.ProductName;
        if (electronicOutputUiData == null)
        {
          returnMsg = string.Format(CultureInfo.InvariantCulture, ElectronicOutputResources.Electronic_Output_Warning_Csf_Input_data_Null, productName);
          return returnMsg;
        }

        // The log lives in the output folder, so a missing folder is only returned as a message
        // and not logged.
        if (!Directory.Exists(electronicOutputUiData.OutputPath))
        {
          returnMsg = string.Format(CultureInfo.InvariantCulture, ElectronicOutputResources.Electronic_Output_Warning_OutputPath_NotExist, electronicOutputUiData.OutputPath);
          return returnMsg;
        }

        // The data manager's validation returns failure text; null or empty means the input passed
        // and processing continues.
        returnMsg = m_DataMgr.ValidateElectronicOutputUiData(electronicOutputUiData);
        if (!string.IsNullOrEmpty(returnMsg))
        {
          m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData.OutputPath, logFileName);
          return returnMsg;
        }

        var drawingSheetId = 0;
        // The sheet id comes back through the ref argument, which starts at 0.
        m_DataMgr.GetDrawingSheetId(electronicOutputUiData.DrawingSheetNo, ref drawingSheetId);
        // Extended bar mark blank lines are deleted before the writer reads the sheet; the refresh
        // two lines below rebuilds the multi-row display of extended leg dimensions afterwards.
        m_DataMgr.DeleteAllExtendedBarmarkBlankScheduleLines(drawingSheetId);
        returnMsg = WriteCsfElectronicOutput(electronicOutputUiData, drawingSheetId, logFileName);
        // Runs after both success and a returned warning, because WriteCsfElectronicOutput catches
        // its own exceptions; only an exception from the id lookup or the deletion skips it.
        m_DataMgr.RefreshDisplayExtendedLegDimensionsInMultipleRows(drawingSheetId);
        return returnMsg;
      }
      catch (Exception ex)
      {
        returnMsg = ex.Message;
        // The null-conditional passes a null path when the input itself was null, so logging from
        // the catch does not dereference the missing input.
        m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData?.OutputPath, logFileName);
        return returnMsg;
      }
    }

    /// <summary>
    /// Write csf file as electronic output.
    /// </summary>
    /// <param name="electronicOutputUiData">electronic output data as input.</param>
    /// <param name="dwgSheetId">drawing sheet id.</param>
    /// <param name="logFileName">log file name.</param>
    /// <returns>result message.</returns>
    private string WriteCsfElectronicOutput(MmElectronicOutputUiData electronicOutputUiData, int dwgSheetId, string logFileName)
    {
      string returnMsg;
      try
      {
        MmBarmark[] allBarMarks = null;
        MmBarset[] allBarSets = null;
        // Bar marks and bar sets come back through ref arrays; only the bar sets are tested, and
        // null or empty means the sheet has nothing to export.
        m_DataMgr.GetAllBarMarksAndBarsetsOfDrawingSheet(dwgSheetId, ref allBarMarks, ref allBarSets);
        if (allBarSets == null || allBarSets.Length == 0)
        {
          returnMsg = ElectronicOutputResources.Electronic_Output_Warning_Empty_Bar_Set;
          m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData.OutputPath, logFileName);
          return returnMsg;
        }

        // When the data manager's ElectronicOutput switch is on, the sheet's bars are
        // auto-combined and the schedule view refreshed before the writer reads them.
        if (m_DataMgr.ElectronicOutput)
        {
          m_DataMgr.AutoCombine(EAutocombine.eActiveAutocombine, electronicOutputUiData.DrawingSheetNo);
          m_DataMgr.RefreshScheduleView();
        }

        // The extension is appended to the caller's base name: OutputFileName Job1 with OutputPath
        // C:\Out gives C:\Out\Job1.CSF, and the success message names Job1.CSF.
        var outputFileName = electronicOutputUiData.OutputFileName + ".CSF";
        var outputFilePath = Path.Combine(electronicOutputUiData.OutputPath, outputFileName);

        // The writer gets the data manager, the database path from SetDatabase, a one-element
        // sheet array and the target path before ShowFile; ShowFile returns nothing, so its
        // failures reach this method only as exceptions, handled in the catch below.
        var seCSF = new MaterialManager.ScheduledElectronicFiles.SEFCSF { MmDataManager = m_DataMgr };

        seCSF.SetDataBase(m_sDatabase);
        seCSF.SetDrawing(new[] { electronicOutputUiData.DrawingSheetNo });
        seCSF.SetPath(outputFilePath);
        seCSF.ShowFile();
        // With ShowUiMsgBox false no dialog appears; the success log entry and the returned
        // message are produced either way.
        if (electronicOutputUiData.ShowUiMsgBox)
        {
          MessageBox.Show(ElectronicOutputResources.Electronic_Output_Infromation_Electronic_Output_success_message, m_DataMgr.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        returnMsg = string.Format(CultureInfo.InvariantCulture, ElectronicOutputResources.Electronic_Output_Infromation_Electronic_Output_success, outputFileName, electronicOutputUiData.OutputPath);
        m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData.OutputPath, logFileName);
        return returnMsg;
      }
      catch (Exception ex)
      {
        returnMsg = ex.Message;
        m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData?.OutputPath, logFileName);
        return returnMsg;
      }
    }

    /// <summary>
    /// Generate Harris file as electronic output for scheduled data.
    /// </summary>
    /// <param name="electronicOutputUiData">The electronic output data to be generated.</param>
    /// <returns>Field which indicates whether Electronic output generated successfully or not.</returns>
    public string GenerateHarrisElectronicOutput(MmElectronicOutputUiData electronicOutputUiData)
    {
      string returnMsg;
      const string logFileName = "Harris Result.log";
      try
      {
        // Unlike the CSF route, the null-input warning here is returned without formatting.
        if (electronicOutputUiData == null)
        {
          returnMsg = ElectronicOutputResources.Electronic_Output_Warning_Pinnacle_Input_data_Null;
          return returnMsg;
        }

        if (!Directory.Exists(electronicOutputUiData.OutputPath))
        {
          returnMsg = string.Format(CultureInfo.InvariantCulture, ElectronicOutputResources.Electronic_Output_Warning_OutputPath_NotExist, electronicOutputUiData.OutputPath);
          return returnMsg;
        }

        returnMsg = m_DataMgr.ValidateElectronicOutputUiData(electronicOutputUiData);
        if (!string.IsNullOrEmpty(returnMsg))
        {
          m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData.OutputPath, logFileName);
          return returnMsg;
        }

        var drawingSheetId = 0;
        m_DataMgr.GetDrawingSheetId(electronicOutputUiData.DrawingSheetNo, ref drawingSheetId);
        m_DataMgr.DeleteAllExtendedBarmarkBlankScheduleLines(drawingSheetId);
        // The sheet id is used only for the blank-line deletion and the later refresh; the writer
        // works from every release, not from this sheet.
        returnMsg = WriteHarrisElectronicOutput(electronicOutputUiData, logFileName);
        m_DataMgr.RefreshDisplayExtendedLegDimensionsInMultipleRows(drawingSheetId);
        return returnMsg;
      }
      catch (Exception ex)
      {
        returnMsg = ex.Message;
        m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData?.OutputPath, logFileName);
        return returnMsg;
      }
    }

    /// <summary>
    /// Write harris file as electronic output
    /// </summary>
    /// <param name="electronicOutputUiData">electronic output data as input.</param>
    /// <param name="logFileName">log file name.</param>
    /// <returns>result message.</returns>
    private string WriteHarrisElectronicOutput(MmElectronicOutputUiData electronicOutputUiData, string logFileName)
    {
      // Starts as an empty string because it is later passed by ref, and C# requires ref arguments
      // to be definitely assigned.
      string returnMsg = string.Empty;
      try
      {
        MmMaterialRelease[] allReleases = null;
        // Every release in the data is collected here, not only those on the requested sheet.
        m_DataMgr.GetAllReleases(ref allReleases);
        var allReleaseNumbers = allReleases.Select(rel => rel.ReleaseNumber).ToArray();
        // With sub-releases enabled each name becomes release number plus sub-release, e.g. 12
        // with sub-release A becomes 12A; these combined names are what the bar-set checks
        // compare.
        if (m_DataMgr.IsSubReleaseEnabled)
        {
          allReleaseNumbers = allReleases.Select(rel => rel.ReleaseNumber + rel.SubRelease).ToArray();
        }

        string[] incompleteBarsReleaseNumbers = null;
        // A true result stops everything with the incomplete-bars warning. On false, the ref array
        // holds the release names the check returned, and those become the candidates for output
        // below.
        if (m_DataMgr.IsAnyIncompleteBarsets(allReleaseNumbers, ref incompleteBarsReleaseNumbers, OutputSystemTypeEnum.Harris_System))
        {
          returnMsg = OrderMaterialResources.OrderMaterial_Api_Warn_IncompleBars;
          m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData.OutputPath, logFileName);
          return returnMsg;
        }

        // A null array or one with a single entry is reported as having no releases to output; at
        // least two entries are needed to go on.
        if (incompleteBarsReleaseNumbers == null || incompleteBarsReleaseNumbers.Length <= 1)
        {
          returnMsg = ElectronicOutputResources.Electronic_Output_Harris_Warning_Empty_Releases;
          m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData.OutputPath, logFileName);
          return returnMsg;
        }

        List<string> listOfReleasesWithoutBarSets;
        // Releases that have no bar sets are removed from the candidates, matched
        // case-insensitively, and are reported separately in the final message.
        m_DataMgr.GetReleasesWithoutBarSets(out listOfReleasesWithoutBarSets);
        var incompleteBarsReleaseNumbersList = new List<string>();
        incompleteBarsReleaseNumbersList.AddRange(incompleteBarsReleaseNumbers.Where(release =>
          !listOfReleasesWithoutBarSets.Contains(release, StringComparer.OrdinalIgnoreCase)));
        // List.Remove deletes only the first exact, case-sensitive UNASSIGNED entry.
        incompleteBarsReleaseNumbersList.Remove("UNASSIGNED");
        if (incompleteBarsReleaseNumbersList == null || incompleteBarsReleaseNumbersList.Count <= 0)
        {
          // When no candidate is left, the message lists only the releases that lacked bar sets,
          // e.g. a list holding R3 formatted into the empty-bar-sets text.
          returnMsg = GetFormattedLogMessage(listOfReleasesWithoutBarSets.ToList(), ElectronicOutputResources.Electronic_Output_Harris__Empty_BarSets_In_Releases);
          m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData.OutputPath, logFileName);
          return returnMsg;
        }

        // The same ElectronicOutput-gated auto-combine and schedule refresh as the CSF route, done
        // only after all release checks passed.
        if (m_DataMgr.ElectronicOutput)
        {
          m_DataMgr.AutoCombine(EAutocombine.eActiveAutocombine, electronicOutputUiData.DrawingSheetNo);
          m_DataMgr.RefreshScheduleView();
        }

        // The production system writes into the output folder; its bool result decides success and
        // returnMsg receives its error text by ref.
        var harrisProductionSystem = new HarrisProductionSystem
        {
          DataManager = m_DataMgr,
          OutPutLocation = electronicOutputUiData.OutputPath
        };
        if (!harrisProductionSystem.CreateElectronicOutPutFile(ref returnMsg))
        {
          m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData.OutputPath, logFileName);
          return returnMsg;
        }

        // The release register file is written only after the output file succeeded, from the
        // releases the production system reports as output.
        m_DataMgr.CreateReleaseRegisterFile(harrisProductionSystem.OutputReleases);

        // The success text names the ordered releases and the folder, e.g. R1 and R2 read as R1
        // and R2 in the sentence; releases without bar sets are appended as a second sentence.
        returnMsg = GetFormattedLogMessage(incompleteBarsReleaseNumbersList.ToList(), ElectronicOutputResources.Electronic_Output_Harris_Message_Releases_SuccessfullyOrdered, electronicOutputUiData.OutputPath);
        if (listOfReleasesWithoutBarSets.Count > 0)
        {
          returnMsg += GetFormattedLogMessage(listOfReleasesWithoutBarSets.ToList(), ElectronicOutputResources.Electronic_Output_Harris__Empty_BarSets_In_Releases);
        }

        if (electronicOutputUiData.ShowUiMsgBox)
        {
          MessageBox.Show(ElectronicOutputResources.Electronic_Output_Infromation_Electronic_Output_success_message, m_DataMgr.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData.OutputPath, logFileName);
        return returnMsg;
      }
      catch (Exception ex)
      {
        returnMsg = ex.Message;
        m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData?.OutputPath, logFileName);
        return returnMsg;
      }
    }

    /// <summary>
    /// Gets a formatted log message to log.
    /// </summary>
    /// <param name="releaseList">Generic list of release numbers.</param>
    /// <param name="logMessage">Log message.</param>
    /// <param name="path">Path which has to be contained in log</param>
    /// <returns>Formatted message to log.</returns>
    public string GetFormattedLogMessage(System.Collections.Generic.List<string> releaseList, string logMessage,string path = null)
    {
      // With one release its name is argument {0} and the path, when given, argument {1}; the
      // resource text decides which of them appear.
      if (releaseList.Count == 1)
      {
        if (string.IsNullOrEmpty(path))
        {
          return (string.Format(CultureInfo.InvariantCulture, logMessage, releaseList[0]));
        }
        else
        {
          return (string.Format(CultureInfo.InvariantCulture, logMessage, releaseList[0], path));
        }
      }
      else if (releaseList.Count > 1)
      {
        // For several releases all but the last are joined with commas and the last is added after
        // and: R1, R2, R3 first builds R1,R2, then drops the final comma and produces R1,R2 and
        // R3.
        var releaseMessageString = new StringBuilder();
        for (var i = 0; i < releaseList.Count - 1; i++)
        {
          releaseMessageString.AppendFormat(string.Format(CultureInfo.InvariantCulture, "{0},", releaseList[i]), string.Empty);
        }

        // Count above 1 guarantees the loop appended at least one comma, so there is always a
        // final character to remove.
        releaseMessageString.Remove(releaseMessageString.Length - 1, 1);
        var orderedReleases = string.Format(CultureInfo.InvariantCulture, "{0} and {1}", releaseMessageString, releaseList[releaseList.Count - 1]);
        if (string.IsNullOrEmpty(path))
        {
          return (string.Format(CultureInfo.InvariantCulture, logMessage, orderedReleases));
        }
        else
        {
          return (string.Format(CultureInfo.InvariantCulture, logMessage, orderedReleases,path));
        }
      }

      // An empty list yields null rather than a message; string concatenation with += then adds
      // nothing.
      return null;
    }

    /// <summary>
    /// Generate Pinnacle file as electronic output for scheduled data.
    /// </summary>
    /// <param name="electronicOutputUiData">The electronic output data to be generated.</param>
    /// <param name="mmPinnacleEO">The Electronic output pinnacle data as UI input data.</param>
    /// <returns>Field which indicates whether Electronic output generated successfully or not.</returns>
    public string GeneratePinnacleElectronicOutput(MmElectronicOutputUiData electronicOutputUiData, MmPinnacleElectronicOutputUiData mmPinnacleEO)
    {
      string returnMsg;
      const string logFileName = "Pinnacle Result.log";
      try
      {
        // Both the general output data and the Pinnacle-specific fields are required; either being
        // null returns the same warning without logging.
        if (electronicOutputUiData == null || mmPinnacleEO == null)
        {
          returnMsg = ElectronicOutputResources.Electronic_Output_Warning_Pinnacle_Input_data_Null;
          return returnMsg;
        }

        if (!Directory.Exists(electronicOutputUiData.OutputPath))
        {
          returnMsg = string.Format(CultureInfo.InvariantCulture, ElectronicOutputResources.Electronic_Output_Warning_OutputPath_NotExist, electronicOutputUiData.OutputPath);
          return returnMsg;
        }

        returnMsg = m_DataMgr.ValidateElectronicOutputUiData(electronicOutputUiData);
        if (!string.IsNullOrEmpty(returnMsg))
        {
          m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData.OutputPath, logFileName);
          return returnMsg;
        }

        var drawingSheetId = 0;
        m_DataMgr.GetDrawingSheetId(electronicOutputUiData.DrawingSheetNo, ref drawingSheetId);
        m_DataMgr.DeleteAllExtendedBarmarkBlankScheduleLines(drawingSheetId);
        // mmPinnacleEO is converted to the writer's own data model inside
        // WritePinnacleElectronicOutput, after the bar set check.
        returnMsg = WritePinnacleElectronicOutput(electronicOutputUiData, mmPinnacleEO, drawingSheetId, logFileName);
        m_DataMgr.RefreshDisplayExtendedLegDimensionsInMultipleRows(drawingSheetId);
        return returnMsg;
      }
      catch (Exception ex)
      {
        returnMsg = ex.Message;
        m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData?.OutputPath, logFileName);
        return returnMsg;
      }
    }

    /// <summary>
    /// This methode writes the UI input data to the Pinnacle UI data model.
    /// </summary>
    /// <param name="mmPinnacleInputData">Data to be written.</param>
    /// <returns>Written data in the Pinnacle UI data model.</returns>
    private PinnacleEOUiData GetPinnacleUiData(MmPinnacleElectronicOutputUiData mmPinnacleInputData)
    {
      // Copies the five fields the writer model shares with the API input, one to one; nothing is
      // checked or converted here.
      return new PinnacleEOUiData
      {
        JobNumber = mmPinnacleInputData.JobNumber,
        Grade = mmPinnacleInputData.Grade,
        SacCode = mmPinnacleInputData.SacCode,
        Description = mmPinnacleInputData.Description,
        JobName = mmPinnacleInputData.JobName,
      };
    }

    /// <summary>
    /// Write pinnacle file as electronic output
    /// </summary>
    /// <param name="electronicOutputUiData">electronic output data as input.</param>
    /// <param name="mmPinnacleEO">Pinnacle electronic output UI input data.</param>
    /// <param name="dwgSheetId">drawing sheet id.</param>
    /// <param name="logFileName">log file name.</param>
    /// <returns>result message.</returns>
    private string WritePinnacleElectronicOutput(MmElectronicOutputUiData electronicOutputUiData, MmPinnacleElectronicOutputUiData mmPinnacleEO, int dwgSheetId, string logFileName)
    {
      string returnMsg;
      try
      {
        MmBarmark[] allBarMarks = null;
        MmBarset[] allBarSets = null;
        m_DataMgr.GetAllBarMarksAndBarsetsOfDrawingSheet(dwgSheetId, ref allBarMarks, ref allBarSets);
        if (allBarSets == null || allBarSets.Length == 0)
        {
          returnMsg = ElectronicOutputResources.Electronic_Output_Warning_Empty_Bar_Set;
          m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData.OutputPath, logFileName);
          return returnMsg;
        }

        // Here auto-combining runs without checking the ElectronicOutput switch and without
        // refreshing the schedule view, unlike the CSF and text routes.
        m_DataMgr.AutoCombine(EAutocombine.eActiveAutocombine, electronicOutputUiData.DrawingSheetNo);
        // Job1 in C:\Out becomes C:\Out\Job1.PIN.
        var outputFileName = electronicOutputUiData.OutputFileName + ".PIN";
        var outputFilePath = Path.Combine(electronicOutputUiData.OutputPath, outputFileName);
        var sePinnacle = new MaterialManager.ScheduledElectronicFiles.SEFPinnacle { MmDataManager = m_DataMgr };
        sePinnacle.SetDrawing(new[] { electronicOutputUiData.DrawingSheetNo });
        sePinnacle.SetPath(outputFilePath);

        var pinnacleUiData = GetPinnacleUiData(mmPinnacleEO);
        // The writer reports failure by returning false with its reason in the out message; that
        // reason is logged and returned as is.
        if (!sePinnacle.WriteEOPinnacleData(pinnacleUiData, out returnMsg))
        {
          m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData.OutputPath, logFileName);
          return returnMsg;
        }

        if (electronicOutputUiData.ShowUiMsgBox)
        {
          MessageBox.Show(ElectronicOutputResources.Electronic_Output_Infromation_Electronic_Output_success_message, m_DataMgr.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        returnMsg = string.Format(CultureInfo.InvariantCulture, ElectronicOutputResources.Electronic_Output_Infromation_Electronic_Output_success, outputFileName, electronicOutputUiData.OutputPath);
        m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData.OutputPath, logFileName);
        return returnMsg;
      }
      catch (Exception ex)
      {
        returnMsg = ex.Message;
        m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData?.OutputPath, logFileName);
        return returnMsg;
      }
    }

    /// <summary>
    /// Generate Schnell file as electronic output for scheduled data.
    /// </summary>
    /// <param name="electronicOutputUiData">The electronic output data to be generated.</param>
    /// <returns>Field which indicates whether Electronic output generated successfully or not.</returns>
    public string GenerateSchnellElectronicOutput(MmElectronicOutputUiData electronicOutputUiData)
    {
      string returnMsg;
      const string logFileName = "Schnell Result.log";
      try
      {
        if (electronicOutputUiData == null)
        {
          // Formatting with no arguments only resolves brace escapes in the resource text.
          returnMsg = string.Format(CultureInfo.InvariantCulture, ElectronicOutputResources.Electronic_Output_Warning_Schnell_Input_data_Null);
          return returnMsg;
        }

        if (!Directory.Exists(electronicOutputUiData.OutputPath))
        {
          returnMsg = string.Format(CultureInfo.InvariantCulture, ElectronicOutputResources.Electronic_Output_Warning_OutputPath_NotExist, electronicOutputUiData.OutputPath);
          return returnMsg;
        }

        returnMsg = m_DataMgr.ValidateElectronicOutputUiData(electronicOutputUiData);
        if (!string.IsNullOrEmpty(returnMsg))
        {
          m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData.OutputPath, logFileName);
          return returnMsg;
        }

        var drawingSheetId = 0;
        m_DataMgr.GetDrawingSheetId(electronicOutputUiData.DrawingSheetNo, ref drawingSheetId);
        m_DataMgr.DeleteAllExtendedBarmarkBlankScheduleLines(drawingSheetId);
        // The writer runs between the blank-line deletion and the display refresh, exactly as in
        // the other Generate methods.
        returnMsg = WriteSchnellElectronicOutput(electronicOutputUiData, drawingSheetId, logFileName);
        m_DataMgr.RefreshDisplayExtendedLegDimensionsInMultipleRows(drawingSheetId);
        return returnMsg;
      }
      catch (Exception ex)
      {
        returnMsg = ex.Message;
        m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData?.OutputPath, logFileName);
        return returnMsg;
      }
    }

    /// <summary>
    /// Write schnell file as electronic output
    /// </summary>
    /// <param name="electronicOutputUiData">electronic output data as input.</param>
    /// <param name="dwgSheetId">drawing sheet id.</param>
    /// <param name="logFileName">log file name.</param>
    /// <returns>result message.</returns>
    private string WriteSchnellElectronicOutput(MmElectronicOutputUiData electronicOutputUiData, int dwgSheetId, string logFileName)
    {
      // Empty rather than unassigned because the writer below takes it by ref.
      string returnMsg = string.Empty;
      try
      {
        MmBarmark[] allBarMarks = null;
        MmBarset[] allBarSets = null;
        m_DataMgr.GetAllBarMarksAndBarsetsOfDrawingSheet(dwgSheetId, ref allBarMarks, ref allBarSets);
        if (allBarSets == null || allBarSets.Length == 0)
        {
          returnMsg = ElectronicOutputResources.Electronic_Output_Warning_Empty_Bar_Set;
          m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData.OutputPath, logFileName);
          return returnMsg;
        }

        if (m_DataMgr.ElectronicOutput)
        {
          m_DataMgr.AutoCombine(EAutocombine.eActiveAutocombine, electronicOutputUiData.DrawingSheetNo);
          m_DataMgr.RefreshScheduleView();
        }

        // The text export uses a lower-case .txt extension, e.g. Job1 becomes Job1.txt in the
        // output folder.
        var outputFileName = electronicOutputUiData.OutputFileName + ".txt";
        var outputFilePath = Path.Combine(electronicOutputUiData.OutputPath, outputFileName);

        // DrawingSheetNumber goes through m_MainForm.DoubleQuotes, so this export needs the main
        // form; before DisplayMaterialManager has created it, the resulting exception text becomes
        // the returned message.
        var seoSchnell = new MaterialManager.ScheduledElectronicFiles.SEOSchnell { MmDataManager = m_DataMgr, OutputPath = outputFilePath, DrawingSheetNumber = m_MainForm.DoubleQuotes(electronicOutputUiData.DrawingSheetNo) };
        // Shape geometry the writer reports is forwarded to COM subscribers of SchnellOutput
        // through OnMainFormSchnellOutputCalled.
        seoSchnell.SchnellOutput += OnMainFormSchnellOutputCalled;

        // A false result carries the writer's error in returnMsg, which is logged and returned
        // without showing the success dialog.
        if (!seoSchnell.WriteSchnellOutputToFile(ref returnMsg))
        {
          m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData.OutputPath, logFileName);
          return returnMsg;
        }

        if (electronicOutputUiData.ShowUiMsgBox)
        {
          MessageBox.Show(ElectronicOutputResources.Electronic_Output_Infromation_Electronic_Output_success_message, m_DataMgr.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        returnMsg = string.Format(CultureInfo.InvariantCulture, ElectronicOutputResources.Electronic_Output_Infromation_Electronic_Output_success, outputFileName, electronicOutputUiData.OutputPath);
        m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData.OutputPath, logFileName);
        return returnMsg;
      }
      catch (Exception ex)
      {
        returnMsg = ex.Message;
        m_DataMgr.WriteLogMessage(returnMsg, electronicOutputUiData?.OutputPath, logFileName);
        return returnMsg;
      }
    }
    #endregion
        /// <summary>
        /// Events relayed from the main form to COM clients; each is raised only through its On*
        /// method further down, which first checks that a subscriber exists.
        /// </summary>
        public event ReleaseOrderedDelegate ReleaseOrdered;
    public event ReleaseUnOrderedDelegate ReleaseUnOrdered;
    public event InvalidateSODDelegate InvalidateSOD;
    public event MmEventHandlerWithStringParam ConfigFileChanged;
    public event CadsRcTotalWeightDelegate CadsRcTotalWeightEventInMMLib;
    public event MoveControlToCadsRcDelegate MoveControlToCadsRcEventInMMLib;
    public void TestMethod()
    { 
    }
    /// <summary>
    /// Parameterless so COM can create the object; all state arrives afterwards through
    /// SetDataManager, SetDatabase and the other setters.
    /// </summary>
    public MaterialManagerLib()
    {
    }
    public void ShowDSViewer()
    {
      // The viewer runs modally on the current data manager, so this call returns only when it
      // closes.
      var dsViewer = new DSViewer(m_DataMgr);
      dsViewer.ShowDialog();
    }

    public void SetDataManager(IMaterialDataManager dm)
    {
      // The cast requires the concrete MaterialDataManager: another implementation of the
      // interface throws InvalidCastException, while null is accepted and leaves the manager unset
      // without hooking any event.
      m_DataMgr = (MaterialDataManager)dm;
      if (m_DataMgr != null)
        m_DataMgr.ScheduleRefreshed += OnScheduleRefreshed;
      if (m_MainForm != null)
        m_MainForm.MmDataManager = (MaterialDataManager)dm;
    }

    /// <summary>
    /// Only hands the current manager to an existing form and marks it for reload; without a form
    /// it does nothing, and DisplayMaterialManager clears the flag again before rebuilding the
    /// trees.
    /// </summary>
    public void LoadDataForMaterialManager()
    {
      if (m_MainForm != null)
      {
        m_MainForm.MmDataManager = m_DataMgr;
        m_MainForm.m_bReloadData = true;
      }
    }

    public void DisplayMaterialManager()
    {
      // Handlers in this block are attached only while isMmShown is false, so showing the same
      // form again does not duplicate them; a close resets the flag together with the form.
      if (!isMmShown)
      {
        if (m_MainForm == null)
        {
          m_MainForm = new MainForm();
          m_MainForm.MmLib = this;
          m_MainForm.m_bRefresh = true;
          // m_DataMgr must be set by now, since the stock bar optimiser permission is read from it
          // for the new form.
          m_MainForm.IsCSBOLicensed = m_DataMgr.IsStockBarOptimiserAllowed;
        }
        m_MainForm.ReleaseOrdered += OnReleaseOrdered;
        m_MainForm.ReleaseUnOrdered += OnReleaseUnOrdered;
        m_MainForm.GetTotalWeightInCadsRc += OnGetTotalWeightInCadsRc;
        m_MainForm.MoveControlToCadsRc += OnMoveControlToCadsRc;
        m_MainForm.ReleaseOrdering += OnReleaseOrdering;
        m_MainForm.BarSchedulePreview += OnBarSchedulePreview;
        m_MainForm.InvalidateSOD += OnInvalidateSOD;
        m_MainForm.ConfigFileChanged += OnConfigFileChanged;
        m_MainForm.ConfigFileSaved += OnConfigFileSaved;
        m_MainForm.DimSketchChanged += OnDimensionSketchChanged;
        m_MainForm.LabelColourChanged += OnLabelColourChanged;
        m_MainForm.RefreshOffcutList += OnRefreshOffcutList;
        m_MainForm.SchnellOutput += OnMainFormSchnellOutputCalled;
        m_MainForm.SelectBarset += OnSelectBarset;
        m_MainForm.EditBarsinPropertyPalette += OnEditBarsinPropertyPalette;
        isMmShown = true;
      }
      // The remaining assignments run on every call, so a repeated display picks up the current
      // data manager, database and directories.
      m_MainForm.ConfigurationDialogLoaded += OnConfigDialogLoaded;
      m_MainForm.MmDataManager = m_DataMgr;
      m_MainForm.DataBaseName = m_sDatabase;
      m_MainForm.ValidateSearchRibbonItem();
      // The registry key may be null; it serves only as the fallback source for the working
      // directory and is handed to the form as is.
      RegistryKey key = m_DataMgr.GetRegistryKey(true);
      m_sWorkingDir = m_DataMgr.ClientWorkingDirectory;
      // The data manager's client working directory wins; only when it is empty and the key exists
      // is the directory built from the ExeDir value plus a fixed subfolder ending in a backslash.
      if (string.IsNullOrEmpty(m_DataMgr.ClientWorkingDirectory) && (key != null))
      {
        var val = key.GetValue("ExeDir");
        m_sWorkingDir = val + @"\CADS-RC\";
      }
      m_MainForm.WorkingDirectory = m_sWorkingDir;
      // The form receives m_sClientWorkingDir, the value set through ClientWorkingDirectory, not
      // the directory just taken from the data manager.
      m_MainForm.ClientWorkingDirectory = m_sClientWorkingDir;
      m_MainForm.KeyWorkingDir = key;
      m_MainForm.iStandAlone = m_iStandAlone;

      m_MainForm.m_bReloadData = false;
      // The current sheet is saved before the trees are rebuilt and restored if the rebuild
      // changed it, so the user's selected sheet survives the refresh.
      var currentDrawingSheet = m_DataMgr.CurrentDrawingSheet;
      m_MainForm.RefreshAllTreeView();
      if(m_DataMgr.CurrentDrawingSheet != currentDrawingSheet)
      {
        m_DataMgr.CurrentDrawingSheet = currentDrawingSheet;
      }
      m_MainForm.SetFocusForCurrentsheettreeview();
      m_MainForm.SetVisibilityForBtnDisplayExtendedLegDimsInMultipleRows();
      // The form is made visible and then given to the host as a modeless dialog, or shown
      // directly when no host module is loaded.
      m_MainForm.Visible = true;
      ShowAcadModelessDialog(m_MainForm);
      m_MainForm.SetDisplayStatusOfExtdBarDimsColumnsInGridView(true,true);
      // Applied only when the data manager's IsBs86662020Enabled flag is set.
      if (m_MainForm.MmDataManager.IsBs86662020Enabled)
      {
        m_MainForm.EnableDisableRLegInUk();
      }
    }

    /// <summary>
    /// Relays to COM subscribers without exception handling, so an exception from a subscriber
    /// propagates back into the form.
    /// </summary>
    void OnMoveControlToCadsRc(string moveControl)
    {
      if (MoveControlToCadsRcEventInMMLib != null)
      {
        MoveControlToCadsRcEventInMMLib(moveControl);
      }
    }

    /// <summary>
    /// Same pattern as OnMoveControlToCadsRc: subscriber exceptions are not caught here.
    /// </summary>
    void OnGetTotalWeightInCadsRc(string temp)
    {
      if (CadsRcTotalWeightEventInMMLib != null)
      {
        CadsRcTotalWeightEventInMMLib(temp);
      }
    }

    public void ShowMMDialog()
    {
      // Identical to DisplayMaterialManager.
      DisplayMaterialManager();
    }

    /// <summary>
    /// Changes only an existing form: 0 minimises, 1 maximises, 2 restores and any other value
    /// leaves the state alone; without a form nothing happens, not even creation.
    /// </summary>
    public void ShowMMDialog(int windowState)
    {
      if (m_MainForm != null)
      {
        if (!m_MainForm.Visible)
        {
          m_MainForm.Visible = true;
        }
        m_MainForm.Activate();
        switch (windowState)
        {
          case 0:
            m_MainForm.WindowState = FormWindowState.Minimized;
            break;
          case 1: // maximize
            m_MainForm.WindowState = FormWindowState.Maximized;
            break;
          case 2:
            m_MainForm.WindowState = FormWindowState.Normal;
            break;
          default:
            break;
        }
      }
    }
    public bool GetDialogStatus()
    {
      // True only for a form that exists, is not disposed and is visible; a hidden form reports
      // false.
      if ((this.m_MainForm != null) && (!m_MainForm.IsDisposed) && (m_MainForm.Visible))
        return true;
      else
      return false;
    }

    public string GetWorkingDirectory()
    {
      return m_sWorkingDir;
    }

    public void SetWorkingDirectory(string workingDir)
    {
      m_sWorkingDir = workingDir;
    }

    /// <summary>
    /// A drawing path becomes its database path, e.g. C:\Jobs\A.dwg becomes C:\Jobs\A.mdb; other
    /// paths are stored unchanged, and a null argument throws on EndsWith.
    /// </summary>
    public void SetDatabase(string database)
    {
      if (database.EndsWith(".dwg"))
      {
        database = database.Replace(".dwg", ".mdb");
      }
      m_sDatabase = database;
    }

    public void RefreshMaterialManager()
    {
      // Refreshes the view and the extended leg display only when a form exists, passing false to
      // the latter.
      if (m_MainForm != null)
      {
        m_MainForm.RefreshMMView();
        m_MainForm.RefreshDisplayExtendedLegDimensionsInMultipleRows(false);
      }
    }

    public void SetMaterialManagerAsStandAlone(int flag)
    {
      m_iStandAlone = flag;
    }

    public EDisplayMode MMDisplayMode
    {
      get { return m_eDispMode; }
      set { m_eDispMode = value; }
    }

    public void CloseMaterialManager()
    {
      // Only a visible form is closed, disposed and dropped; a hidden form stays allocated and
      // isMmShown stays true. Clearing the flag lets the next DisplayMaterialManager create a new
      // form and attach its handlers.
      if (m_MainForm != null)
      {
        if (m_MainForm.Visible == true)
        {
          m_MainForm.Close();
          m_MainForm.Visible = false;
          m_MainForm.Dispose();
          m_MainForm = null;
          isMmShown = false;
        }
      }
    }

    /// <summary>
    /// Further relayed events; ReleaseOrdering and BarSchedulePreview pass a ref bool that a
    /// subscriber can change before control returns to the form.
    /// </summary>
    public event ReleaseOrderingEventHandler ReleaseOrdering;
    public event BarSchedulePreviewEventHandler BarSchedulePreview;
    public event OnConfigurationFileSavedDelegate ConfigFileSaved;
    public event OnDimensionSketchChangedDelegate DimSketchChanged;
    public event OnLabelColourOptionChangedDelete LabelColourChanged;
    public event OnConfigDialogLoadedDelegate ConfigurationDialogLoaded;
    public event OnRefreshOffcutList RefreshOffcutList;
    public event OnSchnellOutputDelegate SchnellOutput;
    public event SelectBarsetDelegate SelectBarset;
    public event EditBarsinPropertyPaletteDelegate EditBarsinPropertyPalette;

    public string ClientWorkingDirectory
    {
      get{return m_sClientWorkingDir;}
      set { m_sClientWorkingDir = value; }
    }

    /// <summary>
    /// Hooked to the data manager's ScheduleRefreshed in SetDataManager; recalculates the form's
    /// converted total weight after each refresh and does nothing without a form.
    /// </summary>
    public void OnScheduleRefreshed(object sender, EventArgs e)
    {
      if (m_MainForm != null)
      {
        m_MainForm.GetConvertedTotalWeight();
      }
    }

    /// <summary>
    /// Forwards shape geometry from the form or a text-export writer to COM subscribers; any
    /// exception a subscriber throws, COM or otherwise, is caught and discarded so it does not
    /// unwind into the export code.
    /// </summary>
    internal void OnMainFormSchnellOutputCalled(IShapeGeometry shapeGeometry)
    {
      if (SchnellOutput != null)
      {
        try
        {
          SchnellOutput(shapeGeometry);
        }
        catch (COMException)
        {
        }
        catch (Exception ex)
        {
        }
      }
    }

    /// <summary>
    /// Forwards an ordered release number; subscriber exceptions are caught and discarded.
    /// </summary>
    internal void OnReleaseOrdered(string releaseNumber)
    {
      if (ReleaseOrdered != null)
      {
        try
        {
          ReleaseOrdered(releaseNumber);
        }
        catch (COMException)
        {
        }
        catch (Exception ex)
        {
        }
      }
    }

    /// <summary>
    /// Same pattern as OnReleaseOrdered for a release taken out of the ordered state.
    /// </summary>
    internal void OnReleaseUnOrdered(string releaseNumber)
    {
      if (ReleaseUnOrdered != null)
      {
        try
        {
          ReleaseUnOrdered(releaseNumber);
        }
        catch (COMException)
        {
        }
        catch (Exception ex)
        {

        }
      }
    }

    /// <summary>
    /// No exception handling: a subscriber's exception reaches the form. The ref flag carries the
    /// subscriber's answer back, and without subscribers it keeps the form's value.
    /// </summary>
    internal void OnReleaseOrdering(string releaseNumber, ref bool isUnLabelledBarsFoundInRelease)
    {
      if (ReleaseOrdering != null)
      {
        ReleaseOrdering(releaseNumber, ref isUnLabelledBarsFoundInRelease);
      }

    }

    /// <summary>
    /// Scope value and scope kind pass through unchanged; the ref flag works as in
    /// OnReleaseOrdering and exceptions are not caught.
    /// </summary>
    internal void OnBarSchedulePreview(string scopeObjectValue, int searchScope, ref bool isUnLabelledBarsFoundInDrawingSheet)
    {
      if (BarSchedulePreview != null)
      {
        BarSchedulePreview(scopeObjectValue, searchScope, ref isUnLabelledBarsFoundInDrawingSheet);
      }
    }

    /// <summary>
    /// Subscriber exceptions are caught and discarded, as in the other relays.
    /// </summary>
    internal void OnInvalidateSOD(string sDwgSheet)
    {
      if (InvalidateSOD != null)
      {
        try
        {
          InvalidateSOD(sDwgSheet);
        }
        catch (COMException)
        {
        }
        catch (Exception ex)
        {
        }
      }
    }

    /// <summary>
    /// Passes the configuration file name through; subscriber exceptions are discarded.
    /// </summary>
    internal void OnConfigFileChanged(string configFileName)
    {
      if (ConfigFileChanged != null)
      {
        try
        {
          ConfigFileChanged(configFileName);
        }
        catch (COMException)
        {
        }
        catch (Exception ex)
        {
        }
      }
    }

    /// <summary>
    /// Same relay pattern for a saved configuration file.
    /// </summary>
    internal void OnConfigFileSaved(string configFileName)
    {
      if (ConfigFileSaved != null)
      {
        try
        {
          ConfigFileSaved(configFileName);
        }
        catch (COMException)
        {
        }
        catch (Exception ex)
        {
        }
      }
    }

    /// <summary>
    /// Parameterless relay; subscriber exceptions are discarded.
    /// </summary>
    internal void OnDimensionSketchChanged()
    {
      if (DimSketchChanged != null)
      {
        try
        {
          DimSketchChanged();
        }
        catch (COMException)
        {
        }
        catch (Exception ex)
        {
        }
      }
    }

    /// <summary>
    /// Only a general catch here, which also covers COMException since it derives from Exception.
    /// </summary>
    internal void OnLabelColourChanged()
    {
      if (LabelColourChanged != null)
      {
        try
        {
          LabelColourChanged();
        }
        catch (Exception ex)
        {
        }
      }
    }

    /// <summary>
    /// Same single general catch as OnLabelColourChanged.
    /// </summary>
    internal void OnConfigDialogLoaded()
    {
      if (ConfigurationDialogLoaded != null)
      {
        try
        {
          ConfigurationDialogLoaded();
        }
        catch (Exception ex)
        {
        }
      }
    }
    /// <summary>
    /// Parameterless relay with the usual COM and general catches.
    /// </summary>
    internal void OnRefreshOffcutList()
    {
      if (RefreshOffcutList != null)
      {
        try
        {
          RefreshOffcutList();
        }
        catch (COMException)
        {

        }
        catch (Exception ex)
        {

        }
      }
    }
    /// <summary>
    /// A COMException from a subscriber is shown to the user in a message box; any other exception
    /// is discarded.
    /// </summary>
    internal void OnSelectBarset(IArray aBarSetId)
    {
      if (SelectBarset != null)
      {
        try
        {
          SelectBarset(aBarSetId);
        }
        catch (COMException ex)
        {
          MessageBox.Show(ex.Message);
        }
        catch (Exception ex)
        {
        }
      }
    }

    /// <summary>
    /// Called by the host to select bar set rows in the form and bring it forward; ignored when the
    /// form is missing or disposed.
    /// </summary>
    public void SelectBarsetRows(string[] barSetId)
    {
      if (m_MainForm != null && !m_MainForm.IsDisposed)
      {
        m_MainForm.SelectBarsetRows(barSetId);
        BringWindowToTop(m_MainForm.Handle);
      }
    }

    /// <summary>
    /// Same handling as OnSelectBarset: COM errors are shown, others discarded.
    /// </summary>
    internal void OnEditBarsinPropertyPalette(IArray aBarSetId)
    {
      if (EditBarsinPropertyPalette != null)
      {
        try
        {
          EditBarsinPropertyPalette(aBarSetId);

        }
        catch (COMException ex)
        {
          MessageBox.Show(ex.Message);
        }
        catch (Exception ex)
        {
        }
      }

    }

    public void EditBarsinPropertyPaletteRows(string[] barSetId)
    {

      // Same guard as SelectBarsetRows; the rows go to the property-palette editing path before
      // the window is raised.
      if (m_MainForm != null && !m_MainForm.IsDisposed)
      {
        m_MainForm.EditBarsinPropertyPaletteRows(barSetId);
        BringWindowToTop(m_MainForm.Handle);
      }
  }
    #region SmartNSP Methods
/// <summary>
/// Create Harris Electronic Output file
/// </summary>
/// <param name="drawingFilePath">Drawing file path</param>
/// <param name="displayWarning">Display warning message in case of any error</param>
/// <param name="outputFilePath">Output file path</param>
/// <param name="outputReleases">List of releases that are included in current drawing sheet, which are successfully ordered</param>
/// <param name="ignoredReleases">List of released that are not ordered due to unlabelled bars</param>
    public void CreateHarrisElectronicOutput(string drawingFilePath, bool displayWarning, ref string outputFilePath, ref string[] outputReleases, ref string[] ignoredReleases)
    {
      try
      {
        // Release status is synchronised from file before anything is read for output, with
        // warnings shown only when displayWarning is set.
        m_DataMgr.SynchronizeReleaseStatusFromFile(displayWarning);
        string strErrorMsg = string.Empty;
        bool missingItemsFound = false;
        // Bid items and then the bid structure are re-imported from file; their error text and
        // missing-item flag are reset between calls and not checked afterwards.
        m_DataMgr.ImportBidItemFromFile(false, ref strErrorMsg, false, ref missingItemsFound);
        strErrorMsg = string.Empty;
        missingItemsFound = false;
        m_DataMgr.ImportBidStructureFromFile(false, ref strErrorMsg, false, ref missingItemsFound);
        
        // Cleared up front, so a caller sees an empty path after an early return or a failed
        // write.
        outputFilePath = string.Empty;
        var harrisProductionSystem = new HarrisProductionSystem();
        harrisProductionSystem.DataManager = m_DataMgr;
        // Without write access to the drawing folder, a fixed subfolder of the user's Documents
        // folder becomes the base path.
        if (!m_DataMgr.HasWriteAccessToFolder(drawingFilePath))
        {
          drawingFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CADS\\" + "Electronic Schedule File\\");
        }

        var outputLocation = m_DataMgr.GetElectronicOutputLocationConfig(drawingFilePath);
        var filePath = string.Empty;
        // The configured location is resolved against the drawing path and passed through
        // ExtractFilePath; a false result ends the export, warning only when displayWarning is
        // set.
        var extractSuccess = m_DataMgr.ExtractFilePath(outputLocation, out filePath);
        if (!extractSuccess)
        {
          if (displayWarning)
            MessageBox.Show("Invalid file path." + "\n" + "Failed to create electronic output file.", m_DataMgr.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
          return;
        }
        harrisProductionSystem.OutPutLocation = filePath;
        // The bool overload lets the production system show its own warnings when displayWarning
        // is true; the register file follows only on success.
        if (harrisProductionSystem.CreateElectronicOutPutFile(displayWarning))
        {
          m_DataMgr.CreateReleaseRegisterFile(harrisProductionSystem.OutputReleases, displayWarning);
          outputFilePath = harrisProductionSystem.OutputFilePath;
          // outputReleases and ignoredReleases are assigned only when their lists have entries,
          // otherwise the caller's arrays come back unchanged; each entry is the ToString of the
          // list item, in list order.
          if (harrisProductionSystem.OutputReleases != null && harrisProductionSystem.OutputReleases.Count > 0)
          {
            outputReleases = new string[harrisProductionSystem.OutputReleases.Count];
            for (var i = 0; i < outputReleases.Length; i++)
            {
              outputReleases[i] = harrisProductionSystem.OutputReleases[i].ToString();
            }
          }
          if (harrisProductionSystem.IgnoredReleases != null && harrisProductionSystem.IgnoredReleases.Count > 0)
          {
            ignoredReleases = new string[harrisProductionSystem.IgnoredReleases.Count];
            for (var i = 0; i < ignoredReleases.Length; i++)
            {
              ignoredReleases[i] = harrisProductionSystem.IgnoredReleases[i].ToString();
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Any failure, from the imports to the file write, reaches COM callers as MmException with
        // the original as inner exception.
        throw new MmException(ex.Message, ex);
      }
    }


    /// <summary>
    /// Gets the name of the electronic output format setting .
    /// </summary>
    /// <returns>Returns ESD file format</returns>
    public string GetElectronicOutputformat()
    {
      var electronicOutputFormat = m_DataMgr.MmConfigManager.GetXmlTokenPath("EsdFileFormat");
      var fileFormat = m_DataMgr.MmConfigManager.GetAttribConfigValue(electronicOutputFormat, "UserVal");
      // The extension is cut from the configured label: in a label ending (.TSV) the index after
      // the parenthesis plus one skips the dot, and three characters give TSV. The label therefore
      // needs a three-letter extension right after (.
      return fileFormat.Substring(fileFormat.IndexOf('(') + 2, 3);
    }

    /// <summary>
    /// Gets whether the electronic schedule data file is to be output on save.
    /// </summary>
    /// <returns>True/False</returns>
    public bool OutputElectronicScheduleDataFileOnSave()
    {
      // Defaults to false; a missing token path or empty value also gives false, and only true in
      // any letter case turns it on.
      var electronicOutputOnSave = false;

      var strXPath = m_DataMgr.MmConfigManager.GetXmlTokenPath("EsdOnSave");
      if (!String.IsNullOrEmpty(strXPath))
      {
        var esdOnSave = m_DataMgr.MmConfigManager.GetAttribConfigValue(strXPath, "UserVal");
        if ((!String.IsNullOrEmpty(esdOnSave)) && (esdOnSave.Equals("true", StringComparison.InvariantCultureIgnoreCase)))
        {
          electronicOutputOnSave = true;
        }
      }
      return electronicOutputOnSave;
    }
    #endregion

    public bool IsStockBarOptimiserAllowed(bool isAllowed)
    {
      // The return value reports whether a data manager was there to receive the permission; the
      // argument itself does not affect it.
      bool bAllowed = false;
      if (m_DataMgr != null)
      {
        m_DataMgr.IsStockBarOptimiserAllowed = isAllowed;
        bAllowed = true;
      }
      return bAllowed;
    }
    /// <summary>
    /// Runs on drawing save: writes electronic schedule files when EsdOnSave is on and management
    /// PDFs when the management system setting matches the fixed name below. Returns false when
    /// neither is enabled, there are no sheets, or a required folder or path is unusable, and true
    /// once the enabled outputs have run.
    /// </summary>
    public bool CreateElectronicFileOnSave(string drawingFilePath, bool displayWarning, ref string outputFilePath, ref string[] outputReleases, ref string[] ignoredReleases)
    {
      outputFilePath = string.Empty;
      var strXPath = m_DataMgr.MmConfigManager.GetXmlTokenPath("EsdOnSave");
      var nodeName = "UserVal";
      var esdOnSave = m_DataMgr.MmConfigManager.GetAttribConfigValue(strXPath, nodeName);
      var strManPath = m_DataMgr.MmConfigManager.GetXmlTokenPath("Manager/ManagementSystem");
      var manSys = m_DataMgr.MmConfigManager.GetAttribConfigValue(strManPath, nodeName);
      var doCreateESDOnSave = false;
      var doCreateMFOnSave = false;

      // Exact, case-sensitive match here, so a stored True leaves the switch off, whereas
      // OutputElectronicScheduleDataFileOnSave ignores case.
      if (esdOnSave == "true")
        doCreateESDOnSave = true;

      // Management output is enabled only when the ManagementSystem value equals the fixed name,
      // compared with culture-sensitive CompareTo.
      if (manSys.CompareTo("RebarCAD Manager") == 0)
        doCreateMFOnSave = true;

      if (doCreateESDOnSave || doCreateMFOnSave)
      {
        MmDrawingSheet[] drawingSheets = null;
        // Sheets are read without refreshing the schedule; none means nothing to write and false.
        m_DataMgr.GetAllDrawingSheetsWithOutScheduleRefresh(ref drawingSheets);
        if (drawingSheets == null || drawingSheets.Length == 0)
          return false;

        // The previous cursor is kept so it can be put back after the writes at the end of the
        // method.
        var currentCursor = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;

        var electronicOutputPath = m_DataMgr.GetElectronicOutputLocationConfig(drawingFilePath);
        // Each folder is validated only when its output is enabled, so an unset management path
        // does not block schedule files and the reverse.
        if (doCreateESDOnSave)
        {
          if (string.IsNullOrEmpty(electronicOutputPath) || !BizUtility.IsOutputDirectoryValid(electronicOutputPath, m_DataMgr.ProductName, true, false))
            return false;
        }

        var managementFilePath = m_DataMgr.GetManagementOutputLocationConfig(drawingFilePath);
        if (doCreateMFOnSave)
        {
          if (string.IsNullOrEmpty(managementFilePath) || !BizUtility.IsOutputDirectoryValid(managementFilePath, m_DataMgr.ProductName, true, false))
            return false;
        }

        var filePath = string.Empty;
        // The electronic path is extracted whenever either output is enabled; a failure here ends
        // the method with false before any file is written.
        var extractSuccess = m_DataMgr.ExtractFilePath(electronicOutputPath, out filePath);
        if (!extractSuccess)
        {
          if (displayWarning)
            MessageBox.Show("Invalid file path." + "\n" + "Failed to create electronic output file.", m_DataMgr.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
          return false;
        }
        // Later names are built by plain concatenation with this path, so it should end in a
        // backslash: C:\ESD\ with sheet S1 gives C:\ESD\S1.csf.
        electronicOutputPath = filePath;

        #region Electronic output file format
        strXPath = m_DataMgr.MmConfigManager.GetXmlTokenPath("EsdFileFormat");
        nodeName = "UserVal";
        var fileFormat = m_DataMgr.MmConfigManager.GetAttribConfigValue(strXPath, nodeName);
        if (doCreateESDOnSave)
        {
          // Release status is synchronised from file without warnings before any format is
          // written.
          m_DataMgr.SynchronizeReleaseStatusFromFile(false);
          // The TSV format covers all releases in one run, so it is written once rather than per
          // sheet; its register file is written only after the file succeeded.
          if (fileFormat.Equals("Harris File Output (.TSV)", StringComparison.InvariantCultureIgnoreCase))
          {
            var harrisProductionSystem = new HarrisProductionSystem();
            harrisProductionSystem.DataManager = m_DataMgr;
            harrisProductionSystem.OutPutLocation = electronicOutputPath;
            if (harrisProductionSystem.CreateElectronicOutPutFile(displayWarning))
            {
              outputFilePath = harrisProductionSystem.OutputFilePath;
              if (harrisProductionSystem.OutputReleases != null && harrisProductionSystem.OutputReleases.Count > 0)
              {
                outputReleases = new string[harrisProductionSystem.OutputReleases.Count];
                for (var i = 0; i < outputReleases.Length; i++)
                {
                  outputReleases[i] = harrisProductionSystem.OutputReleases[i].ToString();
                }
              }
              if (harrisProductionSystem.IgnoredReleases != null && harrisProductionSystem.IgnoredReleases.Count > 0)
              {
                ignoredReleases = new string[harrisProductionSystem.IgnoredReleases.Count];
                for (var i = 0; i < ignoredReleases.Length; i++)
                {
                  ignoredReleases[i] = harrisProductionSystem.IgnoredReleases[i].ToString();
                }
              }
              m_DataMgr.CreateReleaseRegisterFile(harrisProductionSystem.OutputReleases, displayWarning);
            }
          }
          else
          {
            // Every other format writes one file per drawing sheet, named after the sheet number.
            for (var indx = 0; indx < drawingSheets.Length; indx++)
            {
              var selDSNos = new String[1];
              selDSNos[0] = drawingSheets[indx].DrawingSheetNo;
              #region No drawing sheet defined
              // The UNASSIGNED sheet is skipped; CompareTo here is culture-sensitive and
              // case-sensitive.
              if (selDSNos[0].CompareTo("UNASSIGNED") != 0)
              {

                // The switch matches the configured label exactly; an unrecognised label writes
                // nothing for the sheet, and two labels each lead to the SDI and the CSF writer.
                switch (fileFormat)
                {
                  case "SteelPAC File Output (.SDI)":
                  case "Ariadis File Output (.SDI)":
                    var configFileName = "Configuration/ReleaseOrder/ProductionOutputConfig/SteelPAC/SteelPACPOConfigFileName";
                    var parentNodePath = "Configuration/ReleaseOrder/ProductionOutputConfig/SteelPAC/SteelPACData";
                    var soleXMLFilePath = "SteelPACData/SteelPACUiData/ProdOutputSettings";
                    // The production-output configuration file is obtained from these three
                    // configuration paths before the data is gathered.
                    var configFile = m_DataMgr.UpdateAndGetPoConfigFileName(configFileName, parentNodePath, soleXMLFilePath);
                    var outputFilePathForSteelPAC = electronicOutputPath + selDSNos[0] + ".sdi";
                    var unitsManager = new PoUnitsManager();
                    // The data is gathered through a provider bound to the data manager and a
                    // units manager; the same units manager goes to the writer, so gathering and
                    // writing share one unit setup.
                    var prodOutputData = new ProductionOutputData((IProductionOutputDataProvider)new ProductionOutputDataProvider(m_DataMgr, unitsManager), selDSNos, outputFilePathForSteelPAC, configFile);
                    // The data passes through the static MainForm helper before writing, so any
                    // dimension it clears is absent from the .sdi file.
                    MainForm.ClearRDimFromProductionOutputDataIfUkAndNoExtendedLicense(m_DataMgr, prodOutputData);
                    var steelPAC = new SteelPACOutputWriter(prodOutputData, unitsManager);
                    steelPAC.WriteDataWhileSaving(outputFilePathForSteelPAC);
                    break;

                  case "Pinnacle File Output (.PIN)":
                    var sePinnacle = new MaterialManager.ScheduledElectronicFiles.SEFPinnacle { MmDataManager = m_DataMgr };
                    sePinnacle.SetDrawing(selDSNos);
                    sePinnacle.SetPath(electronicOutputPath + selDSNos[0] + ".pin");
                    sePinnacle.ShowFile();
                    break;

                  case "CADS-RC Standard File Output (.CSF)":
                  case "RebarCAD Standard File Output (.CSF)":
                    var seCSF = new MaterialManager.ScheduledElectronicFiles.SEFCSF { MmDataManager = m_DataMgr };
                    seCSF.SetDataBase(m_sDatabase);
                    seCSF.SetDrawing(selDSNos);
                    seCSF.SetPath(electronicOutputPath + selDSNos[0] + ".csf");
                    seCSF.ShowFile();
                    break;

                  case "Schnell File Output (.TXT)":
                    // Errors from one sheet's text output are caught and discarded, so the loop
                    // carries on with the next sheet.
                    try
                    {
                      // A break inside the try leaves the switch, skipping a sheet whose number is
                      // empty.
                      if (string.IsNullOrEmpty(selDSNos[0]))
                        break;
                      // On save the writer gets the folder rather than a file path and the raw
                      // sheet number, with IsCalledFromOnSave set; the API export instead passes a
                      // full file path and a quoted number.
                      var seoSchnell = new MaterialManager.ScheduledElectronicFiles.SEOSchnell
                                           {
                                             DrawingSheetNumber = selDSNos[0],
                                             IsCalledFromOnSave = true,
                                             MmDataManager = m_DataMgr,
                                             OutputPath = electronicOutputPath
                                           };
                      
                      seoSchnell.SchnellOutput += OnMainFormSchnellOutputCalled;
                      seoSchnell.WriteSchnellOutputToFile();
                    }
                    catch (COMException)
                    {
                    }
                    catch (Exception ex)
                    {
                    }
                    break;
                }
              }
              #endregion No drawing sheet defined
            }
          }
        }
        #endregion Electronic output file format
        if (doCreateMFOnSave)
        {
          // ManagementSystemFile chooses between one PDF per sheet and one combined PDF; only the
          // exact per-sheet label, ignoring case, selects separate files.
          strXPath = m_DataMgr.MmConfigManager.GetXmlTokenPath("Manager/ManagementSystemFile");
          nodeName = "UserVal";
          var mgtFile = m_DataMgr.MmConfigManager.GetAttribConfigValue(strXPath, nodeName);
          var createSeperate = false;
          if (mgtFile.Equals("Create separate file per drawing sheet", StringComparison.OrdinalIgnoreCase))
            createSeperate = true;
          #region Management output file
          if (createSeperate)
          {
            foreach (var drawingSheet in drawingSheets)
            {
              MmBarset[] barSets = null;
              MmBarmark[] barMarks = null;
              // In per-sheet mode a PDF is produced only for sheets whose bar set array came back
              // non-null.
              m_DataMgr.GetAllBarMarksAndBarsetsOfDrawingSheet(drawingSheet.DrawingSheetId, ref barMarks, ref barSets);
              if (barSets != null)
                GeneratePDFOutput(new List<string> { drawingSheet.DrawingSheetNo }, managementFilePath, createSeperate);
            }
          }
          else
          {
            // Combined mode lists every sheet, including UNASSIGNED and sheets without bar sets.
            List<string> lsDwgSheet = new List<string>();
            foreach (var drawingSheet in drawingSheets)
            {
            lsDwgSheet.Add(drawingSheet.DrawingSheetNo);
          }   
            GeneratePDFOutput(lsDwgSheet, managementFilePath, createSeperate);
          }
          #endregion Management output file
        }
        // The saved cursor is restored here, after both outputs have run.
        Cursor.Current = currentCursor;
        return true;
      }
      return false;
    }

    /// <summary>
    /// Per-sheet files are named folder + drawing name + "_ " + first sheet, e.g. C:\M\ with
    /// Job.dwg and S1 gives C:\M\Job_ S1.pdf; combined output gives C:\M\Job.pdf. The folder is
    /// concatenated, so it needs a trailing backslash.
    /// </summary>
    private void GeneratePDFOutput(List<string> selDSNos, string pdfFilePath, bool isSeperatePdfFileFormat)
    {
      var dwgName = string.Empty;
      var pdf = new SEFPDF();
      pdf.MmDataManager = m_DataMgr;
      // The drawing file name comes back by ref from the data manager and is cut to its base name
      // without folder or extension.
      pdf.MmDataManager.GetDrawingFileName(ref dwgName);
      dwgName = Path.GetFileNameWithoutExtension(dwgName);
      pdf.SetDrawing(selDSNos);
      if (isSeperatePdfFileFormat)
        pdf.SetPath(pdfFilePath + dwgName + "_ " + selDSNos.First() + ".pdf");
      else
        pdf.SetPath(pdfFilePath + dwgName + ".pdf");
      pdf.IsSeperatePdfFileFormat = isSeperatePdfFileFormat;
      pdf.ShowFile();
    }

    /// <summary>
    /// Writes one PDF per drawing sheet when the management system setting matches;
    /// ManFileLocation, when set, replaces drawingFilePath as the folder. Names are folder + sheet
    /// number + .pdf, e.g. C:\M\ with S2 gives C:\M\S2.pdf.
    /// </summary>
    public bool GeneratePDFOnSave(string drawingFilePath)
    {
      var strXPath = m_DataMgr.MmConfigManager.GetXmlTokenPath("Manager/ManagementSystem");
      var nodeName = "UserVal";
      var manSys = m_DataMgr.MmConfigManager.GetAttribConfigValue(strXPath, nodeName);
      if (manSys.CompareTo("RebarCAD Manager") == 0)
      {
        strXPath = m_DataMgr.MmConfigManager.GetXmlTokenPath("Manager/ManFileLocation");
        nodeName = "UserVal";
        var manFileLoc = m_DataMgr.MmConfigManager.GetAttribConfigValue(strXPath, nodeName);

        MmDrawingSheet[] drawingSheets = null;
        m_DataMgr.GetAllDrawingSheetsWithOutScheduleRefresh(ref drawingSheets);
        if (drawingSheets == null || drawingSheets.Length == 0)
          return false;
        Cursor.Current = Cursors.WaitCursor;

        if (!string.IsNullOrEmpty(manFileLoc))
          drawingFilePath = manFileLoc;
        for (var i = 0; i < drawingSheets.Length; i++)
        {
          var drawingSheetsNo = new List<string>();
          drawingSheetsNo.Add(drawingSheets[i].DrawingSheetNo);
          var pdf = new SEFPDF { MmDataManager = m_DataMgr };
          pdf.SetDrawing(drawingSheetsNo);
          pdf.SetPath(drawingFilePath + drawingSheetsNo[0] + ".pdf");
          pdf.ShowFile();
        }
        return true;
      }
      return false;
    }

    #region Latebinding - ActiveX control compatiability
    /// <summary>
    /// Shows a form as a modeless dialog of the host CAD application when its acmgd.dll module is
    /// loaded, using reflection so this library needs no compile-time reference to it.
    /// </summary>
    public static void ShowAcadModelessDialog(Form formDialog)
    {
      // Each loaded assembly is searched for the acmgd.dll module; the first whose Application
      // type has a ShowModellessDialog overload accepting this form's type is invoked statically,
      // and that ends the search.
      foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
      {
        var acMgdModule = assembly.GetModule("acmgd.dll");
        if (acMgdModule == null) continue;
        var appType = acMgdModule.GetType("Autodesk.AutoCAD.ApplicationServices.Application");
        if (appType == null) continue;
        var showModellessDialogMethod = appType.GetMethod("ShowModellessDialog", new[] { formDialog.GetType() });
        if (showModellessDialogMethod == null) continue;
        if (showModellessDialogMethod.Name != "ShowModellessDialog") continue;
        var parameters = new object[] { formDialog };
        showModellessDialogMethod.Invoke(null, parameters);
        return;
      }

      // Without the host module, or without a matching method, the form is shown as an ordinary
      // modeless window.
      formDialog.Show();
    }

    /// <summary>
    /// Same search for ShowModalDialog; the invoked result is cast to DialogResult, and without the
    /// host the form runs through ShowDialog.
    /// </summary>
    public static DialogResult ShowAcadModalDialog(Form formDialog)
    {
      foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
      {
        var acMgdModule = assembly.GetModule("acmgd.dll");
        if (acMgdModule == null) continue;
        var appType = acMgdModule.GetType("Autodesk.AutoCAD.ApplicationServices.Application");
        if (appType == null) continue;
        var showModalDialogMethod = appType.GetMethod("ShowModalDialog", new[] { formDialog.GetType() });
        if (showModalDialogMethod == null) continue;
        if (showModalDialogMethod.Name != "ShowModalDialog") continue;
        var parameters = new object[] { formDialog };
        return (DialogResult)showModalDialogMethod.Invoke(null, parameters);
      }

      return formDialog.ShowDialog();
    }
    #endregion Latebinding - ActiveX control compatiability

    public void RefreshMaterialManagerForConfigChanges(bool refreshMM)
    {
      // Updates the grid for configuration changes only on a visible form, passing refreshMM
      // through.
      if (m_MainForm != null && m_MainForm.Visible)
      {
        m_MainForm.UpdateGridForConfigChanges(refreshMM);
      }
    }
    /// <summary>
    /// Invokes the Material Manager with other dialogs.
    /// </summary>
    public void InvokeMmWithOtherDialogs(MmDialogs dialogId)
    {
      // A live form is shown, activated and restored to normal size; otherwise
      // DisplayMaterialManager creates or re-shows it before the requested dialog opens.
      if (m_MainForm != null && !m_MainForm.IsDisposed)
      {
        m_MainForm.Visible = true;
        m_MainForm.Activate();
        m_MainForm.WindowState = FormWindowState.Normal;
      }
      else
      {
        DisplayMaterialManager();
      }
      m_MainForm.InvokeOtherDialogs(dialogId);
    }
    /// <summary>
    /// Reset the XML file to default
    /// </summary>
    /// <returns>Whether XML is reset or not</returns>
    public bool ResetConfigXMLFile()
    {
      try
      {
        // Without a form there is nothing to reload, so false is returned.
        if (m_MainForm == null)
        {
          return false;
        }
        // After the configuration file reloads, revision marks are recomputed from it and both
        // grids rebind; true is returned once a form exists and no exception occurred.
        if (m_MainForm.LoadConfigurationXMLFile(true))
        {
          m_MainForm.MmDataManager.UpdateAllRevisionMarksAsPerConfiguration();
          m_MainForm.GridCtrlSchedulePage.RefreshDataSource();
          m_MainForm.BarsetViewsGridControl.RefreshDataSource();
        }
        return true;
      }
      catch (Exception ex)
      { 
        // Failures reach COM callers as MmException with the original exception inside.
        throw new MmException(ex.Message, ex);
      }
    }

    #region Order Production Data

    /// <summary>
    /// Order Materials for Canada.
    /// </summary>
    /// <param name="orderData">Order data.</param>
    /// <param name="successfullyOrderedReleases">Successfully order releases.</param>
    /// <returns>Importing information.</returns>
    public string OrderMaterialsCanada(MmOrderData orderData, ref string[] successfullyOrderedReleases)
    {
      string returnMsg;
      if (orderData == null)
      {
        returnMsg = string.Format("Set all the required data for Canada Wide production system.");
        return returnMsg;
      }

      if (!Directory.Exists(orderData.OutputPath))
      {
        returnMsg = string.Format(CultureInfo.InvariantCulture, OrderMaterialResources.OrderMaterial_Warning_OutputPath_NotExist, orderData.OutputPath);
        return returnMsg;
      }

      // The result log in the output folder is opened for appending, so earlier runs' entries
      // stay; the using block closes it on every return path inside.
      using (var streamWriter = new StreamWriter(Path.Combine(orderData.OutputPath, "CanadaWideResult.log"), true))
      {
        // This .wid route accepts one release order entry; two or more are refused and the refusal
        // is logged.
        if (orderData.ReleaseOrderDataList.Count > 1)
        {
          returnMsg = string.Format(OrderMaterialResources.OrderMaterial_Warning_Multiple_Release_Not_Supported, "Canada Wide");
          streamWriter.Write(returnMsg);
          return returnMsg;
        }
        returnMsg = m_DataMgr.ValidateOrderData(orderData);
        if (!string.IsNullOrEmpty(returnMsg))
        {
          streamWriter.Write(returnMsg);
          return returnMsg;
        }

        // Release names come from the order entries; GetUnOrderedReleases narrows them to those
        // not yet ordered, and only those are checked and written.
        var releasesToBeOrdered = m_DataMgr.GetReleaseNumbersFromReleaseOrderData(orderData.ReleaseOrderDataList);
        List<string> unorderedReleases;
        m_DataMgr.GetUnOrderedReleases(releasesToBeOrdered, out unorderedReleases);
        string[] incompleteBarsReleaseNames = null;
        // True means incomplete bar sets were found and nothing is written; false fills the ref
        // array with the release names to order.
        if (m_DataMgr.IsAnyIncompleteBarsets(unorderedReleases.ToArray(), ref incompleteBarsReleaseNames, OutputSystemTypeEnum.Canada_Wide_System))
        {
          returnMsg = OrderMaterialResources.OrderMaterial_Api_Warn_IncompleBars;
          streamWriter.Write(returnMsg);
          return returnMsg;
        }

        var canadaWideFilePath = Path.Combine(orderData.OutputPath, orderData.OutputFileName + ".wid");
        var projectNumber = orderData.ReleaseOrderDataList[0].UniqueOrderNo;

        // With no release left to order only the log entry is written and its text returned; no
        // file is produced.
        if (incompleteBarsReleaseNames == null || incompleteBarsReleaseNames.Length == 0)
        {
          m_DataMgr.WriteLogMessage(releasesToBeOrdered, unorderedReleases, canadaWideFilePath, ref returnMsg, streamWriter);
          return returnMsg;
        }

        // Bars are combined for production output before release ids are resolved and the file is
        // written.
        m_DataMgr.CombineBarsForProductionOutput(false);

        var poCanada = new POCanada
        {
          MmDataManager = m_DataMgr
        };

        var index = 0;
        var releaseIds = new int[incompleteBarsReleaseNames.Length];

        // Names map to ids by position, e.g. R1 and R2 fill releaseIds[0] and releaseIds[1] in
        // that order.
        foreach (var releaseName in incompleteBarsReleaseNames)
        {
          m_DataMgr.GetReleaseId(releaseName, ref releaseIds[index]);
          index++;
        }

        poCanada.SetReleaseIds(releaseIds.ToList());
        poCanada.SetPath(canadaWideFilePath);
        poCanada.ShowFile();

        // Assigned only on this path; every earlier return leaves the caller's array untouched.
        successfullyOrderedReleases = incompleteBarsReleaseNames;

        if (orderData.ShowUiMsgBox)
        {
          MessageBox.Show(OrderMaterialResources.OrderMaterial_Api_SuccessfullyOrdered, m_DataMgr.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // The log pairs requested and unordered releases with the output file; returnMsg is filled
        // by ref with the text to return.
        m_DataMgr.WriteLogMessage(releasesToBeOrdered, unorderedReleases, canadaWideFilePath, ref returnMsg, streamWriter);


        // The written names are matched back to their order entries, which are then recorded as
        // ordered under the system name and output file.
        var successfullyOrderedReleaseOrderData = m_DataMgr.GetSuccessfullyOrderedReleaseOrderData(incompleteBarsReleaseNames, orderData.ReleaseOrderDataList);
        m_DataMgr.UpdateOrderedReleases(successfullyOrderedReleaseOrderData, "Canada Wide", canadaWideFilePath);
      }

      return returnMsg;
    }

    /// <summary>
    /// Order Materials for Excel.
    /// </summary>
    /// <param name="orderData">Order data.</param>
    /// <param name="successfullyOrderedReleases">Successfully ordered releases.</param>
    /// <returns>Importing information.</returns>
    public string OrderMaterialsExcel(MmOrderData orderData, ref string[] successfullyOrderedReleases)
    {
      string returnMsg;
      if (orderData == null)
      {
        returnMsg = string.Format("Set all the required data for Excel production system.");
        return returnMsg;
      }

      if (!Directory.Exists(orderData.OutputPath))
      {
        returnMsg = string.Format(CultureInfo.InvariantCulture, OrderMaterialResources.OrderMaterial_Warning_OutputPath_NotExist, orderData.OutputPath);
        return returnMsg;
      }

      // Same appending result log as the other order routes, here in a file for the .xls output.
      using (var streamWriter = new StreamWriter(Path.Combine(orderData.OutputPath, "ExcelResult.log"), true))
      {
        returnMsg = m_DataMgr.ValidateOrderData(orderData);
        if (!string.IsNullOrEmpty(returnMsg))
        {
          streamWriter.Write(returnMsg);
          return returnMsg;
        }

        var releasesToBeOrdered = m_DataMgr.GetReleaseNumbersFromReleaseOrderData(orderData.ReleaseOrderDataList);
        List<string> unorderedReleases;
        m_DataMgr.GetUnOrderedReleases(releasesToBeOrdered, out unorderedReleases);
        string[] incompleteBarsReleaseNames = null;
        if (m_DataMgr.IsAnyIncompleteBarsets(unorderedReleases.ToArray(), ref incompleteBarsReleaseNames, OutputSystemTypeEnum.Canada_Wide_System))
        {
          returnMsg = OrderMaterialResources.OrderMaterial_Api_Warn_IncompleBars;
          streamWriter.Write(returnMsg);
          return returnMsg;
        }

        // Output is the base name plus .xls in the output folder.
        var excelOutputFileName = Path.Combine(orderData.OutputPath, orderData.OutputFileName + ".xls");
        var projectNumber = orderData.ReleaseOrderDataList[0].UniqueOrderNo;

        if (incompleteBarsReleaseNames == null || incompleteBarsReleaseNames.Length == 0)
        {
          m_DataMgr.WriteLogMessage(releasesToBeOrdered, unorderedReleases, excelOutputFileName, ref returnMsg, streamWriter);
          return returnMsg;
        }

        m_DataMgr.CombineBarsForProductionOutput(false);
        // Ids are collected in the order of the release names.
        var releaseIds = new List<int>();

        foreach (var releaseName in incompleteBarsReleaseNames)
        {
          var releaseId = 0;
          m_DataMgr.GetReleaseId(releaseName, ref releaseId);
          releaseIds.Add(releaseId);
        }

        // JobNumber and LinesPerPage come from the main form, so this route needs
        // DisplayMaterialManager to have created it first.
        var excelProductionSystem = new ExcelProductionSystem
        {
          MMDataManager = m_DataMgr,
          ProductName = m_DataMgr.ProductName,
          JobNumber = m_MainForm.ProjectID,
          LinesPerPage = m_MainForm.LinesPerPage,
          ReleaseIdsToBeOrdered = releaseIds,
        };

        var strXPath = m_DataMgr.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/Excel/TemplateName");
        var nodeName = "UserVal";
        // The template name comes from the Excel production-output configuration and is looked up
        // in Templates\Reports under the client working directory.
        var templateName = m_DataMgr.MmConfigManager.GetAttribConfigValue(strXPath, nodeName);
        excelProductionSystem.TemplateFileName = templateName;
        excelProductionSystem.OutputFileName = excelOutputFileName;
        excelProductionSystem.ReportTemplatesFolder = Path.Combine(m_DataMgr.ClientWorkingDirectory, @"Templates\Reports");
        // On false returnMsg holds the writer's error text, which is logged and returned; no
        // release is then recorded as ordered.
        if (!excelProductionSystem.CreateExcelOutput(ref returnMsg))
        {
          streamWriter.Write(returnMsg);
          return returnMsg;
        }

        successfullyOrderedReleases = incompleteBarsReleaseNames;
        if (orderData.ShowUiMsgBox)
        {
          MessageBox.Show(OrderMaterialResources.OrderMaterial_Api_SuccessfullyOrdered, m_DataMgr.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        m_DataMgr.WriteLogMessage(releasesToBeOrdered, unorderedReleases, excelOutputFileName, ref returnMsg, streamWriter);
        var successfullyOrderedReleaseOrderData = m_DataMgr.GetSuccessfullyOrderedReleaseOrderData(incompleteBarsReleaseNames, orderData.ReleaseOrderDataList);
        m_DataMgr.UpdateOrderedReleases(successfullyOrderedReleaseOrderData, "Excel", excelOutputFileName);
      }

      return returnMsg;
    }

    /// <summary>
    /// Order Materials for Harris.
    /// </summary>
    /// <param name="orderData">Order data.</param>
    /// <param name="successfullyOrderedReleases">Successfully order releases.</param>
    /// <returns>Importing information.</returns>
    public string OrderMaterialsHarris(MmOrderData orderData, ref string[] successfullyOrderedReleases)
    {
      string returnMsg;
      if (orderData == null)
      {
        returnMsg = string.Format("Set all the required data for Harris production system.");
        return returnMsg;
      }

      if (!Directory.Exists(orderData.OutputPath))
      {
        returnMsg = string.Format(CultureInfo.InvariantCulture, OrderMaterialResources.OrderMaterial_Warning_OutputPath_NotExist, orderData.OutputPath);
        return returnMsg;
      }

      using (var streamWriter = new StreamWriter(Path.Combine(orderData.OutputPath, "HarrisResult.log"), true))
      {
        returnMsg = m_DataMgr.ValidateOrderData(orderData);
        if (!string.IsNullOrEmpty(returnMsg))
        {
          streamWriter.Write(returnMsg);
          return returnMsg;
        }

        var releasesToBeOrdered = m_DataMgr.GetReleaseNumbersFromReleaseOrderData(orderData.ReleaseOrderDataList);
        List<string> unorderedReleases;
        m_DataMgr.GetUnOrderedReleases(releasesToBeOrdered, out unorderedReleases);
        string[] incompleteBarsReleaseNames = null;
        if (m_DataMgr.IsAnyIncompleteBarsets(unorderedReleases.ToArray(), ref incompleteBarsReleaseNames, OutputSystemTypeEnum.Canada_Wide_System))
        {
          returnMsg = OrderMaterialResources.OrderMaterial_Api_Warn_IncompleBars;
          streamWriter.Write(returnMsg);
          return returnMsg;
        }
        // Output is the base name plus .tsv, given to the production system as its output
        // location.
        var harrisOutputFileName = Path.Combine(orderData.OutputPath, orderData.OutputFileName + ".tsv");
        var projectNumber = orderData.ReleaseOrderDataList[0].UniqueOrderNo;

        if (incompleteBarsReleaseNames == null || incompleteBarsReleaseNames.Length == 0)
        {
          m_DataMgr.WriteLogMessage(releasesToBeOrdered, unorderedReleases, harrisOutputFileName, ref returnMsg, streamWriter);
          return returnMsg;
        }

        m_DataMgr.CombineBarsForProductionOutput(false);
        var releaseIds = new int[incompleteBarsReleaseNames.Length];
        var index = 0;

        foreach (var releaseName in incompleteBarsReleaseNames)
        {
          m_DataMgr.GetReleaseId(releaseName, ref releaseIds[index]);
          index++;
        }

        var harrisProductionSystem = new HarrisProductionSystem()
        {
          ReleaseIds = releaseIds.ToList(),
          DataManager = m_DataMgr,
          OutPutLocation = harrisOutputFileName
        };

        // Writes the listed release ids; on false its message is logged and returned without
        // recording any release.
        if (!harrisProductionSystem.CreateProductionOutputFile(ref returnMsg))
        {
          streamWriter.Write(returnMsg);
          return returnMsg;
        }

        successfullyOrderedReleases = incompleteBarsReleaseNames;

        if (orderData.ShowUiMsgBox)
        {
          MessageBox.Show(OrderMaterialResources.OrderMaterial_Api_SuccessfullyOrdered, m_DataMgr.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // With exactly one release the output folder, not the .tsv file, is what gets logged and
        // recorded; with several the file path is used.
        if (incompleteBarsReleaseNames.Count() == 1)
        {
          harrisOutputFileName = orderData.OutputPath;
        }

        m_DataMgr.WriteLogMessage(releasesToBeOrdered, unorderedReleases, harrisOutputFileName, ref returnMsg, streamWriter);


        var successfullyOrderedReleaseOrderData = m_DataMgr.GetSuccessfullyOrderedReleaseOrderData(incompleteBarsReleaseNames, orderData.ReleaseOrderDataList);
        m_DataMgr.UpdateOrderedReleases(successfullyOrderedReleaseOrderData, "Harris", harrisOutputFileName);
      }


      return returnMsg;
    }

    /// <summary>
    /// Order Materials for Pinnacles.
    /// </summary>
    /// <param name="orderData">Order data.</param>
    /// <param name="mmPinnacleInputData">Pinnacle UI input data.</param>
    /// <param name="successfullyOrderedReleases">Successfully ordered releases.</param>
    /// <returns>Importing information.</returns>
    public string OrderMaterialsPinnacle(MmOrderData orderData, MmPinnacleInputData mmPinnacleInputData, ref string[] successfullyOrderedReleases)
    {
      string returnMsg;
      if (orderData == null || mmPinnacleInputData == null)
      {
        returnMsg = string.Format(CultureInfo.InvariantCulture, OrderMaterialResources.OrderMaterial_Pinnacle_Warning_Insufficient_required_data);
        return returnMsg;
      }

      if (!Directory.Exists(orderData.OutputPath))
      {
        returnMsg = string.Format(CultureInfo.InvariantCulture, OrderMaterialResources.OrderMaterial_Warning_OutputPath_NotExist, orderData.OutputPath);
        return returnMsg;
      }

      using (var streamWriter = new StreamWriter(Path.Combine(orderData.OutputPath, "PinnacleResult.log"), true))
      {
        // This .pin route accepts one release order entry; more are refused and logged.
        if (orderData.ReleaseOrderDataList.Count > 1)
        {
          returnMsg = string.Format(OrderMaterialResources.OrderMaterial_Warning_Multiple_Release_Not_Supported, "Pinnacle");
          streamWriter.Write(returnMsg);
          return returnMsg;
        }
        returnMsg = m_DataMgr.ValidateOrderData(orderData);
        if (!string.IsNullOrEmpty(returnMsg))
        {
          streamWriter.Write(returnMsg);
          return returnMsg;
        }

        returnMsg = m_DataMgr.ValidateOrderData(orderData);
        if (!string.IsNullOrEmpty(returnMsg))
        {
          streamWriter.Write(returnMsg);
          return returnMsg;
        }

        var releasesToBeOrdered = m_DataMgr.GetReleaseNumbersFromReleaseOrderData(orderData.ReleaseOrderDataList);
        List<string> unorderedReleases;
        m_DataMgr.GetUnOrderedReleases(releasesToBeOrdered, out unorderedReleases);
        string[] incompleteBarsReleaseNames = null;
        if (m_DataMgr.IsAnyIncompleteBarsets(unorderedReleases.ToArray(), ref incompleteBarsReleaseNames, OutputSystemTypeEnum.Canada_Wide_System))
        {
          returnMsg = OrderMaterialResources.OrderMaterial_Api_Warn_IncompleBars;
          streamWriter.Write(returnMsg);
          return returnMsg;
        }

        // Output is the base name plus .pin in the output folder.
        var pinnacleOutputFileName = Path.Combine(orderData.OutputPath, orderData.OutputFileName + ".pin");
        var projectNumber = orderData.ReleaseOrderDataList[0].UniqueOrderNo;
        if (incompleteBarsReleaseNames == null || incompleteBarsReleaseNames.Length == 0)
        {
          m_DataMgr.WriteLogMessage(releasesToBeOrdered, unorderedReleases, pinnacleOutputFileName, ref returnMsg, streamWriter);
          return returnMsg;
        }

        m_DataMgr.CombineBarsForProductionOutput(false);

        var pinnacle = new POPinnacle();
        pinnacle.MmDataManager = m_DataMgr;
        var index = 0;
        var releaseIds = new int[incompleteBarsReleaseNames.Length];
        foreach (var releaseName in incompleteBarsReleaseNames)
        {
          m_DataMgr.GetReleaseId(releaseName, ref releaseIds[index]);
          index++;
        }
        pinnacle.SetReleaseIds(releaseIds.ToList());
        pinnacle.SetPath(pinnacleOutputFileName);
        // The configuration file is m_sWorkingDir joined to its name without a separator, using
        // whatever DisplayMaterialManager or SetWorkingDirectory last stored.
        pinnacle.SetConfigFileName(m_sWorkingDir + @"pinnacledata.xml");
        var pinnacleUiData = GetPinnacleUiData(mmPinnacleInputData);
        // False means the writer failed, with its reason placed in returnMsg by ref; that reason
        // is logged and returned.
        if (!pinnacle.WritePinnacleData(pinnacleUiData, ref returnMsg))
        {
          streamWriter.Write(returnMsg);
          return returnMsg;
        }

        successfullyOrderedReleases = incompleteBarsReleaseNames;
        if (orderData.ShowUiMsgBox)
        {
          MessageBox.Show(OrderMaterialResources.OrderMaterial_Api_SuccessfullyOrdered, m_DataMgr.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        m_DataMgr.WriteLogMessage(releasesToBeOrdered, unorderedReleases, pinnacleOutputFileName, ref returnMsg, streamWriter);


        var successfullyOrderedReleaseOrderData = m_DataMgr.GetSuccessfullyOrderedReleaseOrderData(incompleteBarsReleaseNames, orderData.ReleaseOrderDataList);
        m_DataMgr.UpdateOrderedReleases(successfullyOrderedReleaseOrderData, "Pinnacle", pinnacleOutputFileName);
      }
      return returnMsg;
    }

    /// <summary>
    /// This methode writes the UI input data to the Pinnacle UI data model.
    /// </summary>
    /// <param name="mmPinnacleInputData">Data to be written.</param>
    /// <returns>Written data in the Pinnacle UI data model.</returns>
    private PinnacleUiData GetPinnacleUiData(MmPinnacleInputData mmPinnacleInputData)
    {
      // Copies every order input field one to one into the writer's model; no field is checked or
      // converted.
      return new PinnacleUiData
      {
        JobNumber = mmPinnacleInputData.JobNumber,
        SubJob = mmPinnacleInputData.SubJob,
        MaterialClass = mmPinnacleInputData.MaterialClass,
        Grade = mmPinnacleInputData.Grade,
        SACCode = mmPinnacleInputData.SACCode,
        FabricationLocation = mmPinnacleInputData.FabricationLocation,
        AccountingCode = mmPinnacleInputData.AccountingCode,
        LineNumber = mmPinnacleInputData.LineNumber,
        Description = mmPinnacleInputData.Description,
        Remarks = mmPinnacleInputData.Remarks,
        Detailer = mmPinnacleInputData.Detailer,
        Colors = mmPinnacleInputData.Colors,
        ScheduleShipDate = mmPinnacleInputData.ScheduleShipDate,
        ScheduleShipTime = mmPinnacleInputData.ScheduleShipTime,
      };
    }

    /// <summary>
    /// Order Materials for Rms.
    /// </summary>
    /// <param name="orderData">Order data.</param>
    /// <param name="mmRmsInputData">MM RMS input data.</param>
    /// <param name="successfullyOrderedReleases">Successfully ordered releases.</param>
    /// <returns>Importing information.</returns>
    public string OrderMaterialsRms(MmOrderData orderData, MmRmsInputData mmRmsInputData, ref string[] successfullyOrderedReleases)
    {
      string returnMsg;
      if (orderData == null || mmRmsInputData == null)
      {
        returnMsg = string.Format(CultureInfo.InvariantCulture, OrderMaterialResources.OrderMaterial_Rms_Warning_Insufficient_required_data);
        return returnMsg;
      }

      if (!Directory.Exists(orderData.OutputPath))
      {
        returnMsg = string.Format(CultureInfo.InvariantCulture, OrderMaterialResources.OrderMaterial_Warning_OutputPath_NotExist, orderData.OutputPath);
        return returnMsg;
      }

      using (var streamWriter = new StreamWriter(Path.Combine(orderData.OutputPath, "RmsResult.log"), true))
      {
        returnMsg = m_DataMgr.ValidateOrderData(orderData);
        if (!string.IsNullOrEmpty(returnMsg))
        {
          streamWriter.Write(returnMsg);
          return returnMsg;
        }

        returnMsg = m_DataMgr.ValidateOrderData(orderData);
        if (!string.IsNullOrEmpty(returnMsg))
        {
          streamWriter.Write(returnMsg);
          return returnMsg;
        }

        var releasesToBeOrdered = m_DataMgr.GetReleaseNumbersFromReleaseOrderData(orderData.ReleaseOrderDataList);
        List<string> unorderedReleases;
        m_DataMgr.GetUnOrderedReleases(releasesToBeOrdered, out unorderedReleases);
        string[] incompleteBarsReleaseNames = null;
        if (m_DataMgr.IsAnyIncompleteBarsets(unorderedReleases.ToArray(), ref incompleteBarsReleaseNames, OutputSystemTypeEnum.Canada_Wide_System))
        {
          returnMsg = OrderMaterialResources.OrderMaterial_Api_Warn_IncompleBars;
          streamWriter.Write(returnMsg);
          return returnMsg;
        }
        // Output is the base name plus .cdi in the output folder.
        var rmsOutputFileName = Path.Combine(orderData.OutputPath, orderData.OutputFileName + ".cdi");
        var projectNumber = orderData.ReleaseOrderDataList[0].UniqueOrderNo;

        if (incompleteBarsReleaseNames == null || incompleteBarsReleaseNames.Length == 0)
        {
          m_DataMgr.WriteLogMessage(releasesToBeOrdered, unorderedReleases, rmsOutputFileName, ref returnMsg, streamWriter);
          return returnMsg;
        }

        m_DataMgr.CombineBarsForProductionOutput(false);

        var poRMS = new PORMS
        {
          MmDataManager = m_DataMgr
        };

        var index = 0;
        var releaseIds = new int[incompleteBarsReleaseNames.Length];

        foreach (var releaseName in incompleteBarsReleaseNames)
        {
          m_DataMgr.GetReleaseId(releaseName, ref releaseIds[index]);
          index++;
        }

        poRMS.SetReleaseIds(releaseIds.ToList());
        poRMS.SetPath(rmsOutputFileName);
        // Same unseparated join with m_sWorkingDir as the .pin route, for this writer's
        // configuration file.
        poRMS.SetConfigFileName(m_sWorkingDir + @"rmsdata.xml");
        var rmsUiInputData = GetRmsUiInputData(mmRmsInputData);
        // The writer fills returnMsg by ref when it returns false; that text is logged and
        // returned.
        if (!poRMS.WriteRmsData(rmsUiInputData, ref returnMsg))
        {
          streamWriter.Write(returnMsg);
          return returnMsg;
        }

        successfullyOrderedReleases = incompleteBarsReleaseNames;
        if (orderData.ShowUiMsgBox)
        {
          MessageBox.Show(OrderMaterialResources.OrderMaterial_Api_SuccessfullyOrdered, m_DataMgr.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        m_DataMgr.WriteLogMessage(releasesToBeOrdered, unorderedReleases, rmsOutputFileName, ref returnMsg, streamWriter);


        var successfullyOrderedReleaseOrderData = m_DataMgr.GetSuccessfullyOrderedReleaseOrderData(incompleteBarsReleaseNames, orderData.ReleaseOrderDataList);
        m_DataMgr.UpdateOrderedReleases(successfullyOrderedReleaseOrderData, "RMS", rmsOutputFileName);
      }
      return returnMsg;
    }

    /// <summary>
    /// This methode writes the UI input data to the Rms UI data model.
    /// </summary>
    /// <param name="mmRmsInputData">Data to be written.</param>
    /// <returns>Written data in the Rms UI data model.</returns>
    private RmsUiInputData GetRmsUiInputData(MmRmsInputData mmRmsInputData)
    {
      // One-to-one copy of the order input into the writer's model, with no checks.
      return new RmsUiInputData
      {
        ProjectName = mmRmsInputData.ProjectName,
        Address = mmRmsInputData.Address,
        Contractor = mmRmsInputData.Contractor,
        ContractorNo = mmRmsInputData.ContractorNo,
        Date = mmRmsInputData.Date,
        Run = mmRmsInputData.Run,
        BidItem = mmRmsInputData.BidItem,
        Time = mmRmsInputData.Time,
        Description1 = mmRmsInputData.Description1,
        Description2 = mmRmsInputData.Description2,
        Placing = mmRmsInputData.Placing,
        Color = mmRmsInputData.Color,
        DrawnBy = mmRmsInputData.DrawnBy,
      };
    }

    /// <summary>
    /// Order Materials for Romac.
    /// </summary>
    /// <param name="orderData">Order data.</param>
    /// <param name="successfullyOrderedReleases">Successfully ordered releases.</param>
    /// <returns>Importing information.</returns>
    public string OrderMaterialsRomac(MmOrderData orderData, ref string[] successfullyOrderedReleases)
    {
      string returnMsg;
      if (orderData == null)
      {
        returnMsg = string.Format(CultureInfo.InvariantCulture, OrderMaterialResources.OrderMaterial_Romac_Warning_Insufficient_required_data);
        return returnMsg;
      }

      if (!Directory.Exists(orderData.OutputPath))
      {
        returnMsg = string.Format(CultureInfo.InvariantCulture, OrderMaterialResources.OrderMaterial_Warning_OutputPath_NotExist, orderData.OutputPath);
        return returnMsg;
      }

      using (var streamWriter = new StreamWriter(Path.Combine(orderData.OutputPath, "RomacResult.log"), true))
      {
        // This .rom route also accepts only one release order entry.
        if (orderData.ReleaseOrderDataList.Count > 1)
        {
          returnMsg = string.Format(OrderMaterialResources.OrderMaterial_Warning_Multiple_Release_Not_Supported, "Romac");
          streamWriter.Write(returnMsg);
          return returnMsg;
        }
        returnMsg = m_DataMgr.ValidateOrderData(orderData);
        if (!string.IsNullOrEmpty(returnMsg))
        {
          streamWriter.Write(returnMsg);
          return returnMsg;
        }

        var releasesToBeOrdered = m_DataMgr.GetReleaseNumbersFromReleaseOrderData(orderData.ReleaseOrderDataList);

        List<string> unorderedReleases;
        m_DataMgr.GetUnOrderedReleases(releasesToBeOrdered, out unorderedReleases);
        string[] incompleteBarsReleaseNames = null;
        if (m_DataMgr.IsAnyIncompleteBarsets(unorderedReleases.ToArray(), ref incompleteBarsReleaseNames, OutputSystemTypeEnum.Canada_Wide_System))
        {
          returnMsg = OrderMaterialResources.OrderMaterial_Api_Warn_IncompleBars;
          streamWriter.Write(returnMsg);
          return returnMsg;
        }

        // Output is the base name plus .rom in the output folder.
        var romacOutputFileName = Path.Combine(orderData.OutputPath, orderData.OutputFileName + ".rom");
        var projectNumber = orderData.ReleaseOrderDataList[0].UniqueOrderNo;

        if (incompleteBarsReleaseNames == null || incompleteBarsReleaseNames.Length == 0)
        {
          m_DataMgr.WriteLogMessage(releasesToBeOrdered, unorderedReleases, romacOutputFileName, ref returnMsg, streamWriter);
          return returnMsg;
        }

        m_DataMgr.CombineBarsForProductionOutput(false);

        var poRomac = new POROMAC
        {
          MmDataManager = m_DataMgr
        };

        var index = 0;
        var releaseIds = new int[incompleteBarsReleaseNames.Length];

        foreach (var releaseName in incompleteBarsReleaseNames)
        {
          m_DataMgr.GetReleaseId(releaseName, ref releaseIds[index]);
          index++;
        }

        poRomac.SetReleaseIds(releaseIds.ToList());
        poRomac.SetPath(romacOutputFileName);
        // ShowFile is called after the ids and path are set; it returns nothing, so the success
        // steps below always follow unless it throws.
        poRomac.ShowFile();

        successfullyOrderedReleases = incompleteBarsReleaseNames;

        if (orderData.ShowUiMsgBox)
        {
          MessageBox.Show(OrderMaterialResources.OrderMaterial_Api_SuccessfullyOrdered, m_DataMgr.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        m_DataMgr.WriteLogMessage(releasesToBeOrdered, unorderedReleases, romacOutputFileName, ref returnMsg, streamWriter);


        var successfullyOrderedReleaseOrderData = m_DataMgr.GetSuccessfullyOrderedReleaseOrderData(incompleteBarsReleaseNames, orderData.ReleaseOrderDataList);
        m_DataMgr.UpdateOrderedReleases(successfullyOrderedReleaseOrderData, "Romac", romacOutputFileName);
      }
      return returnMsg;
    }
    #endregion Order Production Data
    }
}
