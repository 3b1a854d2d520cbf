// Stand-in for the Excel interop types (Microsoft.Office.Interop.Excel) that src/ does not
// declare. Excel, the host, is not rebuilt: these are plain interfaces with the members that the
// add-in calls, implemented by the host (stubs/ExcelHost) over its grid.
namespace Microsoft.Office.Interop.Excel
{
    public interface _Application
    {
        /// <summary>The active cell of the active sheet.</summary>
        Range ActiveCell { get; }
    }

    public interface Application : _Application
    {
    }

    public interface Range
    {
        /// <summary>The cell that lies the given rows and columns away from this range.</summary>
        Range get_Offset(object RowOffset, object ColumnOffset);

        /// <summary>The block of the given size that starts at this range.</summary>
        Range get_Resize(object RowSize, object ColumnSize);

        object Formula { get; set; }
        object Value2 { get; set; }
        Font Font { get; }
        Interior Interior { get; }
        FormatConditions FormatConditions { get; }
    }

    /// <summary>The kinds of conditional format; FormatConditions.Add takes one.</summary>
    public enum XlFormatConditionType
    {
        xlCellValue = 1,
        xlExpression = 2
    }
}
