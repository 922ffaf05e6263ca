/*
 * Defines the shared shape of directive generators: each subclass sets DirectiveType, and Create
 * fills Result with DirectiveInfo records for one OSB_ID, carrying a type code, top and bottom
 * depths, and display and auto flags.
 */
using System.Collections.Generic;
using DRARARO_Utils;
using static DRARARO_Utils.DBAccess.Main;
using DRARARO_Utils.DBAccess;

namespace GarveVel.CoreClasses.Directives
{
    public abstract class Command
    {
        protected Command()
        {
            // Result starts empty and only grows, since Create appends to it.
            Result = new List<IDirectiveInfo>();
        }
        public Consts.DirectiveTypes DirectiveType;

        public List<IDirectiveInfo> Result;

        public abstract void Create(int OSB_ID);
    }

    public class DirectiveInfo : IDirectiveInfo
    {
        public int OSB_ID { get; set; }

        public int CLT_ID_TYPE { get; set; }

        public double? BD_Z_TOP { get; set; }

        public double? BD_Z_BOTTOM { get; set; }

        public bool BD_DISPLAY { get; set; }

        public bool BD_IS_AUTO { get; set; }

        public string BD_TEXT { get; set; }
    }
}
