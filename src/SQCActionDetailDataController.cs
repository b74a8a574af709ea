/*
 * Reads and writes SQCActionDetail records through a single static SQCActionDetailRepository that
 * all controller instances share, making one repository call per record handled. The single and
 * list forms of lookup, insert, save and remove differ only in that the list forms loop over their
 * input in order. For batch work, a list of details is flattened into one XML string and handed to
 * the repository in a single call. A search request's positional slots are rearranged into the
 * repository's search argument order.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCActionDetailDataController : IDALDataController<SQCActionDetail>
    {
        /// <summary>
        /// Initialised once by the type initialiser, so every controller instance reads and writes
        /// through this one object.
        /// </summary>
        private static SQCActionDetailRepository repository = new SQCActionDetailRepository("Oblavan");
        
        #region Methods
        

            #region Get
            
        
            /// <summary>
            /// No check on the id; whatever the repository returns for it is passed back as is.
            /// </summary>
            public SQCActionDetail GetOne(int iD)
            {
                return repository.GetSQCActionDetailBySQCActionDetailID(iD);
            }
        
            /// <summary>
            /// Results keep input order and length because each id gets its own lookup; a duplicate
            /// id is fetched again rather than reused.
            /// </summary>
            public List<SQCActionDetail> GetMany (List<int> iD)
            {
                if (iD == null)
                {
                    throw new Exception("You must supply an id for SQCActionDetail.GetMany.");
                }
                List<SQCActionDetail> items = new List<SQCActionDetail>();
            
            
                 foreach (var item in iD)
                 {
                    items.Add(repository.GetSQCActionDetailBySQCActionDetailID(item));
                 }
 
                 return items;
             
            }
        
            /// <summary>
            /// Returns the repository's list itself, unfiltered.
            /// </summary>
            public List<SQCActionDetail> GetAll()
            {
                return repository.GetAllFromSQCActionDetail();
            }
        
            #endregion
        
            #region Insert
        
            public SQCActionDetail InsertOne (SQCActionDetail domainObject)
            {
                repository.Add(domainObject);
                
                return domainObject;
            }
        
            /// <summary>
            /// Each detail is added before the next is touched, and the returned list holds the
            /// same references as the input, not copies.
            /// </summary>
            public List<SQCActionDetail> InsertMany(List<SQCActionDetail> domainObject)
            {
                 List<SQCActionDetail> items = new List<SQCActionDetail>();
                 foreach (var item in domainObject)
                 {
                     repository.Add(item);
                     items.Add(item);
                 }

                 return items;
             
            }
        
              #endregion
        
            #region Update
        
              public void UpdateOne(SQCActionDetail domainObject)
              {
                  repository.Save(domainObject);
              }
        
              /// <summary>
              /// Saves in list order; an exception from Save ends the loop, leaving earlier details
              /// already handed to Save and later ones untouched.
              /// </summary>
              public void UpdateMany(List<SQCActionDetail> domainObject)
              {
                 foreach (var item in domainObject)
                 {
                     repository.Save(item);
                 }
              }
              #endregion
        
              #region Delete
              public void DeleteOne(SQCActionDetail domainObject)
              {
                 repository.Remove(domainObject.SQCActionDetailID);
              }

              /// <summary>
              /// Removal is by key alone; a duplicate in the list makes Remove run twice with the
              /// same key.
              /// </summary>
              public void DeleteMany(List<SQCActionDetail> domainObject)
              {
                 foreach (var item in domainObject)
                 {
                     repository.Remove(item.SQCActionDetailID);
                 }
              }
              #endregion
        
              #region Extended


            #region 通过XML插入或者更新SQCActionDetail

            /// <summary>
            /// 通过XML插入或者更新SQCActionDetail
            /// </summary>
            public List<SQCActionDetail> ProcessManySQCActionDetailXML(List<SQCActionDetail> items)
              {
                // Each AppendLine ends its fragment with Environment.NewLine, so the text holds
                // one element per line, except the first record tag, which shares a line with the
                // root tag.
                StringBuilder xmlString = new StringBuilder(@"<SQCActionDetails>");
                foreach (var item in items)
                  {
                    xmlString.AppendLine("<SQCActionDetail>");

                    xmlString.AppendLine("<SQCActionDetailID>" + item.SQCActionDetailID.ToString() + "</SQCActionDetailID>");
                    // The SQCActionID link is optional: an unset value gives an empty element
                    // instead of a number.
                    if (item.SQCActionID == null)
                    {
                        xmlString.AppendLine("<SQCActionID></SQCActionID>");
                    }
                    else
                    {
                        xmlString.AppendLine("<SQCActionID>" + item.SQCActionID.Value.ToString() + "</SQCActionID>");
                    }
                    // Name and CalculationFunction are text, so both go through
                    // Global.ReplaceSepciaCharacterXML; numbers and dates are appended without it.
                    xmlString.AppendLine("<Name>" + Global.ReplaceSepciaCharacterXML(item.Name) + "</Name>");
                    xmlString.AppendLine("<CalculationFunction>" + Global.ReplaceSepciaCharacterXML(item.CalculationFunction) + "</CalculationFunction>");
                    if (item.Flags == null)
                    {
                        xmlString.AppendLine("<Flags></Flags>");
                    }
                    else
                    {
                        xmlString.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                    }
                    if (item.CreatedOn == null)
                    {
                        xmlString.AppendLine("<CreatedOn></CreatedOn>");
                    }
                    else
                    {
                        // Twelve-hour invariant format: a time of 00:30 is written as 12:30:00 AM,
                        // so only the tt marker separates midnight from noon.
                        xmlString.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                    }
                    xmlString.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                    if (item.LastUpdatedOn == null)
                    {
                        xmlString.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                    }
                    else
                    {
                        xmlString.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                    }
                    xmlString.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                    if (string.IsNullOrEmpty(item.ActionRequired))
                    {
                        xmlString.AppendLine("<ActionRequired></ActionRequired>");
                    }
                    else
                    {
                        xmlString.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                    }

                    xmlString.AppendLine("</SQCActionDetail>");
                  }
                  xmlString.AppendLine(@"</SQCActionDetails>");
                  // The whole document is sent in one call, and the repository's list is returned
                  // unchanged.
                  return repository.ProcessManySQCActionDetailXML(xmlString.ToString());
              }

            #endregion

            #region 根据条件查询SQCActionDetail

            /// <summary>
            /// 根据条件查询SQCActionDetail
            /// </summary>
            public List<SQCActionDetail> Search(WCFSearchParameter domainObject)
              {
                // SearchInts needs at least seven entries and SearchStrings at least three; a
                // shorter collection makes its indexer throw before the query.
                var searchInts = domainObject.SearchInts;
                var searchStrings = domainObject.SearchStrings;

                var parameter1 = searchInts[0];
                var parameter2 = searchInts[1];
                var parameter3 = searchInts[2];
                var parameter4 = searchInts[3];
                var parameter5 = searchInts[4];
                var parameter6 = searchInts[5];
                var parameter7 = searchInts[6];

                var localParameter1 = searchStrings[0];
                var localParameter2 = searchStrings[1];
                var localParameter3 = searchStrings[2];

                // Integer slots 3 and 4 never reach the repository alone: each is paired with
                // string slot 0 or 1 through SearchHelper.StringOp to fill the third and fourth
                // arguments, while integer slot 2 moves to fifth.
                return repository.GetSQCActionDetailSearch(parameter1,
                                                  parameter2,
                                                  SearchHelper.StringOp(parameter4, localParameter1),
                                                  SearchHelper.StringOp(parameter5, localParameter2),
                                                  parameter3,
                                                  parameter6,
                                                  parameter7,
                                                  localParameter3
                                                  );
              }

            #endregion

              #endregion
        
        #endregion
        
    }
}
