/*
 * Exposes only the form key, an int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Form
    {
        public int FormID { get; set; }
    }
}
