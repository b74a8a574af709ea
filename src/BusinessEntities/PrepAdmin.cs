/*
 * Pairs a non-nullable int key with a nullable LocationID and PrepKey text.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class PrepAdmin
    {
        public int? LocationID { get; set; }
        public int PrepAdminID { get; set; }
        public string PrepKey { get; set; }
    }
}
