/*
 * Forwards create, read, update, delete and search requests for RepetitionType records to a single
 * static RepetitionTypeRepository, with no caching or validation beyond the null check in GetMany.
 * It has no XML batch method. Search reads five ints and two strings by index and passes them to
 * the repository.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
	public  class RepetitionTypeDataController : IDALDataController<RepetitionType>
	{
		private static RepetitionTypeRepository repository;

		static  RepetitionTypeDataController()
		{
			repository = new RepetitionTypeRepository("Oblavan");
		}

		public RepetitionType GetOne(int iD)
		{
            return repository.GetRepetitionTypeByRepetitionTypeID(iD);
        }

		public List<RepetitionType> GetMany(List<int> iD)
		{
		    if (iD == null)
		    {
		        throw new Exception("You must supply an id for RepetitionType.GetMany.");
            }
			var results = new List<RepetitionType>();
            foreach (var item in iD)
            {
                results.Add(repository.GetRepetitionTypeByRepetitionTypeID(item));
            }

            return results;
        }

		public List<RepetitionType> GetAll()
		{
		    return repository.GetAllFromRepetitionType();

        }
		public RepetitionType InsertOne(RepetitionType domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}

		/// <summary>
		/// Adds items one at a time in list order and returns a new list holding the same objects.
		/// An exception from Add stops the loop with earlier items already added.
		/// </summary>
		public List<RepetitionType> InsertMany(List<RepetitionType> domainObject)
		{
			List<RepetitionType> results = new List<RepetitionType>();
			foreach (var item in domainObject)
			{
				repository.Add(item);
				results.Add(item);
			}
			return results;
		}

		public void UpdateOne(RepetitionType domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<RepetitionType> domainObject)
		{
			foreach (var item in domainObject)
			{
				repository.Save(item);
			}
		}

		public void DeleteOne(RepetitionType domainObject)
		{
			repository.Remove(domainObject.RepetitionTypeID);
		}

		public void DeleteMany(List<RepetitionType> domainObject)
		{
			foreach (var item in domainObject)
			{
				repository.Remove(item.RepetitionTypeID);
			}
		}

        public List<RepetitionType> Search(WCFSearchParameter domainObject)
		{
    	    int? repetitionTypeID = domainObject.SearchInts[0];
    	    int? active = domainObject.SearchInts[1];
    	    int? lastUpdatedBy = domainObject.SearchInts[2];
    	    int? ownerID = domainObject.SearchInts[3];
    	    int? division = domainObject.SearchInts[4];
    	    string lastUpdatedOn = domainObject.SearchStrings[0];
    	    string owner = domainObject.SearchStrings[1];

		    // lastUpdatedBy is the int half of SearchHelper.StringOp with lastUpdatedOn, while
		    // active, ownerID, division and owner reach the repository unchanged. SearchInts needs
		    // five entries and SearchStrings two.
		    return repository.GetRepetitionTypeSearch(repetitionTypeID, SearchHelper.StringOp(lastUpdatedBy, lastUpdatedOn), active, ownerID, division, owner);
        }
	}
}
