namespace PrinoVex.Office.IOffice
{
    /// <summary>
    /// Common type of the repair readers that an IOfficeFactory creates, so callers depend on no
    /// reader class of their own.
    /// </summary>
    public interface IOfficeReader
    {
    }
}
