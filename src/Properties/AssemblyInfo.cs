namespace Brimeto.Ssi
{
    /// <summary>
    /// Contains assembly information about this component.
    /// </summary>
    internal static class AssemblyInfo
    {
        internal const string Company = "Brimeto Inc.";
        internal const string Product = "Brimeto Precision SDK";
        internal const string Copyright = "Copyright (c) 2016, Brimeto Inc.";
        internal const string Version = "2018.0.0.0";
        internal const string FileVersion = "2018.0.153.16647";
    }
}
