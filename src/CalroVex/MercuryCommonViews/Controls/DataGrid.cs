namespace CalroVex.MercuryCommonViews.Controls
{
    /// <summary>
    /// The data grid the common views use.
    /// </summary>
    public class DataGrid : System.Windows.Controls.DataGrid
    {
    }
}
