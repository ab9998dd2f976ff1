/*
 * Takes materials off order for requested releases and reports the outcome. The UnOrderMaterials
 * overload that takes MmUnOrderData checks its input and output folder, then gets the ordered
 * release numbers from GetOrderedReleaseNos. It builds the requested keys through
 * GetReleaseNumbersFromReleaseUnOrderData and matches the two lists case-insensitively. It passes
 * the matches to the list overload, which un-orders each one by its id, then builds a message with
 * GetUnOrderResultMessage and appends it to a log file. IsSubReleaseEnabled is shared state: it
 * decides whether release keys include the sub-release, both here and in FillUniqueOrderNo.
 */
namespace MaterialManager.DataManager
{
    using MaterialManager.DataManager.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Security.AccessControl;

    public partial class MaterialDataManager : IMaterialDataManager
    {
        public static string AutoCadInternalVersion { get; } = "243";
        public EAutocombine Combine { get; set; }
        public string ProductName { get; set; }

        public bool IsSubReleaseEnabled { get; set; }

        /// <summary>
        /// Copies each release's unique order number onto the first matching unordered release. A
        /// release with no match changes nothing. If several releases match the same entry, the
        /// last one in the list sets its UON.
        /// </summary>
        public void FillUniqueOrderNo(List<IMmReleaseOrderData> releases, MmMaterialRelease[] unorderedsReleases)
        {
            foreach (IMmReleaseOrderData release in releases)
            {
                MmMaterialRelease mmRelease = new MmMaterialRelease();

                if(!IsSubReleaseEnabled)
                {
                    // With sub-releases disabled, only the release number is compared, so the first
                    // unordered release with that number receives the order number.
                    mmRelease = unorderedsReleases.FirstOrDefault(r => r.ReleaseNumber.Equals(release.ReleaseNumber, StringComparison.OrdinalIgnoreCase));
                }
                else
                {
                    // With sub-releases enabled, the number and sub-release are joined before
                    // comparing, so "R1" with "A" matches "R1A" as well as "R1" with "A".
                    mmRelease = unorderedsReleases.FirstOrDefault(r => (r.ReleaseNumber+r.SubRelease).Equals(release.ReleaseNumber+release.SubRelease, StringComparison.OrdinalIgnoreCase));
                }

                // FirstOrDefault gives null when no entry matches, so such a release is skipped.
                if(mmRelease!=null)
                {
                    mmRelease.UON = release.UniqueOrderNo;
                }
            }
        }
        /// <summary>
        /// Returns a message on every path. The ref array is assigned only when at least one
        /// release was un-ordered; otherwise it keeps the caller's value. A null input or a missing
        /// output folder returns a warning without writing a log.
        /// </summary>
        public string UnOrderMaterials(MmUnOrderData unOrderInputData, ref string[] successfullyUnOrderedReleases)
        {
            if (unOrderInputData == null)
            {
                string warningMessage = Resources.UnOrderMaterial_Warning_Set_Required_Data;
                return warningMessage;
            }

            if (!Directory.Exists(unOrderInputData.OutputPath))
            {
                return string.Format(CultureInfo.InvariantCulture, Resources.OrderMaterial_Warning_OutputPath_NotExist, unOrderInputData.OutputPath);
            }

            string[] availableOrderedReleases = null;
            this.GetOrderedReleaseNos(ref availableOrderedReleases);


            // Both a null result and an empty array mean nothing can be un-ordered, and this is
            // logged before returning.
            if (availableOrderedReleases == null || availableOrderedReleases.Length == 0)
            {
                string noReleaseMessage = Resources.UnOrderMaterial_Message_No_Release_for_UnOrder;
                WriteUnOrderLogMessage(noReleaseMessage, unOrderInputData.OutputPath, "Un-Order Materials.log", unOrderInputData.ProductionSystemName);
                return noReleaseMessage;
            }

            string[] releaseNumbers = this.GetReleaseNumbersFromReleaseUnOrderData(unOrderInputData.ReleaseUnOrderDataList);

            // Intersect uses the ordered list as its source, so results keep the stored spelling
            // and duplicates are dropped. For example, ordered {"R1","R2"} and requested
            // {"r2","R3","r2"} give {"R2"}.
            var productionRelasedReleases = availableOrderedReleases.AsQueryable().Intersect(releaseNumbers, StringComparer.OrdinalIgnoreCase).ToList();

            var invalidReleaseList = new List<string>();
            // Both lists are built from the requested numbers before the un-order step runs.
            GetUnAvailableReleases(releaseNumbers, ref invalidReleaseList);

            List<string> releasesNotOrdered = null;
            GetUnOrderedReleases(releaseNumbers, out releasesNotOrdered);

            if (productionRelasedReleases.Count > 0)
            {
                this.UnOrderMaterials(productionRelasedReleases);
                // The ref array is assigned only on this path.
                successfullyUnOrderedReleases = productionRelasedReleases.ToArray();

                if(unOrderInputData.ShowUiMsgBox)
                {
                    System.Windows.Forms.MessageBox.Show(Resources.UnorderMaterial_Api_SuccessfullyUnordered, this.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }

            // The intersection is recomputed with the requested list as the source so the report
            // keeps the caller's spelling and order; it lists every requested release that was
            // already ordered.
            productionRelasedReleases = releaseNumbers.AsQueryable().Intersect(availableOrderedReleases, StringComparer.OrdinalIgnoreCase).ToList();

            List<String> releaseListWithoutBarSets;
            GetReleasesWithoutBarSets(out releaseListWithoutBarSets);
            // Narrows the releases without bar sets to those the caller asked for, in the caller's
            // spelling.
            releaseListWithoutBarSets = releaseNumbers.AsQueryable().Intersect(releaseListWithoutBarSets, StringComparer.OrdinalIgnoreCase).ToList();

            string resultMessage = this.GetUnOrderResultMessage(releasesNotOrdered, productionRelasedReleases, invalidReleaseList, releaseListWithoutBarSets);
            WriteUnOrderLogMessage(resultMessage, unOrderInputData.OutputPath, "Un-Order Materials.log", unOrderInputData.ProductionSystemName);
            return resultMessage;
        }

        /// <summary>
        /// Looks up each release's id, then un-orders by that id. An empty list returns at once.
        /// </summary>
        public void UnOrderMaterials(List<string> releaseListToUnOrder)
        {
            if (releaseListToUnOrder.Count == 0)
            {
                return;
            }

            foreach (string releaseNo in releaseListToUnOrder)
            {
                int releaseId = 0;
                this.GetReleaseId(releaseNo, ref releaseId);
                try
                {
                    this.UnorderRelease(releaseId);
                    continue;
                }
                catch (Exception)
                {
                    // Rethrowing stops the loop, so releases earlier in the list stay un-ordered
                    // and later ones are not touched.
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds the message in a fixed section order: un-ordered, then not ordered, then without
        /// bar sets, then unavailable. Null or empty lists add nothing, so the result is empty when
        /// every list is empty.
        /// </summary>
        public string GetUnOrderResultMessage(
            List<string> releasesNotOrdered,
            List<string> releaseListToUnOrder,
            List<string> invalidReleaseList,
            List<string> listOfReleasesWithoutBarSets)
        {
            string resultMessage = string.Empty;
            if (releaseListToUnOrder != null && releaseListToUnOrder.Count > 0)
            {
                // This first section assigns rather than appends, which is why it must come first.
                resultMessage = GetFormattedLogMessage(releaseListToUnOrder, Resources.UnOrderMaterial_Message_Releases_Succesfully_UnOrdered);
            }

            if (releasesNotOrdered != null && releasesNotOrdered.Count > 0)
            {
                resultMessage += GetFormattedLogMessage(releasesNotOrdered, Resources.UnOrderMaterial_Message_UnOrdered_Releases);
            }

            if (listOfReleasesWithoutBarSets != null && listOfReleasesWithoutBarSets.Count > 0)
            {
                resultMessage += GetFormattedLogMessage(listOfReleasesWithoutBarSets, Resources.OrderMaterial_Message_Releases_Empty_Releases);
            }

            if (invalidReleaseList != null && invalidReleaseList.Count > 0)
            {
                resultMessage += GetFormattedLogMessage(invalidReleaseList, Resources.UnOrderMaterial_Message_Unavilable_Releases);
            }

            return resultMessage;
        }

        /// <summary>
        /// The production system name is joined to the message with no separator, and CRLF ends the
        /// entry.
        /// </summary>
        private static void WriteUnOrderLogMessage(string message, string outputPath, string logFileName, string productionSystemName)
        {
            message = productionSystemName + message + "\r\n";
            // The true argument opens the file in append mode, so each call adds an entry to the
            // same file and the file is created if it is absent.
            StreamWriter streamWriter = new StreamWriter(Path.Combine(outputPath, logFileName), true);
            streamWriter.Write(message);
            streamWriter.Close();
        }

        /// <summary>
        /// Entries whose ReleaseNumber is null, empty or whitespace are dropped, and duplicates are
        /// kept. With sub-releases enabled, "R1" with "A" becomes "R1A", and a null SubRelease adds
        /// nothing, giving "R1".
        /// </summary>
        public string[] GetReleaseNumbersFromReleaseUnOrderData(List<IMmReleaseUnOrderData> releases)
        {
            List<string> result = new List<string>();
            if(IsSubReleaseEnabled)
            {
                result = releases.Where(release => !string.IsNullOrWhiteSpace(release.ReleaseNumber)).Select(release => release.ReleaseNumber+release.SubRelease).ToList();
            }
            else
            {
                result = releases.Where(release => !string.IsNullOrWhiteSpace(release.ReleaseNumber)).Select(release => release.ReleaseNumber).ToList();
            }

            return result.ToArray();
        }


        /// <summary>
        /// Public static and mutable, so any change made through it is seen by every instance.
        /// </summary>
        public static List<string> SupportedDimensions = new List<string> { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "O", "R" };
        public static string MmClientWorkingDirectory = string.Empty;
    }
}
