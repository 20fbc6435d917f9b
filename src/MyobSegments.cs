/*
 * Holds one segment record as Json.NET builds it from the Segments response, with text fields
 * wrapped.
 */
using System;

namespace Dalrilia.Model
{
    public class MyobSegments
    {
        public Guid Id { get; set; }
        public bool Selected { get; set; }
        public MyobValue SegmentedKeyID { get; set; }
        public MyobValue Description { get; set; }
        public MyobValue SegmentID { get; set; }
    }
}
