using MaterialManager.DataManager;
using System.Runtime.InteropServices;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// Coupler grade data class
    /// </summary>
    [ComVisible(false)]
    public class CouplerGrade
    {
        /// <summary>
        /// Gets or sets Coupler grade name
        /// </summary>
        public string GradeName { get; set; }

        /// <summary>
        /// Gets or sets Coupler grade description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Initializes a new instance of the CouplerGrade class
        /// </summary>
        /// <param name="name">The Coupler grade name</param>
        /// <param name="description">The Coupler grade description</param>
        public CouplerGrade(string name, string description)
        {
            // Both values are stored as given. Null, empty and duplicate names are not rejected.
            this.GradeName = name;
            this.Description = description;
        }
    }
}
