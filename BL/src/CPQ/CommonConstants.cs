namespace BL.CPQ
{
    /// <summary>
    /// Column names of the flow coefficient tree tables and the sort word, as the sizing builds its
    /// DataTable filters and sort orders from them.
    /// </summary>
    public static class CommonConstants
    {
        #region Sort order

        public const string ASC = "ASC";

        #endregion

        #region Flow coefficient tree columns

        public const string CVTreeColumnAttributeID = "AttributeID";
        public const string CVTreeColumnLineNum = "LineNum";
        public const string CVTreeColumnMasterID = "MasterID";
        public const string CVTreeColumnMasterSeq = "MasterSeq";
        public const string CVTreeColumnPO100 = "PO100";
        public const string CVTreeColumnReferenceNum = "ReferenceNum";
        public const string CVTreeColumnValueID = "ValueID";
        public const string CVTreesColumnPipeSizeMM = "PipeSizeMM";

        #endregion
    }

    /// <summary>
    /// Fixed texts compared with the filters and messages that the sizing builds.
    /// </summary>
    public static class UserMessageConstants
    {
        public const string EmptyString = "";
    }
}
