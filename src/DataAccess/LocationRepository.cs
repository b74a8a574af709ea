using System.Linq;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class LocationRepository : Repository<Location>
    {
        public LocationRepository(string databaseName) : base(databaseName, "LocationID")
        {
        }

        public List<Location> GetAllFromLocation()
        {
            return GetAll();
        }

        public Location GetLocationByLocationID(int locationID)
        {
            return GetOne(locationID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10 name no column of Location, so they filter nothing.
        /// LocationDataController.Search passes its slots by position only, nothing in the code
        /// says which column each slot holds, and a Location record holds only LocationID and
        /// AddressID.
        /// </summary>
        public List<Location> GetLocationSearch(bool? arg0, int? arg1, int? arg2, int? arg3, int? arg4, string arg5, string arg6, short? arg7, int? arg8, int? arg9, string arg10)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10 });
        }
    

        public Location GetLocationByAddressID(int addressID)
        {
            return GetOneWhere(new { AddressID = addressID });
        }

        /// <summary>
        /// The locations of the comma-separated ids, in the order of the ids.
        /// </summary>
        public IEnumerable<Location> GetLocationsByLocationIDs(string locationIDs)
        {
            return GetManyInOrder("LocationID", locationIDs.Split(',').Select(id => id.Trim()));
        }
}
}
