using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InvoiceGroup
    {
        public int InvoiceGroupID { get; set; }
    }
}
