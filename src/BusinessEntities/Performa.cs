using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Performa
    {
        public int PerformaID { get; set; }
    }
}
