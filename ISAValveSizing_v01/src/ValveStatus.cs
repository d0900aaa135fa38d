namespace ISAValveSizing_v01
{
    /// <summary>
    /// Cavitation status written to sizingParameters.Status by CalculateCavitation. The numbers
    /// follow Sizing_DataStructures.FlowStateCondition (AcceptableCavitation 7, Cavitating 8,
    /// CavitationLevelExceed 9), which the line item screens read back: 7, 8 and 9 are shown as
    /// cavitation, any other value as no cavitation.
    /// </summary>
    public enum ValveStatus
    {
        NOTCAVITATING = 0,
        INCIPIENT = 7,
        CAVITATING = 8,
        Profile_Unacceptable = 9
    }

    /// <summary>
    /// Flow state compared with sizingParameters.FlowStateCondition. CHOKED has the number of
    /// Sizing_DataStructures.FlowStateCondition.Critical.
    /// </summary>
    public enum FlowState
    {
        CHOKED = 2
    }
}
