namespace PRIBEVIO
{
    /// <summary>
    /// The data of an impact, handed to event handlers by ImpactArgs
    /// </summary>
    public class ImpactData
    {
    }
}
