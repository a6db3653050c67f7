internal static class Metadata {
    public const string COMPANY = "IxreVex A/S";
    public const string PRODUCT = "Ixrevex";
    public const string DESCRIPTION = "";
    public const string TITLE = "Ixrevex";
    public const string COPYRIGHT_NOTICE = "Copyright © IxreVex A/S 2022";

    public const string FILE_VERSION = "2.5.134.0";
    public const string ASSEMBLY_VERSION = "2.5.134.0";
    /// <summary>
    /// Appends BUILD_INFO to FILE_VERSION after a space.
    /// </summary>
    public const string ASSEMBLY_INFO_VERSION = "2.5.134.0 Custom;2.5.2.134";
    public const string ASSEMBLY_DESCRIPTION = " (Custom;2.5.2.134)";
    public const string BUILD_YEAR = "2022";

    /// <summary>
    /// These text parts match the integer parts below and the four fields of FILE_VERSION.
    /// </summary>
    public const string PRODUCT_VERSION_MAJOR = "2";
    public const string PRODUCT_VERSION_MINOR = "5";
    public const string PRODUCT_VERSION_BUILD = "134";
    public const string PRODUCT_VERSION_REVISION = "0";

    public const int VERSION_MAJOR = 2;
    public const int VERSION_MINOR = 5;
    public const int VERSION_BUILD = 134;
    public const int VERSION_REVISION = 0;

    /// <summary>
    /// The same text is repeated literally inside ASSEMBLY_INFO_VERSION and ASSEMBLY_DESCRIPTION,
    /// so a change here needs matching edits there.
    /// </summary>
    public const string BUILD_INFO = "Custom;2.5.2.134";
}
