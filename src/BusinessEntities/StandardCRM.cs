using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardCRM
    {
        public int StandardCRMID { get; set; }
    }
}
