namespace BRITEZA.RENRILIN.AddIn.WinForms.Docking
{
    /// <summary>
    /// Where a content is shown in its panel; every content of an AddInPanel is a document.
    /// </summary>
    public enum DockState
    {
        Document
    }
}
