namespace CalroVex.Utils
{
    /// <summary>
    /// Holds the host's application object. The host sets App at start; the module reads its
    /// settings and user level, and casts it to the host interfaces it needs.
    /// </summary>
    public static class MainApp
    {
        public static IMainApp App { get; set; }
    }
}
