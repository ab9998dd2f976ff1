using Xunit;

namespace Tests.MaterialManagerPart
{
    /// <summary>
    /// The main window's tests run one at a time and never beside other tests: Windows Forms
    /// under Mono does not stand forms on several threads at once.
    /// </summary>
    [CollectionDefinition("WinForms", DisableParallelization = true)]
    public class WinFormsCollection
    {
    }
}
