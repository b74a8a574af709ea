/*
 * Holds one int identifier, 0 by default, and nothing else.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class RoleToFunctionality
    {
        public int RoleToFunctionalityID { get; set; }
    }
}
