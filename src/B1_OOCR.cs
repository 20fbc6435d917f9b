namespace Dalrilia.Model
{
    /// <summary>
    /// Class representing OOCR object of SAP Business One.
    /// </summary>
    public class B1_OOCR
    {
        public string OCRCode { get; set; }
        public string OCRName { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// Dimension code of the cost-centre row; kept as short to match the source column.
        /// </summary>
        public short DimCode { get; set; }
        /// <summary>
        /// Always true and has no setter, so a row can never be disabled from here.
        /// </summary>
        public bool IsEnabled { get => true; }
        public bool IsSelected { get; set; }
    }
}
