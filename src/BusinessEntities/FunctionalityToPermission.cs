/*
 * Holds a mapping row with its own int key and an optional FunctionID value.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class FunctionalityToPermission
    {
        public int? FunctionID { get; set; }
        public int FunctionalityToPermissionID { get; set; }
    }
}
