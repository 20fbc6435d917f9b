/*
 * Holds one subaccount record as Json.NET builds it from the SubAccounts response, with its fields
 * wrapped.
 */
using System;

namespace Dalrilia.Model
{
    public class MyobSubAccount
    {
        public Guid Id { get; set; }
        public bool Selected { get; set; }
        public Active Active { get; set; }
        public MyobValue Description { get; set; }
        public MyobValue SubAccount { get; set; }
    }
}
