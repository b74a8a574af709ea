using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardItem
    {
        public int StandardItemID { get; set; }
    }
}
