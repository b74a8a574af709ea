/*
 * Maps source system records between callers and one static data repository. Each record carries a
 * name, user name, password, connection string, method type and audit fields. Single and batch
 * reads, inserts, updates and deletes forward to the repository, and the batch methods make one
 * call per element. ProcessManySourceSystemXML instead serializes a whole list into one XML
 * document and hands it over in a single call. Search unpacks fixed positions of a parameter
 * object into repository filter arguments.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Configuration; // Must Add Manually!
using System.Data.SqlClient; // REQUIRED

using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
     /// <summary>
     /// Implements the 64-bit ID controller interface, so GetOne and GetMany take long IDs.
     /// </summary>
     public class SourceSystemDataController : IDALDataBigIntController<SourceSystem>
    {
        static SourceSystemRepository repository;

        /// <summary>
        /// Creates the shared repository once, before first use. A failure here makes every later
        /// use of the class throw TypeInitializationException.
        /// </summary>
        static SourceSystemDataController()
        {
            repository = new SourceSystemRepository("Oblavan");
        }

        public SourceSystem GetOne(long iD)
        {
            return repository.GetSourceSystemBySourceSystemID(iD);
        }

        public List<SourceSystem> GetMany(List<long> iD)
        {
            // A null list throws a plain Exception, and an empty list returns an empty list. Each
            // ID, repeats included, gets its own lookup in input order.
            if (iD == null)
            {
                throw new Exception("You must supply an id for SourceSystem.GetMany.");
            }
            List<SourceSystem> foundIemSourceSystems = new List<SourceSystem>();
            foreach (var id in iD)
            {
                foundIemSourceSystems.Add(repository.GetSourceSystemBySourceSystemID(id));
            }
            return foundIemSourceSystems;
        }

        public List<SourceSystem> GetAll()
        {
            return repository.GetAllFromSourceSystem();
        }

        public SourceSystem InsertOne(SourceSystem domainObject)
        {
            // Returns the very instance passed in, after Add has run on it.
            repository.Add(domainObject);
            return domainObject;
        }

        public List<SourceSystem> InsertMany(List<SourceSystem> domainObject)
        {
            List<SourceSystem> lstInsertSourceSystem = new List<SourceSystem>();
            // One Add per item. Items added before a failing Add remain, and the returned list
            // holds the same references.
            foreach (SourceSystem item in domainObject)
            {
                repository.Add(item);
                lstInsertSourceSystem.Add(item);
            }

            return lstInsertSourceSystem;
        }

        public void UpdateOne(SourceSystem domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<SourceSystem> domainObject)
        {
            foreach (SourceSystem item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(SourceSystem domainObject)
        {
            repository.Remove(domainObject.SourceSystemID);
        }

        public void DeleteMany(List<SourceSystem> domainObject)
        {
            foreach (SourceSystem item in domainObject)
            {
                repository.Remove(item.SourceSystemID);
            }
        }

        /// <summary>
        /// Builds the XML text by string concatenation. Text fields pass through
        /// Global.ReplaceSepciaCharacterXML, unset nullable values write an empty element, and
        /// numbers and bools use ToString. The list the repository returns for that document is
        /// passed back unchanged.
        /// </summary>
        public List<SourceSystem> ProcessManySourceSystemXML(List<SourceSystem> items)
        {
            // The root start tag has no line break after it. For an empty list the document is
            // just the root start and end tags.
            StringBuilder sbItem = new StringBuilder("<SourceSystems>");            

            foreach (SourceSystem item in items)
            {
                sbItem.AppendLine("<SourceSystem>");

                sbItem.AppendLine("<SourceSystemID>" + item.SourceSystemID.ToString() + "</SourceSystemID>");
                sbItem.AppendLine("<SourceSystemName>" + Global.ReplaceSepciaCharacterXML(item.SourceSystemName) + "</SourceSystemName>");
                sbItem.AppendLine("<UserName>" + Global.ReplaceSepciaCharacterXML(item.UserName) + "</UserName>");
                // The password and connection string go through the same replacement as the other
                // text, so they reach the repository as ordinary element text.
                sbItem.AppendLine("<UserPassward>" + Global.ReplaceSepciaCharacterXML(item.UserPassward) + "</UserPassward>");
                sbItem.AppendLine("<ConnectionString>" + Global.ReplaceSepciaCharacterXML(item.ConnectionString) + "</ConnectionString>");
                sbItem.AppendLine("<MethodType>" + Global.ReplaceSepciaCharacterXML(item.MethodType) + "</MethodType>");

                if (!item.Flags.HasValue)
                {
                    sbItem.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sbItem.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                // Active is nullable here: unset gives an empty element, otherwise True or False.
                if (!item.Active.HasValue)
                {
                    sbItem.AppendLine("<Active></Active>");
                }
                else
                {
                    sbItem.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>");
                }
                // For example, 23:15 is written after the date as 11:15:00 PM.
                if (!item.LastUpdated.HasValue)
                {
                    sbItem.AppendLine("<LastUpdated></LastUpdated>");
                }
                else
                {
                    // Uses a 12-hour format with AM/PM. The AM/PM marker comes from the invariant
                    // culture.
                    sbItem.AppendLine("<LastUpdated>" + item.LastUpdated.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdated>");
                }
                sbItem.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!item.CreatedOn.HasValue)
                {
                    sbItem.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    sbItem.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sbItem.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                // Null and empty both write an empty element and skip the replacement call.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    sbItem.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    // Appended with the special-character replacement used for the other text
                    // fields.
                    sbItem.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                sbItem.AppendLine("</SourceSystem>");
            }

            sbItem.AppendLine("</SourceSystems>");

            return repository.ProcessManySourceSystemXML(sbItem.ToString());
        }




        public List<SourceSystem> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // Reads SearchObjects[0], SearchInts[0..4], SearchStrings[0..2] and SearchBigInts[0]
            // by fixed index, so callers must supply each of these positions. The bool? cast
            // accepts only null or a boxed bool.
            bool? active = (bool?)domainObject.SearchObjects[0];
            int? sourceSystemNameOp = domainObject.SearchInts[0];
            int? sourceSystemNameOperator = domainObject.SearchInts[1];
            int? methodTypeOp = domainObject.SearchInts[2];
            int? methodTypeOperator = domainObject.SearchInts[3];
            int? passwordOp = domainObject.SearchInts[4];
            string sourceSystemName = domainObject.SearchStrings[0];
            string methodType = domainObject.SearchStrings[1];
            string password = domainObject.SearchStrings[2];
            long? oblavanIxverentionID = domainObject.SearchBigInts[0];

            // The name and method type filters go through SearchHelper.StringOp with an operator
            // code. The password and the remaining codes are passed as they are, in the positional
            // order the repository method takes.
            return repository.GetSourceSystemSearch(oblavanIxverentionID, SearchHelper.StringOp(sourceSystemNameOperator, sourceSystemName), SearchHelper.StringOp(methodTypeOp, methodType), sourceSystemNameOp, active, methodTypeOperator, passwordOp, password);
        }
    }
}
