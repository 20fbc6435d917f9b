/*
 * Plain data classes shape JSON account-inquiry and account records, wrapping each scalar in a
 * small object with a single Value property, and a view model wraps a Segment for binding. When
 * Newtonsoft.Json deserializes the two inquiry types, it routes their Result property through
 * SafeCollectionConverter. That converter reads the raw token and passes it to
 * SafeJsonConvertExtensions, which reconciles a JSON array against a non-collection target and a
 * lone object against a collection target before normal conversion.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dalrilia.Model
{
    public class MyobSegmentViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Must be assigned before Selected is set, because the Selected setter writes through to
        /// it; the parameterless constructor leaves it null.
        /// </summary>
        public Segment segmentModel { get; set; }
        public string Id { get; set; }
        private bool _selected;
        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                segmentModel.IsSelected = value;
            }
        }
        public string SegmentKeyId { get; set; }
        public string Description { get; set; }
        public string SegmentID { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means an unsubscribe between the null check and the
            // call cannot leave a null delegate to invoke.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// For () =&gt; Description the body is a MemberExpression, giving "Description". For a
        /// value-type property such as () =&gt; Selected, the lambda boxes to object, so the body
        /// is a Convert node whose Operand holds the member. Because body is dynamic, any other
        /// expression shape fails at runtime.
        /// </summary>
        internal void OnPropertyChanged(Expression<Func<object>> propertyExpression)
        {
            dynamic body = propertyExpression.Body;

            if (body is MemberExpression)
                OnPropertyChanged(body.Member.Name);
            else
                OnPropertyChanged(body.Operand.Member.Name);
        }

        public MyobSegmentViewModel(Segment segment)
        {
            segmentModel = segment;
            Id = segment.Id;
            // Runs after segmentModel is assigned, so the setter has a target; it writes the
            // segment's own IsSelected value back to it.
            Selected = segment.IsSelected;
            SegmentKeyId = segment.SegmentKeyId;
            Description = segment.Description;
            SegmentID = segment.SegmentID;
        }

        public MyobSegmentViewModel()
        {
        }
    }

    public class MyobAccountByPeriodInquiry
    {
        /// <summary>
        /// The lower-case names still bind to JSON "id" and similar, since Newtonsoft matches
        /// property names case-insensitively by default.
        /// </summary>
        public Guid id { get; set; }
        public long rowNumber { get; set; }
        public object note { get; set; }
        public MyobValue Account { get; set; }
        public MyobValue FinancialYear { get; set; }
        public MyobValue Ledger { get; set; }
        public MyobValue SubAccount { get; set; }

        /// <summary>
        /// Result may arrive as a lone object rather than an array; the converter wraps it so the
        /// list still gets one element.
        /// </summary>
        [JsonProperty("Result")]
        [JsonConverter(typeof(SafeCollectionConverter))]
        public List<AccountEnquiryResult> Result { get; set; }
        public Custom Custom { get; set; }
        public List<object> Files { get; set; }
    }

    /// <summary>
    /// Having no members, any fields inside a JSON custom object are dropped on deserialization.
    /// </summary>
    public class Custom
    {
    }

    public class AccountEnquiryResult
    {
        public Guid Id { get; set; }
        public long RowNumber { get; set; }
        public object Note { get; set; }
        public MyobDoubleValue BegBalance { get; set; }
        public MyobDoubleValue CreditTotal { get; set; }
        public MyobDoubleValue CurrBegBalance { get; set; }
        public MyobDoubleValue CurrCreditTotal { get; set; }
        public MyobDoubleValue CurrDebitTotal { get; set; }
        public MyobDoubleValue CurrEndingBalance { get; set; }
        public MyobValue CurrencyId { get; set; }
        public MyobDoubleValue CuryPtdTotal { get; set; }
        public MyobDoubleValue DebitTotal { get; set; }
        public MyobDoubleValue EndingBalance { get; set; }
        public MyobDoubleValue LedgerId { get; set; }
        public MyobValue Period { get; set; }
        public MyobDoubleValue PtdTotal { get; set; }
        public MyobValue SubAccount { get; set; }
        public Custom Custom { get; set; }
        public List<object> Files { get; set; }
    }

    public class MyobDoubleValue
    {
        public double Value { get; set; }
    }

    public class SafeCollectionConverter : JsonConverter
    {
        /// <summary>
        /// Returns true for every type, so the converter is meant to be attached per property
        /// rather than registered globally.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return serializer.Deserialize<JToken>(reader).ToObjectCollectionSafe(objectType, serializer);
        }

        /// <summary>
        /// With CanWrite false, the serializer writes these properties itself and never calls
        /// WriteJson.
        /// </summary>
        public override bool CanWrite
        {
            get { return false; }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }

    public static class SafeJsonConvertExtensions
    {
        public static object ToObjectCollectionSafe(this JToken jToken, Type objectType)
        {
            // Uses a fresh default serializer, so settings from any configured serializer do not
            // apply on this path.
            return jToken.ToObjectCollectionSafe(objectType, JsonSerializer.CreateDefault());
        }
        public static object ToObjectCollectionSafe(this JToken jToken, Type objectType, JsonSerializer jsonSerializer)
        {
            // Any IEnumerable target counts as a collection, including string.
            bool returnAsSafeCollection = typeof(System.Collections.IEnumerable).IsAssignableFrom(objectType);
            var jArray = jToken as JArray;
            if (jArray != null)
            {
                // Array token but single-value target. An empty array converts as a JSON null, a
                // one-element array converts its only element, and two or more elements fall
                // through to direct conversion.
                if (!returnAsSafeCollection)
                {
                    if (jArray.Count == 0)
                    {
                        return JValue.CreateNull().ToObject(objectType, jsonSerializer);
                    }
                    else if (jArray.Count == 1)
                    {
                        return jArray.First.ToObject(objectType, jsonSerializer);
                    }
                }
            }
            else if (returnAsSafeCollection)
            {
                // Lone object or value but collection target. For example {"Id":…} becomes
                // [{"Id":…}], yielding a List<AccountEnquiryResult> with one entry.
                return new JArray(jToken).ToObject(objectType, jsonSerializer);
            }

            // Reached when the token shape already matches the target, or when an array of two or
            // more meets a non-collection target.
            return jToken.ToObject(objectType, jsonSerializer);

        }
        public static T ToObjectCollectionSafe<T>(this JToken jToken)
        {
            // The cast reuses the non-generic path with the default serializer.
            return (T)jToken.ToObjectCollectionSafe(typeof(T));
        }
        public static T ToObjectCollectionSafe<T>(this JToken jToken, JsonSerializer jsonSerializer)
        {
            return (T)jToken.ToObjectCollectionSafe(typeof(T), jsonSerializer);
        }
    }

    public class MyobAccountBySubAccountInquiry
    {
        public Guid id { get; set; }
        public long rowNumber { get; set; }
        public object note { get; set; }
        public MyobValue Account { get; set; }
        public MyobValue Period { get; set; }
        public MyobValue Ledger { get; set; }

        [JsonProperty("Result")]
        [JsonConverter(typeof(SafeCollectionConverter))]
        public List<AccountEnquiryResult> Result { get; set; }
        public Custom Custom { get; set; }
        public List<object> Files { get; set; }
    }

    public class MyobAdvancedAccount
    {
        public Guid Id { get; set; }
        public long RowNumber { get; set; }
        public MyobValue Note { get; set; }
        public MyobValue Account { get; set; }
        public MyobValue AccountClass { get; set; }
        public MyobValue AccountGroup { get; set; }
        public AccountId AccountId { get; set; }
        public Active Active { get; set; }
        public Active CashAccount { get; set; }
        public AccountId CoaOrder { get; set; }
        public ConsolidationAccount ConsolidationAccount { get; set; }
        public MyobValue Currency { get; set; }
        public MyobValue Description { get; set; }
        public MyobValue DalriliaSection { get; set; }
        public MyobValue PostOption { get; set; }
        public Active RequireUnits { get; set; }
        public MyobValue RevaluationRateType { get; set; }
        public Active Secured { get; set; }
        public ConsolidationAccount TaxCategory { get; set; }
        public MyobValue Type { get; set; }
        public Active UseDefaultSub { get; set; }
        /// <summary>
        /// Custom and TaxCategory are typed as the empty ConsolidationAccount, so their JSON
        /// contents are discarded.
        /// </summary>
        public ConsolidationAccount Custom { get; set; }
        public List<object> Files { get; set; }
    }

    /// <summary>
    /// Holds the same three Value-wrapped fields that head MyobAccountByPeriodInquiry.
    /// </summary>
    public class AccountByPeriodQuery
    {
        public MyobValue Account { get; set; }
        public MyobValue Ledger { get; set; }
        public MyobValue FinancialYear { get; set; }
    }

    /// <summary>
    /// The JSON sends strings as an object with a single Value field, so each string field is
    /// wrapped rather than bound directly.
    /// </summary>
    public class MyobValue
    {
        public string Value { get; set; }
    }

    /// <summary>
    /// Numeric wrapper for the same Value-object shape, also used for CoaOrder.
    /// </summary>
    public class AccountId
    {
        public long Value { get; set; }
    }

    /// <summary>
    /// Boolean wrapper for the Value-object shape, used for flags such as Active and Secured.
    /// </summary>
    public class Active
    {
        public bool Value { get; set; }
    }

    public class ConsolidationAccount
    {
    }
}
