namespace RuleEngine
{
    /// <summary>
    /// Ids of warning texts in the string table, read with CommonShared.GetString. The number is
    /// the one in the name: WNG_0007 is string 7, the warning that a service condition's noise is
    /// below the range that is worked out, which the line item sheet shows as "&lt;85".
    /// </summary>
    public enum Resource_Warning_ID
    {
        WNG_0007 = 7
    }
}
