/*
 * Routes control-limit template reads and writes to one static ControlLimitTemplateRepository
 * shared by all instances. Single-item methods forward directly. The Many variants repeat the
 * single-item repository call for each element in list order. ProcessManyControlLimitTemplateXML
 * packs a list into one XML string for a single repository call, and Search turns a positional
 * WCFSearchParameter into typed filters for GetControlLimitTemplateSearch.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Business-layer controller for control-limit templates keyed by long IDs, sharing one static
    /// repository on the "Oblavan" connection.
    /// </summary>
    public class ControlLimitTemplateDataController : IDALDataBigIntController<ControlLimitTemplate>
    {
        /// <summary>
        /// Created once on first use of the class; every instance of the controller shares it.
        /// </summary>
        private static ControlLimitTemplateRepository repository = new ControlLimitTemplateRepository("Oblavan");

        public ControlLimitTemplate GetOne(long iD)
        {
            return repository.GetControlLimitTemplateByControlLimitTemplateID(iD);
        }

        public List<ControlLimitTemplate> GetMany(List<long> iD)
        {
            // A null list throws a plain Exception; an empty list returns an empty list without
            // touching the repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for ControlLimitTemplate.GetMany.");
            }

            List<ControlLimitTemplate> controlLimitTemplateList = new List<ControlLimitTemplate>();


            // Repository lookups run once per ID in input order, so a duplicate ID appears twice
            // in the result.
            foreach (var id in iD)
            {
                controlLimitTemplateList.Add(repository.GetControlLimitTemplateByControlLimitTemplateID(id));
            }

            return controlLimitTemplateList;
        }

        public List<ControlLimitTemplate> GetAll()
        {
            return repository.GetAllFromControlLimitTemplate();
        }

        public ControlLimitTemplate InsertOne(ControlLimitTemplate domainObject)
        {
            // The caller gets back the same reference handed to Add, including any values Add sets
            // on it.
            repository.Add(domainObject);
            return domainObject;
        }

        public List<ControlLimitTemplate> InsertMany(List<ControlLimitTemplate> domainObject)
        {
            List<ControlLimitTemplate> controlLimitTemplateList = new List<ControlLimitTemplate>();

            // A failure inside Add ends the loop after the items before it have already been
            // passed to Add; a null list throws NullReferenceException at the foreach.
            foreach (ControlLimitTemplate controlLimitTemplate in domainObject)
            {
                repository.Add(controlLimitTemplate);
                controlLimitTemplateList.Add(controlLimitTemplate);
            }

            return controlLimitTemplateList;
        }

        public void UpdateOne(ControlLimitTemplate domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ControlLimitTemplate> domainObject)
        {
            // Saves run one by one in list order; each element is a separate repository call.
            foreach (ControlLimitTemplate controlLimitTemplate in domainObject)
            {
                repository.Save(controlLimitTemplate);
            }
        }

        public void DeleteOne(ControlLimitTemplate domainObject)
        {
            // Only ControlLimitTemplateID is read; a null argument throws NullReferenceException.
            repository.Remove(domainObject.ControlLimitTemplateID);
        }

        public void DeleteMany(List<ControlLimitTemplate> domainObject)
        {
            foreach (ControlLimitTemplate controlLimitTemplate in domainObject)
            {
                repository.Remove(controlLimitTemplate.ControlLimitTemplateID);
            }
        }

        public List<ControlLimitTemplate> ProcessManyControlLimitTemplateXML(List<ControlLimitTemplate> items)
        {
            // The root tag is seeded without a newline; an empty items list yields only the
            // opening and closing root tags.
            StringBuilder sb = new StringBuilder("<ControlLimitTemplates>");

            foreach (ControlLimitTemplate item in items)
            {
                sb.AppendLine("<ControlLimitTemplate>");
                sb.AppendLine("<ControlLimitTemplateID>" + item.ControlLimitTemplateID.ToString() + "</ControlLimitTemplateID>");
                // Name is passed through Global.ReplaceSepciaCharacterXML with no null check,
                // unlike the nullable fields below, which write an empty element for null.
                sb.AppendLine("<Name>" + Global.ReplaceSepciaCharacterXML(item.Name) + "</Name>");
                // Each nullable field follows the same pattern: null gives an empty element,
                // otherwise Value.ToString() fills it.
                if (item.SQCChartType == null)
                {
                    sb.AppendLine("<SQCChartType></SQCChartType>");
                }
                else
                {
                    sb.AppendLine("<SQCChartType>" + item.SQCChartType.Value.ToString() + "</SQCChartType>");
                }
                if (item.SQCLimitTypeID == null)
                {
                    sb.AppendLine("<SQCLimitTypeID></SQCLimitTypeID>");
                }
                else
                {
                    sb.AppendLine("<SQCLimitTypeID>" + item.SQCLimitTypeID.Value.ToString() + "</SQCLimitTypeID>");
                }
                if (item.LocationID == null)
                {
                    sb.AppendLine("<LocationID></LocationID>");
                }
                else
                {
                    sb.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>");
                }
                if (item.DivisionID == null)
                {
                    sb.AppendLine("<DivisionID></DivisionID>");
                }
                else
                {
                    sb.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>");
                }
                if (item.Active == null)
                {
                    sb.AppendLine("<Active></Active>");
                }
                else
                {
                    sb.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>");
                }
                if (item.Flags == null)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                if (item.CreatedOn == null)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // This is a 12-hour format with invariant AM/PM: a time of 00:30 is written as
                    // 12:30:00 AM and 13:30 as 01:30:00 PM.
                    sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // Null and empty ActionRequired values both give an empty element.
                if (String.IsNullOrEmpty(item.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    // ActionRequired goes through the same ReplaceSepciaCharacterXML
                    // step applied to other text fields.
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                sb.AppendLine("</ControlLimitTemplate>");
            }
            sb.AppendLine("</ControlLimitTemplates>");

            // One call hands the whole string to the repository; its returned list, not items, is
            // what the caller receives.
            return repository.ProcessManyControlLimitTemplateXML(sb.ToString());
        }

        public List<ControlLimitTemplate> Search(WCFSearchParameter domainObject)
        {
            // The slot may hold only null or a boxed bool; any other boxed type makes the cast
            // throw InvalidCastException.
            bool? boolean_Active = (bool?)domainObject.SearchObjects[0];
            // SearchInts slots 0-3 carry filter values and slots 4-7 carry operator codes.
            // Reordering the client's collection changes which filter each number lands in, and a
            // collection with too few entries makes the indexing throw.
            int? int_SQCChartType = domainObject.SearchInts[0];
            int? int_LocationID = domainObject.SearchInts[1];
            int? int_DivisionID = domainObject.SearchInts[2];
            int? int_Flags = domainObject.SearchInts[3];
            int? int_Active_BoolOp = domainObject.SearchInts[4];
            int? int_Name_StringOp = domainObject.SearchInts[5];
            int? int_CreatedOn_DateOp = domainObject.SearchInts[6];
            int? int_LastUpdatedOn_DateOp = domainObject.SearchInts[7];
            string string_Name = domainObject.SearchStrings[0];
            string string_CreatedBy = domainObject.SearchStrings[1];
            long? bigint_ControlLimitTemplateID = domainObject.SearchBigInts[0];

            // Name is paired with its operator through SearchHelper.StringOp, while CreatedBy is
            // passed as raw text. Flags is narrowed to short?: null stays null and, in the default
            // unchecked context, 70000 wraps to 4464.
            List<ControlLimitTemplate> result = repository.GetControlLimitTemplateSearch(
                bigint_ControlLimitTemplateID
                , SearchHelper.StringOp(int_Name_StringOp, string_Name)
                , int_SQCChartType
                , int_LocationID
                , int_DivisionID
                , (short?)int_Flags
                , boolean_Active
                , int_Active_BoolOp
                , int_CreatedOn_DateOp
                , int_LastUpdatedOn_DateOp
                , string_CreatedBy
                );

            return result;
        }
    }
}
