/*
 * Reads and writes StandardSetDetail records, which link a standard to a standard set, with
 * StandardSetDetailID as the key. The constructor also sets the inherited uniqueColumns to the
 * pair that Remove deletes by.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StandardSetDetailRepository : Repository<StandardSetDetail>
    {
        public StandardSetDetailRepository(string databaseName) : base(databaseName, "StandardSetDetailID")
        {
            // This sets the inherited uniqueColumns field to StandardID and StandardSetID, the
            // same pair of columns that Remove below matches on.
            uniqueColumns = new[] { "StandardID", "StandardSetID" };
        }

        public List<StandardSetDetail> GetAllFromStandardSetDetail()
        {
            return GetAll();
        }

        public List<StandardSetDetail> GetManyStandardSetDetailByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public StandardSetDetail GetStandardSetDetailByStandardSetDetailID(int standardSetDetailID)
        {
            return GetOne(standardSetDetailID);
        }

        public List<StandardSetDetail> GetStandardSetDetailByStandardSetID(int standardSetID)
        {
            // This returns every detail row of the one set, matched on the name standardSetID.
            return GetManyWhere(new { standardSetID });
        }

        public void Remove(int standardID, int standardSetID)
        {
            // This deletes the rows for one standard within one set, by both column values
            // together.
            RemoveWhere(new { standardID, standardSetID });
        }
    }
}
