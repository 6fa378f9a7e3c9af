namespace RadioControl
{
    /// <summary>
    /// State of the LAN link as IcomStreamClient reports it: Minor is disconnected (the default),
    /// Moderate connecting, Major connected, Critical lost.
    /// </summary>
    public enum Importance
    {
        Minor,
        Moderate,
        Major,
        Critical
    }
}
