using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;


namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Data controller for reference standards; it shares one static repository and forwards most
    /// calls to it.
    /// </summary>
    public class StandardDataController : IDALDataController<Standard>
    {
        #region " Initialize Repository "

        /// <summary>
        /// Static, so every instance of this controller shares this one repository object.
        /// </summary>
        private static StandardRepository repository = new StandardRepository("Oblavan");

        #endregion

        #region " GetOne "

        /// <summary>
        /// <para>Name: GetOne</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to get one Standard</para> 
        /// </summary>
        /// <param name="iD">Type: Int32</param>
        /// <returns>Type: Standard</returns>
        public Standard GetOne(Int32 iD)
        {
            return repository.GetStandardByID(iD);
        }

        #endregion

        #region " GetMany "

        /// <summary>
        /// <para>Name: GetMany</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to get many Standard</para> 
        /// </summary>
        /// <param name="iD">Type: Int32</param>
        /// <returns>Type: List<Standard></returns>
        public List<Standard> GetMany(List<Int32> iD)
        {
            // A null list throws; an empty list gives an empty result without touching the
            // repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for Standard.GetMany.");
            }

            List<Standard> returnItems = new List<Standard>();
            // One lookup per id, in input order; duplicates are kept and missing ids add whatever
            // the repository returns.
            foreach (int item in iD)
            {
                returnItems.Add(repository.GetStandardByID(item));
            }

            return returnItems;
        }

        #endregion

        #region " GetAll "

        /// <summary>
        /// <para>Name: GetAll</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to get all Standard</para> 
        /// </summary>
        /// <returns>Type: List<Standard></returns>
        public List<Standard> GetAll()
        {
            return repository.GetAllFromStandard();
        }

        #endregion

        #region " GetStandardByJobID "

        /// <summary>
        /// <para>Name: GetStandardByJobID</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to get all Standard from a job</para> 
        /// </summary>
        /// <returns>Type: List<Standard></returns>
        public List<Standard> GetStandardByJobID(Int64 jobID)
        {
            return repository.GetStandardByJobID(jobID);
        }

        #endregion

        #region " GetManyByXMLString "
        /// <summary>
        /// <para>Name: GetManyByXMLString</para>
        /// <para>Type: Method</para>
        /// <para>Description: This function is used for getting Many Standard records via a xml string of names set in parameter .</para> 
        /// </summary>
        /// <param name="xmlFields">Type: string</param>
        /// <returns>Type: List<Standard></returns>
        public List<Standard> GetManyByXMLString(string xmlFields, bool ignoreSpace = false)
        {
            // Null or empty XML throws, while whitespace-only XML is passed on, unlike
            // GetMany(string) in the scheme element controller.
            if (string.IsNullOrEmpty(xmlFields))
            {
                throw new Exception("You must supply an XML containing names for Standard");
            }

            string standardField = "StandardName";

            // ignoreSpace only changes which column name the repository matches against; the XML
            // content is the same either way.
            if (ignoreSpace)
            {
                standardField = "StandardNameWithoutSpace";
            }

            // The third argument is always false here.
            return repository.GetManyStandardsByStandardField(xmlFields, standardField, false);
        }
        #endregion

        #region " GetManyStandardsByFieldNameXML "
        /// <summary>
        /// <para>Name: GetManyStandardsByFieldNameXML</para>
        /// <para>Type: Method</para>
        /// <para>Description: This function is used for getting Many Standard records via a xml string and a field name set in parameter .</para> 
        /// </summary>
        /// <param name="xmlFields">Type: string</param>
        /// <returns>Type: List<Standard></returns>
        public List<Standard> GetManyStandardsByFieldNameXML(string xmlFields, string fieldName)
        {
            // fieldName is passed through unchecked, so it must be a field name the repository
            // accepts.
            return repository.GetManyStandardsByStandardField(xmlFields, fieldName, false);
        }
        #endregion

        #region " GetStandardByJobIDAndDigestCode "

        /// <summary>
        /// <para>Name: GetStandardByJobIDAndDigestCode</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to get all Standard from a job and digest code</para> 
        /// </summary>
        /// <returns>Type: List<Standard></returns>
        public List<Standard> GetStandardByJobIDAndDigestCode(Int64 jobID, string digestCode)
        {
            return repository.GetStandardByJobIDAndDigestCode(jobID, digestCode);
        }

        #endregion

		#region " InsertOne "
        
        /// <summary>
        /// <para>Name: InsertOne</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to insert a Standard</para> 
        /// </summary>
        /// <param name="domainObject">Type: Standard</param>
        /// <returns>Type: Standard</returns>
        public Standard InsertOne(Standard domainObject)
        { 
             // Returns the same instance, so any values set on it during Add reach the caller.
             repository.Add(domainObject);
             return domainObject;
         }

        #endregion
        #region " InsertMany "
        
        /// <summary>
        /// <para>Name: InsertMany</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to insert many Standard</para> 
        /// </summary>
        /// <param name="domainObject">Type: List<Standard></param>
        /// <returns>Type: List<Standard></returns>
        public List<Standard> InsertMany(List<Standard> domainObject)
        { 
             List<Standard> returnItems = new List<Standard>();
            // Items are added one at a time; an exception leaves the earlier ones inserted.
            foreach (Standard o in domainObject)
            {
                repository.Add(o);
                returnItems.Add(o);
            }

             return returnItems;
        }

        #endregion

        #region " UpdateOne "
        
        /// <summary>
        /// <para>Name: UpdateOne</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to update a Standard</para> 
        /// </summary>
        /// <param name="domainObject">Type: Standard</param>
        public void UpdateOne(Standard domainObject)
        {
            repository.Save(domainObject);
         }

        #endregion
        #region " UpdateMany "
        
        /// <summary>
        /// <para>Name: UpdateMany</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to update many Standard</para> 
        /// </summary>
        /// <param name="domainObject">Type: List<Standard></param>
        public void UpdateMany(List<Standard> domainObject)
        {
             // Saves run one by one; a failure part way leaves earlier saves done.
             foreach (Standard o in domainObject)
            {
                repository.Save(o);
            }

         }

        #endregion

        #region " DeleteOne "
        
        /// <summary>
        /// <para>Name: DeleteOne</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to delete a Standard</para> 
        /// </summary>
        /// <param name="domainObject">Type: Standard</param>
        public void DeleteOne(Standard domainObject)
        {
            // Both StandardID and LocationID are passed, so a standard is removed for one location
            // rather than by id alone.
            repository.Remove(domainObject.StandardID, domainObject.LocationID);
         }

        #endregion
        #region " DeleteMany "
        
        /// <summary>
        /// <para>Name: DeleteMany</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to delete many Standard</para> 
        /// </summary>
        /// <param name="domainObject">Type: List<Standard></param>
        public void DeleteMany(List<Standard> domainObject)
        {
             // Each pair is removed separately; an exception stops the rest.
             foreach (Standard o in domainObject)
            {
                repository.Remove(o.StandardID, o.LocationID);
            }

         }

        #endregion

        /// <summary>
        /// Filters come by fixed index from the parallel search arrays, and the client must use the
        /// same index order. A short array throws.
        /// </summary>
        public List<Standard> Search(WCFSearchParameter domainObject)
        {
            bool? active = (bool?)domainObject.SearchObjects[0];
            int? activeOp = domainObject.SearchInts[0];
            int? actualStandardWeightOp = domainObject.SearchInts[1];
            int? allowOpenOp = domainObject.SearchInts[2];
            int? certifiedValueOp = domainObject.SearchInts[3];
            int? createdByOp = domainObject.SearchInts[4];
            int? createdOnOp = domainObject.SearchInts[5];
            int? lastUpdatedByOp = domainObject.SearchInts[6];
            int? lastUpdatedOnOp = domainObject.SearchInts[7];
            int? locationIDOp = domainObject.SearchInts[8];
            int? schemeIDOp = domainObject.SearchInts[9];
            int? shortNameOp = domainObject.SearchInts[10];
            int? standardCertifiedValueDateOp = domainObject.SearchInts[11];
            int? standardIDOp = domainObject.SearchInts[12];
            int? standardNameOp = domainObject.SearchInts[13];
            int? uncertaintyOp = domainObject.SearchInts[14];
            string createdBy = domainObject.SearchStrings[0];
            string lastUpdatedBy = domainObject.SearchStrings[1];
            string shortName = domainObject.SearchStrings[2];
            string standardName = domainObject.SearchStrings[3];
            string shortNameValue = domainObject.SearchStrings[4];
            string standardCertifiedValueDate = domainObject.SearchStrings[5];
            string standardID = domainObject.SearchStrings[6];
            string standardNameValue = domainObject.SearchStrings[7];
            string uncertainty = domainObject.SearchStrings[8];
            // The repository arguments are positional. Some StringOp pairs combine an operator
            // with a string from a different named slot, and createdBy, lastUpdatedBy and
            // standardName are passed in positions their names do not match, so keep the order in
            // step with the client.
            return repository.GetStandardSearch(
                active,
                activeOp,
                SearchHelper.StringOp(actualStandardWeightOp, createdBy),
                allowOpenOp,
                certifiedValueOp,
                lastUpdatedBy,
                createdByOp,
                createdOnOp,
                schemeIDOp,
                SearchHelper.StringOp(lastUpdatedByOp, shortName),
                lastUpdatedOnOp,
                locationIDOp,
                standardName,
                SearchHelper.StringOp(shortNameOp, shortNameValue),
                SearchHelper.StringOp(standardCertifiedValueDateOp, standardCertifiedValueDate),
                SearchHelper.StringOp(standardIDOp, standardID),
                SearchHelper.StringOp(standardNameOp, standardNameValue),
                SearchHelper.StringOp(uncertaintyOp, uncertainty));
        }

        /// <summary>
        /// Builds one XML batch of standard settings for a single repository call. An empty list
        /// sends only the root element.
        /// </summary>
        public List<Standard> ProcessManyStandardSettingXML(List<Standard> items)
        {
            // The root start tag is not followed by a line break; this only affects whitespace.
            StringBuilder xml = new StringBuilder("<StandardSettings>");
            foreach (Standard item in items)
            {
                xml.AppendLine("<StandardSetting>");

                // StandardID and LocationID are written with plain ToString, so these two elements
                // are never empty.
                xml.AppendLine("<StandardID>" + item.StandardID.ToString() + "</StandardID>");
                xml.AppendLine("<LocationID>" + item.LocationID.ToString() + "</LocationID>");
                xml.AppendLine("<StandardName>" + Global.ReplaceSepciaCharacterXML(item.StandardName) + "</StandardName>");
                xml.AppendLine("<ShortName>" + Global.ReplaceSepciaCharacterXML(item.ShortName) + "</ShortName>");
                if (!item.Flags.HasValue)
                {
                    xml.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                if (!item.LastUpdatedOn.HasValue)
                {
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // "hh" is 12-hour, so "tt" is needed to keep morning and afternoon apart. The
                    // text comes from the invariant culture.
                    xml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!item.CreatedOn.HasValue)
                {
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    xml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                // ActionRequired is escaped like the other text fields; null and empty both give an empty element.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                xml.AppendLine("</StandardSetting>");
            }
            xml.AppendLine("</StandardSettings>");
            // Element names must match what the repository reads from this XML.
            return repository.ProcessManyStandardSettingXML(xml.ToString());
        }

        public List<Standard> GetLocationsByStandardIDs(List<string> standardIDs)
        {
            // The list is passed through unchanged; a null or empty list is handled by the
            // repository.
            return repository.GetLocationsByStandardIDs(standardIDs);
        }
    }
}
