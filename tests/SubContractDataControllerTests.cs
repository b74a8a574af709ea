/*
 * Checks the XML save of subcontracts and the comma-separated GetMany. The save updates a record
 * by its given ID, inserts a record marked -1, and returns what it stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SubContractDataControllerTests
    {
        [Fact]
        public void UpdateSubContractsXMLSavesTheDocument()
        {
            Database.Fresh();
            var subContracts = new SubContractDataController();
            var saved = subContracts.InsertMany(new List<SubContract> { new SubContract { SubContractNumber = "S1" }, new SubContract { SubContractNumber = "S2" } });

            // The first element renames S1, addressed by its saved ID, to S9; the second has ID -1
            // and must become a new record.
            var stored = subContracts.UpdateSubContractsXML("<SubContracts><SubContract><SubContractID>" + saved[0].SubContractID + "</SubContractID><SubContractNumber>S9</SubContractNumber></SubContract>"
                + "<SubContract><SubContractID>-1</SubContractID><SubContractNumber>S3</SubContractNumber></SubContract></SubContracts>");

            Assert.Equal(new[] { "S9", "S3" }, stored.Select(s => s.SubContractNumber));
            // S2 is untouched and the new S3 comes last, so it took ID 3.
            Assert.Equal(new[] { "S9", "S2", "S3" }, subContracts.GetAll().Select(s => s.SubContractNumber));
            // The list 2,3 picks S2 and the newly inserted S3.
            Assert.Equal(new[] { "S2", "S3" }, subContracts.GetMany("2,3").Select(s => s.SubContractNumber));
        }
    }
}
