/*
 * Checks that the report export template type controller returns only the types whose IDs appear
 * in an XML ID string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ReportExportTemplateTypeDataControllerTests
    {
        [Fact]
        public void ManyByIdsGetsTheListedTypes()
        {
            Database.Fresh();
            var types = new ReportExportTemplateTypeDataController();
            types.InsertMany(new List<ReportExportTemplateType> { new ReportExportTemplateType(), new ReportExportTemplateType() });

            // Of the two types, with IDs 1 and 2, only ID 2 is listed, so exactly one type comes
            // back.
            Assert.Equal(new[] { 2 }, types.GetManyReportExportTemplateTypesByIDs(Global.XMLStringBuilder("IDs", "ID", new List<string> { "2" })).Select(t => t.ReportExportTemplateTypeID));
        }
    }
}
