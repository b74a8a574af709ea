using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StandardCRMDefaultRepository : Repository<StandardCRMDefault>
    {
        public StandardCRMDefaultRepository(string databaseName) : base(databaseName, "StandardCRMDefaultID")
        {
        }

        public List<StandardCRMDefault> GetAllFromStandardCRMDefault()
        {
            return GetAll();
        }

        public List<StandardCRMDefault> GetManyStandardCRMDefaultByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public StandardCRMDefault GetStandardCRMDefaultByStandardCRMDefaultID(int standardCRMDefaultID)
        {
            return GetOne(standardCRMDefaultID);
        }

        /// <summary>
        /// mSStandardID, elementRange, rsd, materialID, zone, certValueOp name no column of StandardCRMDefault, so they filter nothing.
        /// </summary>
        public List<StandardCRMDefault> GetStandardCRMDefaultSearch(int? mSStandardID, string elementRange, string rsd, int? materialID, int? zone, string certValueOp)
        {
            return Search(new { mSStandardID, elementRange, rsd, materialID, zone, certValueOp });
        }

        /// <summary>
        /// Both arguments are comma-separated lists that the record's column must be in; an empty
        /// list matches nothing.
        /// </summary>
        public List<StandardCRMDefault> StandardCRMDefaultByElementbyStandardID(string elements, string standardIDs)
        {
            return Query<StandardCRMDefault>("SELECT * FROM " + Table + " WHERE [Element] IN @elements AND [StandardID] IN @standardIDs",
                new { elements = SplitList(elements), standardIDs = SplitList(standardIDs) });
        }
    }
}
