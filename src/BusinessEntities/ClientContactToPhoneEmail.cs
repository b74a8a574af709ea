/*
 * Pairs a ClientContactID with a PhoneEmailID under its own ContactToPhoneEmailID; all are
 * non-nullable ints.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientContactToPhoneEmail
    {
        public string ActionRequired { get; set; }
        public int ClientContactID { get; set; }
        public int ContactToPhoneEmailID { get; set; }
        public int PhoneEmailID { get; set; }
    }
}
