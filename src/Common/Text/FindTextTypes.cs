namespace LorsaRa.Common.Text
{
    /// <summary>
    /// How a searched text is read: literally, or with * and ? as wildcards.
    /// </summary>
    public enum FindTextTypes
    {
        Text,
        Wildcards
    }
}
