/*
 * Exposes classifier lookups, combo filling and import-log calls to GarveVel code. Each method
 * calls the method of the same name on DRARARO_ClassifiersCore.Utils with the same arguments in
 * the same order. Any result is returned unchanged. None of these methods checks, converts or
 * caches anything, so the handling of null, unknown or empty input is that of the called method.
 */
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace GarveVel
{
    /// <summary>
    /// Inside the GarveVel namespaces "Utils.X" means this class, so the classifier helpers that the
    /// code calls that way are passed on to DRARARO_ClassifiersCore.Utils.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// This overload takes the classifier type as a string. The next one takes it as an int,
        /// and the argument's static type picks which core overload runs.
        /// </summary>
        public static DataTable GetTermins(string clType)
        {
            return DRARARO_ClassifiersCore.Utils.GetTermins(clType);
        }

        public static DataTable GetTermins(int clType)
        {
            return DRARARO_ClassifiersCore.Utils.GetTermins(clType);
        }

        /// <summary>
        /// allStatuses and filter are handed through untouched. Any filtering happens only in the
        /// core method.
        /// </summary>
        public static DataTable GetTermins(int clType, bool allStatuses)
        {
            return DRARARO_ClassifiersCore.Utils.GetTermins(clType, allStatuses);
        }

        public static DataTable GetTermins(int clType, bool allStatuses, string filter)
        {
            return DRARARO_ClassifiersCore.Utils.GetTermins(clType, allStatuses, filter);
        }

        /// <summary>
        /// Fills a standalone ImageComboBoxEdit. The next overload fills a
        /// RepositoryItemImageComboBox, as used for in-place grid editors, and also takes the field
        /// name to use for item values.
        /// </summary>
        public static void FillComboFromTermin(ImageComboBoxEdit cmb, int clId, bool hasNullValue)
        {
            DRARARO_ClassifiersCore.Utils.FillComboFromTermin(cmb, clId, hasNullValue);
        }

        public static void FillComboFromTermin(RepositoryItemImageComboBox cmb, int clId, bool hasNullValue, string valueField)
        {
            DRARARO_ClassifiersCore.Utils.FillComboFromTermin(cmb, clId, hasNullValue, valueField);
        }

        public static void GetClassifierColumns(GridColumnCollection columns, string columnList)
        {
            DRARARO_ClassifiersCore.Utils.GetClassifierColumns(columns, columnList);
        }

        public static string SetTermin(string clType, DataRow row)
        {
            return DRARARO_ClassifiersCore.Utils.SetTermin(clType, row);
        }

        public static int GetTerminByName(int clId, string name)
        {
            return DRARARO_ClassifiersCore.Utils.GetTerminByName(clId, name);
        }

        /// <summary>
        /// Overloads differ only by int or ulong clId. An int argument binds to the int version. A
        /// uint or ulong argument binds here, since uint converts implicitly to ulong but not to
        /// int.
        /// </summary>
        public static int GetTerminByName(ulong clId, string name)
        {
            return DRARARO_ClassifiersCore.Utils.GetTerminByName(clId, name);
        }

        /// <summary>
        /// Forwards to the core's ignore-case variant. The int and ulong overloads above call
        /// GetTerminByName.
        /// </summary>
        public static int GetTerminByNameIgnoreCase(int clId, string name)
        {
            return DRARARO_ClassifiersCore.Utils.GetTerminByNameIgnoreCase(clId, name);
        }

        /// <summary>
        /// Takes a ulong classifier id only. An int argument also binds here through implicit
        /// conversion.
        /// </summary>
        public static int GetTypeCenterOrSignByNameAndNetType(ulong clId, string name, int netTypeId)
        {
            return DRARARO_ClassifiersCore.Utils.GetTypeCenterOrSignByNameAndNetType(clId, name, netTypeId);
        }

        public static string GeneratePlanshetPath(string plnum, int scaleid)
        {
            return DRARARO_ClassifiersCore.Utils.GeneratePlanshetPath(plnum, scaleid);
        }

        public static DataTable GetSysTypeForCoordSys()
        {
            return DRARARO_ClassifiersCore.Utils.GetSysTypeForCoordSys();
        }

        public static DataTable GetUnitsForCoordSys()
        {
            return DRARARO_ClassifiersCore.Utils.GetUnitsForCoordSys();
        }

        /// <summary>
        /// These parameterless getters return ids chosen entirely by the core method. Nothing here
        /// fixes or caches their values.
        /// </summary>
        public static int GetOrderPurpForPlan()
        {
            return DRARARO_ClassifiersCore.Utils.GetOrderPurpForPlan();
        }

        public static int GetUnknownWorkKind()
        {
            return DRARARO_ClassifiersCore.Utils.GetUnknownWorkKind();
        }

        public static int GetProcessIdForGeoImport()
        {
            return DRARARO_ClassifiersCore.Utils.GetProcessIdForGeoImport();
        }

        public static void InsertGeoClassifImportInfo(int clstype, int resultID, int objID, int processId, string text, string actionDescription)
        {
            DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, resultID, objID, processId, text, actionDescription);
        }

        /// <summary>
        /// This overload records initial data, a result, an optional initialID and sourceFiles. A
        /// null initialID is passed on as null.
        /// </summary>
        public static void InsertGeoClassifImportInfo(int clstype, int resultID, int objID, int processId, string initialData, string result, int? initialID, string sourceFiles)
        {
            DRARARO_ClassifiersCore.Utils.InsertGeoClassifImportInfo(clstype, resultID, objID, processId, initialData, result, initialID, sourceFiles);
        }

        public static int GetIdFromClassifImportInfo(int clsType, int initialCode)
        {
            return DRARARO_ClassifiersCore.Utils.GetIdFromClassifImportInfo(clsType, initialCode);
        }

        public static DataTable GetTerminInitialCode(int clstype)
        {
            return DRARARO_ClassifiersCore.Utils.GetTerminInitialCode(clstype);
        }

        /// <summary>
        /// Returns the core's answer as is, with text, clsType and processId passed in that order.
        /// </summary>
        public static bool HasEntryByInitialData(string text, int clsType, int processId)
        {
            return DRARARO_ClassifiersCore.Utils.HasEntryByInitialData(text, clsType, processId);
        }
    }
}
