/*
 * Collects the automatic directive generators for one OSB_ID and writes out their results.
 * GenerateHoleDirs rebuilds AutoCommands in a fixed order and runs each Create, which fills that
 * command's Result. Save then deletes the stored auto directives of each command's types and
 * inserts the results, so it writes nothing unless a generate call has filled the list first.
 * CreateAndSaveDirectives takes a separate path and hands the work to a stored procedure chosen by
 * borehole kind.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DRARARO_Utils;
using DRARARO_Utils.DBAccess;

namespace GarveVel.CoreClasses.Directives
{
    public class Directives
    {
        MainDBHelper _dbhelper;
        public Directives(int OSB_ID, MainDBHelper DbHelper)
        {
            AutoCommands = new List<Command>();
            this.OSB_ID = OSB_ID;
            _dbhelper = DbHelper;
        }

        public int OSB_ID { get; set; }

        public List<Command> AutoCommands { get; private set; }

        /// <summary>
        /// Clearing first drops the commands and results of an earlier run, because each command
        /// only appends to its own Result.
        /// </summary>
        public void GenerateHoleDirs()
        {
            if (AutoCommands.Count > 0)
            {
                AutoCommands.Clear();
            }
            AutoCommands.Add(new Dir_02());
            AutoCommands.Add(new Dir_03());
            AutoCommands.Add(new Dir_04_05(_dbhelper));
            AutoCommands.Add(new Dir_06(_dbhelper));
            AutoCommands.Add(new Dir_07(_dbhelper));
            AutoCommands.Add(new Dir_08(_dbhelper));
            AutoCommands.Add(new Dir_09(_dbhelper));
            AutoCommands.Add(new Dir_10(_dbhelper));
            AutoCommands.Add(new Dir_11(_dbhelper));
            AutoCommands.Add(new Dir_12(_dbhelper));
            AutoCommands.Add(new Dir_13(_dbhelper));

            foreach (Command cmd in AutoCommands)
            {
                cmd.Create(OSB_ID);
            }
        }

        public void GenerateStaticProbeDirs()
        {
            if (AutoCommands.Count > 0)
            {
                AutoCommands.Clear();
            }
            foreach (Command cmd in AutoCommands)
            {
                cmd.Create(OSB_ID);
            }
        }

        public void Save()
        {
            foreach (Command cmd in AutoCommands)
            {
                // Within each command, the deletes for its types come before its inserts, so the
                // rows it inserts are not removed by its own delete calls.
                DbQueries.DeleteAutoDirectives(OSB_ID, cmd.DirectiveType);
                // Dir_04_05 gives two types but keeps only the last one in DirectiveType.
                foreach (int type in cmd.Result.Select(i => i.CLT_ID_TYPE).Where(t => t != (int)cmd.DirectiveType).Distinct())
                    DbQueries.DeleteAutoDirectives(OSB_ID, (Consts.DirectiveTypes)type);
                foreach (IDirectiveInfo cmdInfo in cmd.Result)
                {
                    DbQueries.InsertAutoDirective(cmdInfo);
                }
            }
        }

        /// <summary>
        /// Chooses the stored procedure by borehole kind and runs it with OSB_ID as its only
        /// parameter. ДинамическоеЗондирование and any unlisted kind return without a database
        /// call. AutoCommands is not used on this path.
        /// </summary>
        public void CreateAndSaveDirectives(Consts.BorehollKind BH_KIND)
        {
            string cmdStart = string.Empty;
            switch (BH_KIND)
            {
                case Consts.BorehollKind.BoreHollWell:
                case Consts.BorehollKind.ШтампИспытание:
                case Consts.BorehollKind.ГидрогеологИспытание:
                case Consts.BorehollKind.PressiometrTests:
                    cmdStart = "uspGenerateDirectives";
                    break;
                case Consts.BorehollKind.СтатическоеЗондирование:
                    cmdStart = "uspGenerateDirectivesForStaticProbe";
                    break;
                case Consts.BorehollKind.ДинамическоеЗондирование:
                    return;
                default:
                    return;
            }
            DBEngine.ExecCommand(CommandType.StoredProcedure, cmdStart, new string[] { "OSB_ID" }, new object[] { this.OSB_ID });
        }
    }
}
