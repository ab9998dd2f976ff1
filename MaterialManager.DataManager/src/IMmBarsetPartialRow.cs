/*
 * Carries only the display spacing and barset number text for a barset, which is the row type that
 * IMmBarsetDictionary.AddItem accepts.
 */
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
	/// <summary>
	/// Managed Material Barset Partial Row Interface
	/// </summary>
	[ComVisibleAttribute(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("B5D93DEC-4C6C-41D8-84B0-2110AA99BBC4")]
	public interface IMmBarsetPartialRow
	{
		#region Variables Declaration

		/// <summary>
		/// DispIds start again at 1 here, while the same two properties use 41 and 42 on IMmBarset.
		/// </summary>
		[DispId(1)]
		string DisplaySpacing { get; set; }

		[DispId(2)]
		string BarsetNumber { get; set; }

		#endregion
	}
}
