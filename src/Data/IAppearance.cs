namespace LorsaRa.Data
{
    /// <summary>
    /// Something that can be shown, such as an image or a document page.
    /// </summary>
    public interface IAppearance
    {
        string Name { get; }
    }
}
