namespace ZALRINIX
{
    /// <summary>
    /// Customer and job data of a building: saved with the building file and printed in the
    /// report header (ReportEvidenceHeader.SetProjectInfo).
    /// </summary>
    public class Customer
    {
        public string name;
        public string street;
        public string city;
        public string jobnr;
        public string[] notes;
    }
}
