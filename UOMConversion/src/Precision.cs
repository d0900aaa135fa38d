namespace UOMConversion
{
    /// <summary>
    /// Factors handed to the conversions. DisplayPrecision is the conversionFactor of
    /// ConvertEstTravel: the degrees of a full stroke, the 90 that the line item screens pass for
    /// a quarter-turn valve, so 100 % open shows as 90 degrees.
    /// </summary>
    public enum Precision
    {
        DisplayPrecision = 90
    }
}
