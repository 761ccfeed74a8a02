namespace April.Common
{
    /// <summary>
    /// Holds the DataLinkObject that every manager reads. Each program sets it once at its start,
    /// from its own code, so that the APPLICATION_* values describe that program.
    /// </summary>
    public class AprCommon
    {
        public static DataLinkObject DataLinkObject { get; set; }
    }
}
