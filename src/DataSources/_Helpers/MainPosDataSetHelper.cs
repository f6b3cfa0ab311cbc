namespace NorvoVik.DataSources._Helpers
{
    /// <summary>Helpers on the rows of MainPosDataSet that the main window calls unqualified.</summary>
    public static class MainPosDataSetHelper
    {
    }
}
