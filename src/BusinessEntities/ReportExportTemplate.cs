/*
 * Carries one int key that reads 0 until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ReportExportTemplate
    {
        public int ReportExportTemplateID { get; set; }
    }
}
