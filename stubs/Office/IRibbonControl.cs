// Stand-in for Office's ribbon interfaces (Microsoft.Office.Core): Office, the host, is not
// rebuilt, so they are declared here with the members that the add-in calls, which are none.
namespace Microsoft.Office.Core
{
    /// <summary>The ribbon control that raised a callback.</summary>
    public interface IRibbonControl
    {
    }

    /// <summary>The loaded ribbon, handed to the onLoad callback.</summary>
    public interface IRibbonUI
    {
    }
}
