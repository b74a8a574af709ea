/*
 * Only an integer key is defined here, zero until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StatusChangeHistory
    {
        public int StatusChangeHistoryID { get; set; }
    }
}
