using System;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	/// <summary>
	/// The DisposalMethodController class. This class connect the DisposalMethodRepository object to the DAL Service for DisposalMethod.
	/// </summary>
	public class DisposalMethodDataController : IDALDataController<DisposalMethod>
	{
		#region Private Member Variables
		/// <summary>
		/// Static repository shared by every instance.
		/// </summary>
		private static DisposalMethodRepository repository;

		//Our repository, that connects to our database
		#endregion
		#region Constructors
		/// <summary>
		/// Static Constructor for our repository
		/// </summary>
		static DisposalMethodDataController()
        {
			// Runs once per AppDomain. An exception here makes every later use throw
			// TypeInitializationException.
			repository = new DisposalMethodRepository("Oblavan");
        }
		#endregion
		 
		#region Interface Implementations
		/// <summary>
		/// Get One DisposalMethod by DisposalMethod ID (int)
		/// </summary>
		/// <param name = "iD">ID of DisposalMethod to Get</param>
		/// <returns>DisposalMethod</returns>
		public DisposalMethod GetOne(int iD )
        {
            // The result for a missing id is whatever the repository returns.
            return repository.GetDisposalMethodByDisposalMethodID(iD);
        }
		
		/// <summary>
		/// Gets Many DisposalMethods by DisposalMethod ID (int)
		/// </summary>
		/// <param name = "iD">List of Ids of DisposalMethod to Get</param>
		/// <returns>DisposalMethod List</returns>
		public List<DisposalMethod> GetMany(List<int> iD)
		{
			// Null is rejected. An empty list returns an empty result with no repository call.
			if (iD == null)
			{
				throw new Exception("You must supply an id for DisposalMethod.GetMany.");
			}

			List<DisposalMethod> temp = new List<DisposalMethod>();

			// One repository call per id, with results in input order.
			foreach (int id in iD)
			{
				temp.Add(repository.GetDisposalMethodByDisposalMethodID(id));
			}

			return temp;
		}

		/// <summary>
		/// Gets All DisposalMethods 
		/// </summary>
		/// <returns>DisposalMethod List</returns>
		public List<DisposalMethod> GetAll()
        {
			return repository.GetAllFromDisposalMethod();
        }

		/// <summary>
		/// Inserts One DisposalMethod
		/// </summary>
		/// <param name = "domainObject">DisposalMethod to add.</param>
		/// <returns>Newly added DisposalMethod</returns>
		public DisposalMethod InsertOne(DisposalMethod domainObject)
        {
            // The same instance is returned to the caller.
            repository.Add(domainObject);

            return domainObject;
        }

		/// <summary>
		/// Inserts Many DisposalMethods
		/// </summary>
		/// <param name = "domainObject">DisposalMethod List to add.</param>
		/// <returns>Newly added DisposalMethod List</returns>
		public List<DisposalMethod> InsertMany(List<DisposalMethod> domainObject)
        {
			List<DisposalMethod> addedObjects = new List<DisposalMethod>();
			// Each item is added separately. A failure leaves the earlier items inserted.
			foreach (DisposalMethod t in domainObject)
            {
	            repository.Add(t);
	            addedObjects.Add(t);
            }

	        return addedObjects;
        }

		/// <summary>
		/// Updates One DisposalMethod
		/// </summary>
		/// <param name = "domainObject">DisposalMethod to update.</param>
		public void UpdateOne(DisposalMethod domainObject)
        {
            // Saved through the repository as given.
            repository.Save(domainObject);
        }

		/// <summary>
		/// Updates Many DisposalMethods
		/// </summary>
		/// <param name = "domainObject">DisposalMethod List to update.</param>
		public void UpdateMany(List<DisposalMethod> domainObject)
        {
			// Saves run in order. An exception stops the remaining items.
			foreach (DisposalMethod f in domainObject)
			{
				repository.Save(f);
			}
        }

		/// <summary>
		/// Deletes One DisposalMethod
		/// </summary>
		/// <param name = "domainObject">DisposalMethod to delete.</param>
		public void DeleteOne(DisposalMethod domainObject)
        {
            // Only DisposalMethodID is used for the delete.
            repository.Remove(domainObject.DisposalMethodID);
        }

		/// <summary>
		/// Deletes Many DisposalMethods
		/// </summary>
		/// <param name = "domainObject">DisposalMethod List to delete.</param>
		public void DeleteMany(List<DisposalMethod> domainObject)
        {
			foreach (DisposalMethod f in domainObject)
			{
				// One delete per item. A failure stops the loop.
				repository.Remove(f.DisposalMethodID);
			}
        }


        /// <summary>
        /// Builds one XML document for the whole list and sends it to the repository in a single
        /// call. An empty list sends only the root element.
        /// </summary>
        public List<DisposalMethod> ProcessManyDisposalMethodXML(List<DisposalMethod> items)
        {

            // The opening root tag has no line break after it. Every later element is written with
            // AppendLine.
            StringBuilder strXML = new StringBuilder("<DisposalMethods>");
            foreach (DisposalMethod itm in items)
            {
                strXML.AppendLine("<DisposalMethod>");
                strXML.AppendLine("<DisposalMethodID>" + itm.DisposalMethodID.ToString() + "</DisposalMethodID>");
                // Code and description are passed through Global.ReplaceSepciaCharacterXML before
                // being embedded in the XML.
                strXML.AppendLine("<DisposalMethodCode>" + Global.ReplaceSepciaCharacterXML(itm.DisposalMethodCode) + "</DisposalMethodCode>");
                strXML.AppendLine("<DisposalMethodDescription>" + Global.ReplaceSepciaCharacterXML(itm.DisposalMethodDescription) + "</DisposalMethodDescription>");
                
                // Active is written with its ToString form. For a bool that is "True" or "False",
                // which the XML reader on the database side must accept.
                strXML.AppendLine("<Active>" + itm.Active.ToString() + "</Active>");

                // Null IDs become empty elements, so each record keeps the same shape.
                if (!itm.DivisionID.HasValue)
                {
                    strXML.AppendLine("<DivisionID></DivisionID>");
                }
                else
                {
                    strXML.AppendLine("<DivisionID>" + itm.DivisionID.Value.ToString() + "</DivisionID>");
                }

                if (!itm.LocationID.HasValue)
                {
                    strXML.AppendLine("<LocationID></LocationID>");
                }
                else
                {
                    strXML.AppendLine("<LocationID>" + itm.LocationID.Value.ToString() + "</LocationID>");
                }

                if (!itm.Flags.HasValue)
                {
                    strXML.AppendLine("<Flags></Flags>");
                }
                else
                {
                    strXML.AppendLine("<Flags>" + itm.Flags.Value.ToString() + "</Flags>");
                }

                if (!itm.CreatedOn.HasValue)
                {
                    strXML.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // The 12-hour "hh" pattern is paired with the AM/PM designator "tt", so the
                    // time can only be read back correctly if the designator is parsed too.
                    strXML.AppendLine("<CreatedOn>" + itm.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }

                strXML.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(itm.CreatedBy) + "</CreatedBy>");

                if (!itm.LastUpdatedOn.HasValue)
                {
                    strXML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    strXML.AppendLine("<LastUpdatedOn>" + itm.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }

                strXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(itm.LastUpdatedBy) + "</LastUpdatedBy>");
                

                // Null and empty both produce an empty element.
                if (string.IsNullOrEmpty(itm.ActionRequired))
                {
                    strXML.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    strXML.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(itm.ActionRequired) + "</ActionRequired>");
                }

                strXML.AppendLine("</DisposalMethod>");
            }
            strXML.AppendLine("</DisposalMethods>");


            return repository.ProcessManyDisposalMethodXML(strXML.ToString());
        }

        /// <summary>
        /// Searches for a DisposalMethod with the provided search parameters.
        /// </summary>
        /// <returns>A list of DisposalMethods that contains the search.</returns>
        public List<DisposalMethod> Search(WCFSearchParameter domainObject)
        {
			// The cast gives null for an empty slot and throws for a non-bool value.
			bool? active = (bool?)domainObject.SearchObjects[SearchObjectEnum.SearchObject01];

			int? divisionID = domainObject.SearchInts[SearchIntEnum.SearchInt01];
			int? resultsLimitID = domainObject.SearchInts[SearchIntEnum.SearchInt02];
			int? locationID = domainObject.SearchInts[SearchIntEnum.SearchInt03];
			// Match-type slots pair with the code and description strings through
			// SearchHelper.StringOp.
			int? initMatchTypeID = domainObject.SearchInts[SearchIntEnum.SearchInt04];
			int? descriptionMatchTypeID = domainObject.SearchInts[SearchIntEnum.SearchInt05];
			int? orderBy1 = domainObject.SearchInts[SearchIntEnum.SearchInt06];
			int? orderBy2 = domainObject.SearchInts[SearchIntEnum.SearchInt07];


			string disposalMethodCode = domainObject.SearchStrings[SearchStringEnum.SearchString01];
			string disposalMethodDescription = domainObject.SearchStrings[SearchStringEnum.SearchString02];
			string createdBy = domainObject.SearchStrings[SearchStringEnum.SearchString03];


            // The (short?) conversion is unchecked by default. A resultsLimitID outside the short
            // range wraps, so 40000 becomes -25536. The arguments are bound by position.
            return repository.GetDisposalMethodSearch(divisionID, SearchHelper.StringOp(initMatchTypeID, disposalMethodCode), SearchHelper.StringOp(descriptionMatchTypeID, disposalMethodDescription), active, (short?)resultsLimitID, locationID, orderBy1, orderBy2, createdBy);
        }
		#endregion
    }
}
