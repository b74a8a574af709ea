using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Location
    {
        public int LocationID { get; set; }
    }
}
