// Stand-in for the Wd* enumerations of Word's automation interface that the program names.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Members here count from zero; Word's own enumerations give many of them other values, such
    /// as 17 for wdExportFormatPDF.
    /// </summary>
    public enum WdExportFormat { wdExportFormatPDF, wdExportFormatXPS }

    public enum WdExportOptimizeFor { wdExportOptimizeForPrint, wdExportOptimizeForOnScreen }

    public enum WdExportRange { wdExportAllDocument, wdExportSelection, wdExportCurrentPage, wdExportFromTo }

    public enum WdExportItem { wdExportDocumentContent, wdExportDocumentWithMarkup }

    public enum WdExportCreateBookmarks { wdExportCreateNoBookmarks, wdExportCreateHeadingBookmarks, wdExportCreateWordBookmarks }

    public enum WdSaveOptions { wdDoNotSaveChanges, wdSaveChanges, wdPromptToSaveChanges }

    public enum WdBreakType { wdPageBreak, wdLineBreak, wdSectionBreakNextPage, wdColumnBreak }

    public enum WdSeekView { wdSeekMainDocument, wdSeekCurrentPageHeader, wdSeekCurrentPageFooter }

    public enum WdHeaderFooterIndex { wdHeaderFooterPrimary, wdHeaderFooterFirstPage, wdHeaderFooterEvenPages }

    public enum WdFieldType { wdFieldEmpty, wdFieldMergeField, wdFieldPage, wdFieldNumPages }

    public enum WdParagraphAlignment { wdAlignParagraphLeft, wdAlignParagraphCenter, wdAlignParagraphRight, wdAlignParagraphJustify }

    public enum WdCellVerticalAlignment { wdCellAlignVerticalTop, wdCellAlignVerticalCenter, wdCellAlignVerticalBottom }
}
