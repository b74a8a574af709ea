/*
 * Gives read and search access to Courier records through the generic Repository base, keyed on
 * CourierID.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CourierRepository : Repository<Courier>
    {
        public CourierRepository(string databaseName) : base(databaseName, "CourierID")
        {
        }

        public List<Courier> GetAllFromCourier()
        {
            return GetAll();
        }

        public Courier GetCourierByCourierID(int courierID)
        {
            return GetOne(courierID);
        }

        /// <summary>
        /// wcfDisabled, courier, description, brandAffixed, contact, address1 name no column of Courier, so they filter nothing.
        /// </summary>
        public List<Courier> GetCourierSearch(bool? wcfDisabled, int? courierID, string courier, int? description, int? brandAffixed, string contact, string address1)
        {
            // courierID is the only filter outside the non-filtering list, and its property name
            // comes from the parameter by projection.
            return Search(new { wcfDisabled, courierID, courier, description, brandAffixed, contact, address1 });
        }
    }
}
