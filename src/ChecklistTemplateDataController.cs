/*
 * Routes ChecklistTemplate requests from the IDALDataController contract to one static
 * ChecklistTemplateRepository. The single-item methods each make one repository call. The Many
 * variants loop and call the same method once per element, in list order.
 * ProcessManyChecklistTemplateXML writes a whole batch into one XML string and hands it over in a
 * single call. Search reads fixed positional slots of a WCFSearchParameter and passes them to the
 * repository's search.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ChecklistTemplateDataController : IDALDataController<ChecklistTemplate>
    {
        /// <summary>
        /// Static, so every instance and every thread uses this one repository object.
        /// </summary>
        static ChecklistTemplateRepository repository;
        /// <summary>
        /// Runs once, before the type is first used, so repository is always set before any
        /// instance method reads it.
        /// </summary>
        static ChecklistTemplateDataController()
        {
            repository = new ChecklistTemplateRepository("Lakemoor");
        }

        public ChecklistTemplate GetOne(int iD)
        {
            return repository.GetChecklistTemplateByChecklistTemplateID(iD);
        }

        public List<ChecklistTemplate> GetMany(List<int> iD)
        {
            // A null list is rejected with a plain Exception. An empty list passes and returns an
            // empty list.
            if (iD == null)
            {
                throw new Exception("You must supply an id for ChecklistTemplate.GetMany.");
            }

            List<ChecklistTemplate> returnItems = new List<ChecklistTemplate>();
            // Makes one lookup per id, so the result keeps the input order and length. Ids 5, 5, 9
            // give three entries, with the result for 5 appearing twice.
            foreach (int i in iD)
            {
                returnItems.Add(repository.GetChecklistTemplateByChecklistTemplateID(i));
            }
            return returnItems;
        }
        public List<ChecklistTemplate> GetAll()
        {
            return repository.GetAllFromChecklistTemplate();
        }

        public ChecklistTemplate InsertOne(ChecklistTemplate domainObject)
        {
            repository.Add(domainObject);
            // Returns the same instance that was given to repository.Add, so the caller sees
            // whatever state Add leaves on it.
            return domainObject;
        }
        public List<ChecklistTemplate> InsertMany(List<ChecklistTemplate> domainObject)
        {
            List<ChecklistTemplate> returnItem = new List<ChecklistTemplate>();
            // Items are added one by one. If an Add throws, the earlier items have already reached
            // the repository and no list is returned.
            foreach (ChecklistTemplate item in domainObject)
            {
                repository.Add(item);
                returnItem.Add(item);
            }
            return returnItem;
        }

        public void UpdateOne(ChecklistTemplate domainObject)
        {
            repository.Save(domainObject);
        }
        public void UpdateMany(List<ChecklistTemplate> domainObject)
        {
            foreach (ChecklistTemplate item in domainObject)
            {
                repository.Save(item);
            }
        }
        public void DeleteOne(ChecklistTemplate domainObject)
        {
            // Deletion uses only the ID. The object's other fields are ignored.
            repository.Remove(domainObject.ChecklistTemplateID);
        }
        public void DeleteMany(List<ChecklistTemplate> domainObject)
        {
            foreach (ChecklistTemplate item in domainObject)
            {
                repository.Remove(item.ChecklistTemplateID);
            }
        }
        public List<ChecklistTemplate> ProcessManyChecklistTemplateXML(List<ChecklistTemplate> items)
        {
            StringBuilder xmlString = new StringBuilder(string.Concat("<", "ChecklistTemplates", ">"));

            foreach (ChecklistTemplate item in items)
            {
                xmlString.AppendLine(string.Concat("<", "ChecklistTemplate", ">"));
                xmlString.AppendLine(string.Concat("<", "ChecklistTemplateID", ">") + item.ChecklistTemplateID.ToString() + string.Concat("</", "ChecklistTemplateID", ">"));
                // Text fields pass through Global.ReplaceSepciaCharacterXML before they go between
                // the tags. Numeric values are written with ToString directly.
                xmlString.AppendLine(string.Concat("<", "Name", ">") + Global.ReplaceSepciaCharacterXML(item.Name) + string.Concat("</", "Name", ">"));
                xmlString.AppendLine(string.Concat("<", "Active", ">") + item.Active.ToString() + string.Concat("</", "Active", ">"));
                // A null Flags value or a null date writes an empty element instead of leaving the
                // element out, so every item carries the same tags in the same order.
                if (item.Flags == null)
                { xmlString.AppendLine(string.Concat("<", "Flags", ">") + string.Concat("</", "Flags", ">")); }
                else
                { xmlString.AppendLine(string.Concat("<", "Flags", ">") + item.Flags.Value.ToString() + string.Concat("</", "Flags", ">")); }
                if (item.CreatedOn == null)
                { xmlString.AppendLine(string.Concat("<", "CreatedOn", ">") + string.Concat("</", "CreatedOn", ">")); }
                else
                { xmlString.AppendLine(string.Concat("<", "CreatedOn", ">") + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + string.Concat("</", "CreatedOn", ">")); }
                xmlString.AppendLine(string.Concat("<", "CreatedBy", ">") + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + string.Concat("</", "CreatedBy", ">"));
                if (item.LastUpdatedOn == null)
                { xmlString.AppendLine(string.Concat("<", "LastUpdatedOn", ">") + string.Concat("</", "LastUpdatedOn", ">")); }
                else
                { xmlString.AppendLine(string.Concat("<", "LastUpdatedOn", ">") + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + string.Concat("</", "LastUpdatedOn", ">")); }
                xmlString.AppendLine(string.Concat("<", "LastUpdatedBy", ">") + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + string.Concat("</", "LastUpdatedBy", ">"));
                xmlString.AppendLine(string.Concat("<", "DivisionID", ">") + item.DivisionID.ToString() + string.Concat("</", "DivisionID", ">"));
                // A null or empty ActionRequired gives an empty element. Only non-empty text goes
                // through the helper.
                if (string.IsNullOrEmpty(item.ActionRequired))
                { xmlString.AppendLine(string.Concat("<", "ActionRequired", ">") + string.Concat("</", "ActionRequired", ">")); }
                else
                { xmlString.AppendLine(string.Concat("<", "ActionRequired", ">") + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + string.Concat("</", "ActionRequired", ">")); }
                xmlString.AppendLine(string.Concat("</", "ChecklistTemplate", ">"));
            }

            xmlString.AppendLine(string.Concat("</", "ChecklistTemplates", ">"));

            // The batch reaches the repository as one string in one call. An empty items list
            // still sends the root element, with no children.
            return repository.ProcessManyChecklistTemplateXML(xmlString.ToString());
        }

        public List<ChecklistTemplate> Search(WCFSearchParameter domainObject)
        {
            // Callers must fill fixed positions: the first object slot for active, int slots one
            // to five, and string slots one and two (indexed with the FIRST_INT and SECOND_INT
            // constants).
            bool? active = (bool?)domainObject.SearchObjects[CommonConstants.FIRST_OBJECT];
            int? divisionID = domainObject.SearchInts[CommonConstants.FIRST_INT];
            int? sampleTypeID = domainObject.SearchInts[CommonConstants.SECOND_INT];
            int? stringFilter = domainObject.SearchInts[CommonConstants.THIRD_INT];
            int? pageNo = domainObject.SearchInts[CommonConstants.FOURTH_INT];
            int? recordsPerPage = domainObject.SearchInts[CommonConstants.FIFTH_INT];
            string nameVal = domainObject.SearchStrings[CommonConstants.FIRST_INT];
            string sortList = domainObject.SearchStrings[CommonConstants.SECOND_INT];

            // The third int slot and nameVal are combined by SearchHelper.StringOp, and only that
            // result reaches the repository. sampleTypeID is narrowed to short?, and a null stays
            // null.
            return repository.GetChecklistTemplateSearch(
                    SearchHelper.StringOp(stringFilter, nameVal),
                    active,
                    divisionID,
                    (short?)sampleTypeID,
                    pageNo,
                    recordsPerPage,
                    sortList
                );
        }
    }
}
