using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ResultReporting
    {
        public int ResultReportingID { get; set; }
    }
}
