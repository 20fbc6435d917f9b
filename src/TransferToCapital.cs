namespace Dalrilia.Model
{
    /// <summary>
    /// A non-cash item is any transaction that does not take place in cash. An example of a non-cash item is depreciation expense. 
    /// This means that the amount of cash reported from your business operations on the cash flow statement of your financial statements 
    /// will likely differ from the operating income number reported on the income statement since this number includes both cash and non-cash revenues and expenses. 
    /// <para />
    /// Source: http://www.investopedia.com/terms/n/non-cash-item.asp
    /// </summary>
    public class TransferToCapital : ManuallyEntered
    {
        /// <summary>
        /// No logic of its own; the value is entered by the user.
        /// </summary>
        public TransferToCapital(ForecastEntity parent) : base(parent) { }
        public TransferToCapital(Node node) : base(node) { }
    }
}
