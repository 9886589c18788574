namespace BRITEZA.RENRILIN.AddIn.WinForms.Docking
{
    /// <summary>
    /// A content of a docking panel, reached through its handler.
    /// </summary>
    public interface IDockContent
    {
        DockContentHandler DockHandler { get; }
    }

    /// <summary>
    /// Rebuilds a content from the persist string its panel saved; null skips the entry.
    /// </summary>
    public delegate IDockContent DeserializeDockContent(string persistString);
}
