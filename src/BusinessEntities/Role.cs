/*
 * Carries a single int key that reads 0 until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Role
    {
        public int RoleID { get; set; }
    }
}
