/*
 * Holds just ClientReportDefinitionID, an int that reads 0 until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientReportDefinition
    {
        public int ClientReportDefinitionID { get; set; }
    }
}
