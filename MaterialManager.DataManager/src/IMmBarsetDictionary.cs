/*
 * Gives COM clients one dispatch method that adds a partial barset row, keyed by a string barset
 * id.
 */
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
	/// <summary>
	/// Managed Material Barset Dictionary Interface
	/// </summary>
	[ComVisibleAttribute(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("0FBC363C-0983-41F9-8C84-E7C60CE2F0B5")]
    public interface IMmBarsetDictionary
	{
        #region Methods

        /// <summary>
        /// The row is passed as the IMmBarsetPartialRow interface, so any implementer of that
        /// interface is accepted here.
        /// </summary>
        [DispId(1)]
        void AddItem(string barSetId, IMmBarsetPartialRow mmBarSetPartialRow);

        #endregion
    }
}
