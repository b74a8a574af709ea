/*
 * Forwards calls for ChecklistTemplateToQuestion records to a single static
 * ChecklistTemplateToQuestionRepository that all instances share. GetOne, InsertOne, UpdateOne and
 * DeleteOne each make exactly one repository call. GetMany, InsertMany, UpdateMany and DeleteMany
 * repeat that call once per list element, without batching.
 * ProcessManyChecklistTemplateToQuestionXML builds one XML document from a list of records and
 * submits it in a single repository call. Search reads positional slots from a WCFSearchParameter
 * and passes them through without reshaping any of them.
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
    public class ChecklistTemplateToQuestionDataController : IDALDataController<ChecklistTemplateToQuestion>
    {
        /// <summary>
        /// Static field set once by the static constructor and then read by every method. There is
        /// no per-instance state.
        /// </summary>
        static ChecklistTemplateToQuestionRepository repository;
        /// <summary>
        /// The runtime calls this once, before any member is used, so no method can see a null
        /// repository.
        /// </summary>
        static ChecklistTemplateToQuestionDataController()
        {
            repository = new ChecklistTemplateToQuestionRepository("Lakemoor");
        }

        public ChecklistTemplateToQuestion GetOne(int iD)
        {
            return repository.GetChecklistTemplateToQuestionByChecklistTemplateToQuestionID(iD);
        }

        public List<ChecklistTemplateToQuestion> GetMany(List<int> iD)
        {
            // A null id list throws a plain Exception. An empty list returns an empty list without
            // touching the repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for ChecklistTemplateToQuestion.GetMany.");
            }

            List<ChecklistTemplateToQuestion> returnItems = new List<ChecklistTemplateToQuestion>();
            // Each id costs one repository call. The output follows the input order, and duplicate
            // ids yield duplicate entries.
            foreach (int i in iD)
            {
                returnItems.Add(repository.GetChecklistTemplateToQuestionByChecklistTemplateToQuestionID(i));
            }
            return returnItems;
        }
        public List<ChecklistTemplateToQuestion> GetAll()
        {
            return repository.GetAllFromChecklistTemplateToQuestion();
        }

        public ChecklistTemplateToQuestion InsertOne(ChecklistTemplateToQuestion domainObject)
        {
            repository.Add(domainObject);
            // The argument itself is returned, not a copy, so any changes Add makes to it reach
            // the caller.
            return domainObject;
        }
        public List<ChecklistTemplateToQuestion> InsertMany(List<ChecklistTemplateToQuestion> domainObject)
        {
            List<ChecklistTemplateToQuestion> returnItem = new List<ChecklistTemplateToQuestion>();
            // The returned list holds the same references in input order. It is a new list, not
            // the argument.
            foreach (ChecklistTemplateToQuestion item in domainObject)
            {
                repository.Add(item);
                returnItem.Add(item);
            }
            return returnItem;
        }

        public void UpdateOne(ChecklistTemplateToQuestion domainObject)
        {
            repository.Save(domainObject);
        }
        public void UpdateMany(List<ChecklistTemplateToQuestion> domainObject)
        {
            // Each item is saved in its own call. A failure partway leaves the earlier saves
            // already issued.
            foreach (ChecklistTemplateToQuestion item in domainObject)
            {
                repository.Save(item);
            }
        }
        public void DeleteOne(ChecklistTemplateToQuestion domainObject)
        {
            // Only ChecklistTemplateToQuestionID is read from the object to pick the record to
            // remove.
            repository.Remove(domainObject.ChecklistTemplateToQuestionID);
        }
        public void DeleteMany(List<ChecklistTemplateToQuestion> domainObject)
        {
            foreach (ChecklistTemplateToQuestion item in domainObject)
            {
                repository.Remove(item.ChecklistTemplateToQuestionID);
            }
        }
        public List<ChecklistTemplateToQuestion> ProcessManyChecklistTemplateToQuestionXML(List<ChecklistTemplateToQuestion> items)
        {
            // The root start tag has no line break after it, so the first item's start tag follows
            // it on the same line.
            StringBuilder xmlString = new StringBuilder(string.Concat("<", "ChecklistTemplateToQuestions", ">"));

            foreach (ChecklistTemplateToQuestion item in items)
            {
                xmlString.AppendLine(string.Concat("<", "ChecklistTemplateToQuestion", ">"));
                xmlString.AppendLine(string.Concat("<", "ChecklistTemplateToQuestionID", ">") + item.ChecklistTemplateToQuestionID.ToString() + string.Concat("</", "ChecklistTemplateToQuestionID", ">"));
                // The three IDs are written in a fixed order: the link's own ID, then the question
                // ID, then the template ID.
                xmlString.AppendLine(string.Concat("<", "ChecklistQuestionID", ">") + item.ChecklistQuestionID.ToString() + string.Concat("</", "ChecklistQuestionID", ">"));
                xmlString.AppendLine(string.Concat("<", "ChecklistTemplateID", ">") + item.ChecklistTemplateID.ToString() + string.Concat("</", "ChecklistTemplateID", ">"));
                xmlString.AppendLine(string.Concat("<", "Active", ">") + item.Active.ToString() + string.Concat("</", "Active", ">"));
                // Null values for Flags, CreatedOn and LastUpdatedOn produce empty elements, so
                // every item has the same tag set whatever its data.
                if (item.Flags == null)
                { xmlString.AppendLine(string.Concat("<", "Flags", ">") + string.Concat("</", "Flags", ">")); }
                else
                { xmlString.AppendLine(string.Concat("<", "Flags", ">") + item.Flags.Value.ToString() + string.Concat("</", "Flags", ">")); }
                if (item.CreatedOn == null)
                { xmlString.AppendLine(string.Concat("<", "CreatedOn", ">") + string.Concat("</", "CreatedOn", ">")); }
                else
                { xmlString.AppendLine(string.Concat("<", "CreatedOn", ">") + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + string.Concat("</", "CreatedOn", ">")); }
                // CreatedBy and LastUpdatedBy always go through Global.ReplaceSepciaCharacterXML.
                // ActionRequired does so only when it is non-empty.
                xmlString.AppendLine(string.Concat("<", "CreatedBy", ">") + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + string.Concat("</", "CreatedBy", ">"));
                if (item.LastUpdatedOn == null)
                { xmlString.AppendLine(string.Concat("<", "LastUpdatedOn", ">") + string.Concat("</", "LastUpdatedOn", ">")); }
                else
                { xmlString.AppendLine(string.Concat("<", "LastUpdatedOn", ">") + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + string.Concat("</", "LastUpdatedOn", ">")); }
                xmlString.AppendLine(string.Concat("<", "LastUpdatedBy", ">") + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + string.Concat("</", "LastUpdatedBy", ">"));
                if (string.IsNullOrEmpty(item.ActionRequired))
                { xmlString.AppendLine(string.Concat("<", "ActionRequired", ">") + string.Concat("</", "ActionRequired", ">")); }
                else
                { xmlString.AppendLine(string.Concat("<", "ActionRequired", ">") + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + string.Concat("</", "ActionRequired", ">")); }
                xmlString.AppendLine(string.Concat("</", "ChecklistTemplateToQuestion", ">"));
            }

            xmlString.AppendLine(string.Concat("</", "ChecklistTemplateToQuestions", ">"));

            // The assembled string goes to the repository in one call, and its returned list is
            // passed back unchanged.
            return repository.ProcessManyChecklistTemplateToQuestionXML(xmlString.ToString());
        }

        public List<ChecklistTemplateToQuestion> Search(WCFSearchParameter domainObject)
        {
            // active comes from the first object slot. A null entry gives a null filter.
            bool? active = (bool?)domainObject.SearchObjects[CommonConstants.FIRST_OBJECT];
            int? checklistQuestionID = domainObject.SearchInts[CommonConstants.FIRST_INT];
            int? checklistTemplateID = domainObject.SearchInts[CommonConstants.SECOND_INT];
            // Unlike the other controllers' name filters, this third int slot goes to the
            // repository as a plain int, not through SearchHelper.StringOp.
            int? stringFilter = domainObject.SearchInts[CommonConstants.THIRD_INT];
            int? pageNo = domainObject.SearchInts[CommonConstants.FOURTH_INT];
            int? recordsPerPage = domainObject.SearchInts[CommonConstants.FIFTH_INT];
            // sortList is taken from the first string slot, because this search has no other
            // string input.
            string sortList = domainObject.SearchStrings[CommonConstants.FIRST_INT];

            return repository.GetChecklistTemplateToQuestionSearch(
                    checklistQuestionID,
                    checklistTemplateID,
                    active,
                    stringFilter,
                    pageNo,
                    recordsPerPage,
                    sortList
                );
        }
    }
}
