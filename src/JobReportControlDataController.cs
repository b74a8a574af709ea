using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Data.Common;
using BraveNor.LIMS.ServiceObjects;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Business-layer controller for job report control entries. It shares one static repository,
    /// and several operations can take part in a caller's DbTransaction.
    /// </summary>
    public class JobReportControlDataController : IDALDataController<JobReportControl>
    {
        private static JobReportControlRepository repository;

        static JobReportControlDataController()
        {
            // Built once per AppDomain with the connection name "Oblavan". If this fails, the type
            // becomes unusable.
            repository = new JobReportControlRepository("Oblavan");
        }

        /// <summary>
        /// Method GetOne is used to retrieve an object from database against provided record id
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public JobReportControl GetOne(int iD)
        {
            return repository.GetJobReportControlByJobReportControlID(iD);
        }
        /// <summary>
        /// Method GetMany is used to retrieve object(s) from database against provided record id(s)
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<JobReportControl> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for JobReportControl.GetMany.");
            }
            List<JobReportControl> themJob = new List<JobReportControl>();
            foreach (int item in iD)
            {
                themJob.Add(repository.GetJobReportControlByJobReportControlID(item));
            }
            return themJob;
        }

        /// <summary>
        /// When dbTransaction is null, the read runs outside any transaction.
        /// </summary>
        public List<JobReportControl> GetJobReportControlJobID(long iJobID, DbTransaction dbTransaction = null)
        {
            return repository.GetJobReportControlByJobID(iJobID, dbTransaction);
        }
        public void DeleteJobReportControlByJobID(long iJobID)
        {
            repository.RemoveByJobID(iJobID);
        }
        /// <summary>
        /// Method GetAll is used to retrieve all the records from database for JobReportControl entity
        /// </summary>
        /// <returns></returns>
        public List<JobReportControl> GetAll()
        {
            return repository.GetAllFromJobReportControl();
        }
        /// <summary>
        /// InsertOne is used to insert a record in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public JobReportControl InsertOne(JobReportControl domainObject)
        {
            // Passing null means the insert does not take part in any caller transaction.
            repository.Add(domainObject, null);
            return domainObject;
        }
        /// <summary>
        /// InsertMany is used to insert a list of record in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<JobReportControl> InsertMany(List<JobReportControl> domainObject)
        {
            List<JobReportControl> Items = new List<JobReportControl>();
            foreach (JobReportControl item in domainObject)
            {
                repository.Add(item, null);
                Items.Add(item);
            }
            return Items;
        }

        /// <summary>
        /// Same as InsertMany, but every insert is enlisted in the caller's transaction. Committing
        /// or rolling back is left to the caller.
        /// </summary>
        public List<JobReportControl> InsertMany(List<JobReportControl> domainObject, DbTransaction dbTransaction)
        {
            List<JobReportControl> Items = new List<JobReportControl>();
            foreach (JobReportControl item in domainObject)
            {
                repository.Add(item, dbTransaction);
                Items.Add(item);
            }
            return Items;
        }
        /// <summary>
        /// UpdateOne is used to update a record in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public void UpdateOne(JobReportControl domainObject)
        {
            repository.Save(domainObject);
        }
        /// <summary>
        /// UpdateMany is used to update a list of records in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public void UpdateMany(List<JobReportControl> domainObject)
        {
            foreach (JobReportControl item in domainObject)
            {
                repository.Save(item);
            }
        }
        /// <summary>
        /// DeleteOne is used to delete a record in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public void DeleteOne(JobReportControl domainObject)
        {
            repository.Remove(domainObject.JobReportControlID, null);
        }
        /// <summary>
        /// DeleteMany is used to delete a list of records in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public void DeleteMany(List<JobReportControl> domainObject)
        {
            // This delegates with a null transaction, so each removal stands alone.
            DeleteMany(domainObject , null);
        }

        public void DeleteMany(List<JobReportControl> domainObject , DbTransaction dbTransaction)
        {
            foreach (JobReportControl item in domainObject)
            {
                repository.Remove(item.JobReportControlID, dbTransaction);
            }
        }
        /// <summary>
        /// Builds one &lt;JobReportControls&gt; XML batch and hands it to the repository in a
        /// single call. The rows the repository returns are passed straight back.
        /// </summary>
        public List<JobReportControl> ProcessManyJobReportControlXML(List<JobReportControl> items)
        {
            StringBuilder xmls = new StringBuilder("<JobReportControls>");

            foreach (var obj in items)
            {
                xmls.AppendLine("<JobReportControl>");
                xmls.AppendLine("<JobReportControlID>" + obj.JobReportControlID.ToString() + "</JobReportControlID>");
                xmls.AppendLine("<JobID>" + obj.JobID.ToString() + "</JobID>");
                // A missing ClientContactID, Flags or ClientID is written as an empty tag, not 0.
                if (!obj.ClientContactID.HasValue)
                {
                    xmls.AppendLine("<ClientContactID></ClientContactID>");
                }
                else
                {
                    xmls.AppendLine("<ClientContactID>" + obj.ClientContactID.Value.ToString() + "</ClientContactID>");
                }
                if (!obj.Flags.HasValue)
                {
                    xmls.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xmls.AppendLine("<Flags>" + obj.Flags.Value.ToString() + "</Flags>");
                }
                if (!obj.ClientID.HasValue)
                {
                    xmls.AppendLine("<ClientID></ClientID>");
                }
                else
                {
                    xmls.AppendLine("<ClientID>" + obj.ClientID.Value.ToString() + "</ClientID>");
                }
                
                // These three contact fields are always emitted, and always through
                // ReplaceSepciaCharacterXML. ActionRequired, when present, goes through it as well.
                xmls.AppendLine("<ClientContactName>" + Global.ReplaceSepciaCharacterXML(obj.ClientContactName) + "</ClientContactName>");
                xmls.AppendLine("<ClientContactPhone>" + Global.ReplaceSepciaCharacterXML(obj.ClientContactPhone) + "</ClientContactPhone>");
                xmls.AppendLine("<ClientContactEmail>" + Global.ReplaceSepciaCharacterXML(obj.ClientContactEmail) + "</ClientContactEmail>");

                if (string.IsNullOrEmpty(obj.ActionRequired))
                {
                    xmls.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xmls.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(obj.ActionRequired) + "</ActionRequired>");
                }
                xmls.AppendLine("</JobReportControl>");
            }
            xmls.AppendLine("</JobReportControls>");

            return repository.ProcessManyJobReportControlXML(xmls.ToString());
        }


        public List<JobReportControl> Search(WCFSearchParameter domainObject)
        {

            // The caller must fill SearchInts[0..1] and SearchStrings[0], or the lookup throws out
            // of range.
            int? pReportTemplateID = domainObject.SearchInts[0];
            int? pFlags = domainObject.SearchInts[1];
            string pSearchResultsList = domainObject.SearchStrings[0];
            return repository.GetJobReportControlSearch(pReportTemplateID, pFlags, pSearchResultsList);
        }
    }


}
