/*
 * Checks that saving configurations through the XML update writes the configuration's own fields
 * and also stores its nested lists: a filter that already exists is changed in place, while a new
 * display, its element symbol and a QC rule are inserted. The configuration and filter are first
 * saved normally so that they have keys; the nested objects are then hung on the configuration
 * before the one update call, and each table is read back separately afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SampleTemplateConfigurationDataControllerTests
    {
        public SampleTemplateConfigurationDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void UpdateXMLSavesTheConfigurationsAndInsertsOrUpdatesTheirNestedRecords()
        {
            var configurations = new SampleTemplateConfigurationDataController();
            var filters = new SampleTemplateConfigurationFilterDataController();
            var configuration = configurations.InsertOne(new SampleTemplateConfiguration { SampleTemplateConfigurationName = "Old", Active = true });
            var filter = filters.InsertOne(new SampleTemplateConfigurationFilter { SampleTemplateConfigurationID = configuration.SampleTemplateConfigurationID, LocationID = 1 });
            configuration.SampleTemplateConfigurationName = "New";
            configuration.LastUpdatedOn = new DateTime(2024, 3, 5, 14, 7, 9);
            filter.LocationID = 2;
            // The symbol's display ID is set by hand, since the display it sits under has no key
            // yet.
            var symbol = new SampleTemplateConfigurationDisplayElementSymbol { SampleTemplateConfigurationDisplayID = 1, LocationID = 4 };
            configuration.SampleTemplateConfigurationDisplayList = new List<SampleTemplateConfigurationDisplay>
            {
                new SampleTemplateConfigurationDisplay { SampleTemplateConfigurationID = configuration.SampleTemplateConfigurationID, SchemeID = 9,
                    SampleTemplateConfigurationDisplayElementSymbolList = new List<SampleTemplateConfigurationDisplayElementSymbol> { symbol } }
            };
            configuration.SampleTemplateConfigurationFilterList = new List<SampleTemplateConfigurationFilter> { filter };
            configuration.SampleTemplateConfigurationQCRuleList = new List<SampleTemplateConfigurationQCRule>
            {
                new SampleTemplateConfigurationQCRule { SampleTemplateConfigurationID = configuration.SampleTemplateConfigurationID, QCRuleMethodID = 3 }
            };

            configurations.UpdateSampleTemplateConfigurationsXML(new List<SampleTemplateConfiguration> { configuration });

            var stored = configurations.GetOne(configuration.SampleTemplateConfigurationID);
            Assert.Equal("New", stored.SampleTemplateConfigurationName);
            // The time has seconds, so this checks they are kept through the XML update.
            Assert.Equal(new DateTime(2024, 3, 5, 14, 7, 9), stored.LastUpdatedOn);
            // A single filter with location 2 shows the existing filter was updated, not stored a
            // second time.
            Assert.Equal(new int?[] { 2 }, filters.GetAll().Select(f => f.LocationID));
            // Display, symbol and rule tables must each hold exactly the one new row given.
            Assert.Equal(new int?[] { 9 }, new SampleTemplateConfigurationDisplayDataController().GetAll().Select(d => d.SchemeID));
            Assert.Equal(new int?[] { 4 }, new SampleTemplateConfigurationDisplayElementSymbolDataController().GetAll().Select(s => s.LocationID));
            Assert.Equal(new int?[] { 3 }, new SampleTemplateConfigurationQCRuleDataController().GetAll().Select(r => r.QCRuleMethodID));
        }
    }
}
