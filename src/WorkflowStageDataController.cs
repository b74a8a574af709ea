/*
 * Provides create, read, update, delete and search for WorkflowStage entities by forwarding each
 * call to one static WorkflowStageRepository shared by all instances. The list methods make one
 * repository call per element in list order. Search maps the positional arrays of a
 * WCFSearchParameter onto the repository's search arguments.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkflowStageDataController : IDALDataController<WorkflowStage>
    {
        #region Singleton Controller

        /// <summary>
        /// Static and set once by the static constructor, so all controller instances share this
        /// repository.
        /// </summary>
        private static DataAccess.WorkflowStageRepository repository;

        static WorkflowStageDataController()
        {
            repository = new DataAccess.WorkflowStageRepository("Oblavan");
        }

        #endregion

        #region IDALDataController<WorkflowStage> Members

        public WorkflowStageDataController() { }

        public WorkflowStage GetOne(int iD)
        {
            return repository.GetWorkflowStageByWorkflowStageID(iD);
        }
        public List<WorkflowStage> GetMany(List<int> iD)
        {
            // A null list throws. An empty list returns an empty list. Duplicate ids are fetched
            // once per occurrence, in input order.
            if (iD == null) { throw new Exception("You must supply an id for WorkflowStage.GetMany."); }
            List<WorkflowStage> items = new List<WorkflowStage>();
            foreach (int id in iD)
            {
                items.Add(repository.GetWorkflowStageByWorkflowStageID(id));

            }
            return items;
        }
        public List<WorkflowStage> GetAll()
        {
            return repository.GetAllFromWorkflowStage();
        }
        public WorkflowStage InsertOne(WorkflowStage domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        public List<WorkflowStage> InsertMany(List<WorkflowStage> domainObject)
        {
            List<WorkflowStage> returnItems = new List<WorkflowStage>();
            foreach (WorkflowStage item in domainObject)
            {
                // Add runs before the item joins the returned list, so an exception leaves earlier
                // items already added.
                repository.Add(item);
                returnItems.Add(item);
            }
            return returnItems;
        }
        public void UpdateOne(WorkflowStage domainObject)
        {
            repository.Save(domainObject);
        }
       

        public void UpdateMany(List<WorkflowStage> domainObject)
        {
            // Items are saved one call at a time; a failure stops the loop with the earlier items
            // already saved.
            foreach (WorkflowStage item in domainObject)
            {
                repository.Save(item);
            }
        }
        public void DeleteOne(WorkflowStage domainObject)
        {
            // Only WorkflowStageID is used to pick the record to remove.
            repository.Remove(domainObject.WorkflowStageID);
        }
        public void DeleteMany(List<WorkflowStage> domainObject)
        {

            foreach (WorkflowStage item in domainObject)
            {
                repository.Remove(item.WorkflowStageID);
            }
        }

        public List<WorkflowStage> Search(WCFSearchParameter domainObject)
        {
            // Slots are read by fixed position: SearchInts needs 14 entries, SearchStrings 6 and
            // SearchDates 4.
            int? p0 = domainObject.SearchInts[0];
            int? p1 = domainObject.SearchInts[1];
            int? p2 = domainObject.SearchInts[2];
            int? p3 = domainObject.SearchInts[3];
            int? p4 = domainObject.SearchInts[4];
            int? p5 = domainObject.SearchInts[5];
            int? p6 = domainObject.SearchInts[6];
            int? p7 = domainObject.SearchInts[7];
            int? p8 = domainObject.SearchInts[8];
            int? p9 = domainObject.SearchInts[9];
            int? p10 = domainObject.SearchInts[10];
            int? p11 = domainObject.SearchInts[11];
            int? p12 = domainObject.SearchInts[12];
            int? p13 = domainObject.SearchInts[13];
            string p14 = domainObject.SearchStrings[0];
            string p15 = domainObject.SearchStrings[1];
            string p16 = domainObject.SearchStrings[2];
            string p17 = domainObject.SearchStrings[3];
            string p18 = domainObject.SearchStrings[4];
            string p19 = domainObject.SearchStrings[5];
            DateTime? p20 = domainObject.SearchDates[0];
            DateTime? p21 = domainObject.SearchDates[1];
            DateTime? p22 = domainObject.SearchDates[2];
            DateTime? p23 = domainObject.SearchDates[3];
            // SearchInts[7] to [11] are paired with SearchStrings[0] to [4] through
            // SearchHelper.StringOp. The four dates follow the second to fifth of those pairs.
            // SearchStrings[5] is passed unchanged as the last argument.
            return repository.GetWorkflowStageSearch(p0, p1, p2, p3, SearchHelper.StringOp(p7, p14), p4, p5, p6, SearchHelper.StringOp(p8, p15), p20, SearchHelper.StringOp(p9, p16), p21, SearchHelper.StringOp(p10, p17), p22, SearchHelper.StringOp(p11, p18), p23, p12, p13, p19);
        }
        #endregion
    }
}
