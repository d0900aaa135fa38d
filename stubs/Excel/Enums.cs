// Stand-in for the Xl* enumerations of Excel's automation interface that the program names.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlWorkbookNormal,
        xlOpenXMLWorkbook,
        xlExcel8
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange,
        xlShared,
        xlExclusive
    }

    public enum XlSaveConflictResolution
    {
        xlUserResolution,
        xlLocalSessionChanges,
        xlOtherSessionChanges
    }

    /// <summary>
    /// Members here take C#'s default values counting from zero, unlike Excel, where xlSheetVisible
    /// is -1 and xlSheetHidden is 0.
    /// </summary>
    public enum XlSheetVisibility
    {
        xlSheetVisible,
        xlSheetHidden,
        xlSheetVeryHidden
    }

    public enum XlPlatform
    {
        xlWindows,
        xlMacintosh,
        xlMSDOS
    }

    public enum XlPaperSize
    {
        xlPaperLetter,
        xlPaperA3,
        xlPaperA4
    }

    public enum XlPageOrientation
    {
        xlPortrait,
        xlLandscape
    }

    public enum XlOrder
    {
        xlDownThenOver,
        xlOverThenDown
    }

    public enum XlFixedFormatType
    {
        xlTypePDF,
        xlTypeXPS
    }

    public enum XlFixedFormatQuality
    {
        xlQualityStandard,
        xlQualityMinimum
    }
}
