/*
 * Holds domain enumerations whose numeric values are identifiers stored in database fields, plus
 * conversion between ProcessingStatus values and the single-letter codes kept in status fields.
 * statusCodes drives both directions: a number becomes a letter by dictionary lookup, and a letter
 * becomes a status by scanning the same dictionary. processingStatusDict supplies display names
 * for the same keys, so the two dictionaries must list the same statuses. Display names for
 * borehole kinds and types are exposed through properties, and ConstsExtensions lets an int call
 * the number-to-letter conversion directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRARARO_Utils
{
    /// <summary>
    /// Константы и перечисления предметной области и перевод статусов в однобуквенные коды,
    /// хранимые в полях STATUS / OR_STATUS. Класс не статический только для того, чтобы от него
    /// мог наследоваться KGA_Utils.Consts (общие вложенные перечисления).
    /// </summary>
    public class Consts
    {
        protected Consts() { }

        /// <summary>Вид выработки (BOREHOLL.BH_KIND).</summary>
        public enum BorehollKind
        {
            /// <summary>
            /// Values start at 1 and match the keys of borehollKindDict.
            /// </summary>
            BoreHollWell = 1,
            СтатическоеЗондирование = 2,
            ДинамическоеЗондирование = 3,
            ШтампИспытание = 4,
            ГидрогеологИспытание = 5,
            PressiometrTests = 6
        }

        /// <summary>Тип выработки (BOREHOLL.BH_TYPE); 3-6 (виды гидрогеологических испытаний) без имен.</summary>
        public enum BorehollType
        {
            /// <summary>
            /// Values 3 to 6 have no members but are valid stored values; they are named only in
            /// borehollTypeDict, through casts.
            /// </summary>
            ПластСкважины = 1,
            КернСкважины = 2
        }

        /// <summary>Статус обработки; код в БД - одна буква (GetProcessingStatus).</summary>
        public enum ProcessingStatus
        {
            /// <summary>
            /// Undef is 0, so an uninitialised ProcessingStatus field reads as Undef and converts
            /// to 'U'.
            /// </summary>
            Undef = 0,
            Created = 1,
            Active = 2,
            EditProcessing = 3,
            HISTORY = 4,
            Canceled = 5,
            CommitProcessing = 6,
            ТочкаЗадания = 7,
            Outer = 8,
            PictureCreated = 9,
            Deleted = 10,
            ColectionCreated = 11
        }

        /// <summary>Статусы выдачи, ожидающие обработки (значения - ProcessingStatus).</summary>
        public enum ProcessingStatusNeedsRealized
        {
            /// <summary>
            /// Members reuse ProcessingStatus numbers, so a cast keeps the meaning: (int)NeedsClose
            /// is 3, which GetProcessingStatus turns into 'E'.
            /// </summary>
            NeedsProcess = ProcessingStatus.Created,
            InProcess = ProcessingStatus.Active,
            NeedsClose = ProcessingStatus.EditProcessing
        }

        /// <summary>Статус выработки при загрузке (значения - ProcessingStatus).</summary>
        public enum BorehollStatus
        {
            /// <summary>
            /// (int)Exported is 6, which converts to the code 'R'.
            /// </summary>
            Exported = ProcessingStatus.CommitProcessing
        }

        /// <summary>Состояние выработки в файле ФГИС (i_NFC).</summary>
        public enum BorehollConditionKind
        {
            New = 1,
            Fund = 2,
            Equipment = 3
        }

        /// <summary>Режим лабораторной аналитики: по одной выработке или по отчету (по ИГЭ/группам).</summary>
        public enum AnaliticMode
        {
            Boreholl = 0,
            GeoEngineering = 1
        }

        /// <summary>Классификаторы (CL_ID в Classif.CL_TERMIN).</summary>
        public enum CL_Types
        {
            ORDERS_EXECUTOR = 1,
            ORDERS_WORK_KIND = 2,
            ORDERS_OBJ_PURP = 3,
            SOIL_DESC_COLOR = 4,
            CL_OWN_FORM = 5,
            tReqAim = 8,
            GBASE_STATION_CENTER = 10,
            GBASE_STATION_TYPE = 11,
            GBASE_MARK_CLASS = 12,
            GBASE_NETWORK_TYPE = 15,
            GBASE_NETWORK_KIND = 16,
            GBASE_NETWORK_ALTITUDE = 17,
            GBASE_MARK_STATE = 18,
            Topo_Type = 30,
            Map_Size = 31,
            CoveringEquipment = 40,
            tCUST_TYPE = 160,
            tMat_ID_MAT = 170
        }

        /// <summary>Вариант приложения.</summary>
        public enum AppType
        {
            /// <summary>
            /// Later members are numbered implicitly from 0, so inserting one shifts the values of
            /// all that follow.
            /// </summary>
            Main = 0,
            Regional,
            CommonUse,
            Prospecting,
            Admin,
            Publisher,
            DESKTOP,
            WEBPROSPECT
        }

        /// <summary>Тип акта (цифра id термина классификатора 99 и суффикс полей акта).</summary>
        public enum OrderActTypes
        {
            ActTypeTopomat = 0,
            ActTypeGeolog = 1,
            ActTypeGeodetRazb = 2,
            ActTypeCntrIspOrder = 3,
            ActTypePerCntrIzmOrder = 4,
            ActTypeGeodet = 5
        }

        /// <summary>Тип указания на колонке (CLT_ID термина классификатора CoveringEquipment).</summary>
        public enum DirectiveTypes
        {
            /// <summary>
            /// Values start at 4001, and 4014 and 4015 have no member, so members cannot be
            /// computed from their position.
            /// </summary>
            INSTRUCTION_AUTO = 4001,
            GroundWater = 4002,
            GroundWaterNormal = 4003,
            ShemaUsb = 4004,
            ShemaSamples = 4005,
            ShemaSamplesWater = 4006,
            T7 = 4007,
            T8 = 4008,
            T9 = 4009,
            T10 = 4010,
            T11 = 4011,
            T12 = 4012,
            T13 = 4013,
            T16 = 4016
        }

        /// <summary>Результат загрузки файла объекта.</summary>
        public enum ObjectLoadingStatus
        {
            NotFoundBoreholl = 0,
            Loaded = 1,
            Updated = 2
        }

        /// <summary>Единицы измерения сопротивления (CLU_ID).</summary>
        public enum PressureFactors
        {
            HeaderResist = 23,
            LateralResist = 24
        }

        /// <summary>Физические показатели (FT_ID).</summary>
        public enum LabTypePhysical
        {
            Natural_Humidity = 21,
            Humidity_At_Liquefied = 22,
            Humidity_At_Rooling = 23,
            Volume_Weight = 24,
            Density = 26,
            Inclination_Resistance = 28,
            PPP = 30,
            PhysSwell = 32,
            Organics = 36,
            /// <summary>
            /// The values are stored identifiers and are not sequential: R01 is 43, R02 to R09 are
            /// 105 to 112, and R10 is 47. They cannot be derived by arithmetic on neighbouring
            /// members.
            /// </summary>
            R01 = 43,
            R02 = 105,
            R03 = 106,
            R04 = 107,
            R05 = 108,
            R06 = 109,
            R07 = 110,
            R08 = 111,
            R09 = 112,
            R10 = 47
        }

        /// <summary>Химический анализ воды (FT_ID).</summary>
        public enum LabTypeChemicalWaterTrial
        {
            CA = 52,
            Mg = 53,
            K_Na = 54,
            Anion_NH4 = 55,
            SO4 = 56,
            Cl = 57,
            HCO3 = 58,
            CO3 = 59,
            NO2 = 60,
            NO3 = 61,
            Salts_Sum = 62,
            Total_Mineral_Salinity = 63,
            Residue_Of_Evaporation = 64,
            HardnessGeneral = 175,
            /// <summary>
            /// The source order does not follow the values: Non_Carbonate_Rigidity is 176 and
            /// Carbonate_Rigidity is 177.
            /// </summary>
            Carbonate_Rigidity = 177,
            Non_Carbonate_Rigidity = 176,
            Fe2_Fe3 = 65,
            Fe_Al2O3 = 66,
            H2S = 67,
            Dissolved_Oxygen = 68,
            CO2_Free = 69,
            CO2_Agressive = 70,
            PH = 71,
            Organics = 72
        }

        /// <summary>Химический анализ водной вытяжки (FT_ID).</summary>
        public enum LabTypeChemicalWaterExtr
        {
            CA = 78,
            Mg = 79,
            K_NA = 80,
            Anion_NH4 = 81,
            SO4 = 82,
            Cl = 83,
            HCO3 = 84,
            CO3 = 85,
            NO2 = 86,
            NO3 = 87,
            FREST = 88,
            MINER = 89,
            Salinity = 90,
            Hard = 99,
            HardTemp = 101,
            HardNotTemp = 100,
            Fe2_Fe3 = 91,
            Fe_Al2O3 = 92,
            H2S = 93,
            O_2 = 94,
            CO2_FREE = 95,
            CO2_AGR = 96,
            PH = 97,
            Humus = 98
        }

        /// <summary>Ступени нагрузки компрессионных и сдвиговых испытаний (TV_ID).</summary>
        public enum LabTypePressureVals
        {
            /// <summary>
            /// Values are 100 plus the stage number, so P16 is 116; stages without a member do not
            /// exist here.
            /// </summary>
            P01 = 101, P02 = 102, P03 = 103, P04 = 104, P05 = 105, P06 = 106,
            P07 = 107, P08 = 108, P09 = 109, P10 = 110, P11 = 111, P12 = 112,
            P16 = 116, P18 = 118, P19 = 119, P20 = 120, P27 = 127, P31 = 131
        }

        /// <summary>Показатель компрессионного испытания (FT_ID).</summary>
        public enum LabTypeSoilCompressive
        {
            CoeficientPorosity = 156
        }

        /// <summary>Показатель сдвигового испытания (FT_ID).</summary>
        public enum LabTypeSoilShear
        {
            CompressuveStrangthDry = 158
        }

        #region статусы

        /// <summary>
        /// Each letter must be unique, because the reverse lookup returns the first status whose
        /// letter matches.
        /// </summary>
        private static readonly Dictionary<ProcessingStatus, char> statusCodes = new Dictionary<ProcessingStatus, char>
        {
            { ProcessingStatus.Undef, 'U' },
            { ProcessingStatus.Created, 'F' },
            { ProcessingStatus.Active, 'A' },
            { ProcessingStatus.EditProcessing, 'E' },
            { ProcessingStatus.HISTORY, 'H' },
            { ProcessingStatus.Canceled, 'B' },
            { ProcessingStatus.CommitProcessing, 'R' },
            { ProcessingStatus.ТочкаЗадания, 'Z' },
            { ProcessingStatus.Outer, 'O' },
            { ProcessingStatus.PictureCreated, 'P' },
            { ProcessingStatus.Deleted, 'D' },
            { ProcessingStatus.ColectionCreated, 'C' }
        };

        /// <summary>
        /// Must contain every key of statusCodes, because GetObjectStatusName indexes it directly
        /// and would throw for a missing key.
        /// </summary>
        private static readonly Dictionary<ProcessingStatus, string> processingStatusDict = new Dictionary<ProcessingStatus, string>
        {
            { ProcessingStatus.Undef, "не определен" },
            { ProcessingStatus.Created, "создан" },
            { ProcessingStatus.Active, "в работе" },
            { ProcessingStatus.EditProcessing, "на корректировке" },
            { ProcessingStatus.HISTORY, "исторический" },
            { ProcessingStatus.Canceled, "аннулирован" },
            { ProcessingStatus.CommitProcessing, "в фонде" },
            { ProcessingStatus.ТочкаЗадания, "точка задания" },
            { ProcessingStatus.Outer, "внешний" },
            { ProcessingStatus.PictureCreated, "планшет создан" },
            { ProcessingStatus.Deleted, "удален" },
            { ProcessingStatus.ColectionCreated, "коллекция создана" }
        };

        /// <summary>Наименования статусов.</summary>
        public static Dictionary<ProcessingStatus, string> ProcessingStatusDict
        {
            // Returns the shared instance itself, so changes made by a caller are seen by
            // GetObjectStatusName.
            get { return processingStatusDict; }
        }

        /// <summary>Код статуса (одна буква) для значения ProcessingStatus; "" для неизвестного значения.</summary>
        public static string GetProcessingStatus(int status)
        {
            char code;
            // Any int is cast without checking; a number with no code, such as 42, gives an empty
            // string.
            return statusCodes.TryGetValue((ProcessingStatus)status, out code) ? code.ToString() : string.Empty;
        }

        public static string GetProcessingStatus(ProcessingStatus status)
        {
            // Gives the same result as the int overload, through the enum's number.
            return GetProcessingStatus((int)status);
        }

        /// <summary>Статус по коду, хранимому в БД (Undef для пустого или неизвестного кода).</summary>
        public static ProcessingStatus GetProcessingStatus(string statusCode)
        {
            if (string.IsNullOrEmpty(statusCode)) return ProcessingStatus.Undef;
            // Only the first character after trimming counts, case-insensitively: "fx" gives
            // Created. A whitespace-only code becomes '\0', matches nothing and gives Undef.
            char c = char.ToUpperInvariant(statusCode.Trim().FirstOrDefault());
            foreach (KeyValuePair<ProcessingStatus, char> pair in statusCodes)
                if (pair.Value == c) return pair.Key;
            return ProcessingStatus.Undef;
        }

        /// <summary>Список кодов трех статусов для условия IN: 'F','A','E'.</summary>
        public static string GetProcessingStatus(int status1, int status2, int status3)
        {
            // Each code is quoted separately, so (1, 2, 3) gives 'F','A','E'; an unknown number
            // gives ''.
            return string.Join(",", new[] { status1, status2, status3 }.Select(s => "'" + GetProcessingStatus(s) + "'"));
        }

        /// <summary>Наименование статуса объекта по коду из БД.</summary>
        public static string GetObjectStatusName(string statusCode)
        {
            // A null or empty code gives an empty name rather than the name of Undef.
            if (string.IsNullOrEmpty(statusCode)) return string.Empty;
            ProcessingStatus status = GetProcessingStatus(statusCode);
            // Undef also stands for an unrecognised code, so the trimmed text is compared with the
            // letter of Undef. "u" gives the name of Undef, while "X" is returned unchanged.
            if (status == ProcessingStatus.Undef && GetProcessingStatus(ProcessingStatus.Undef) != statusCode.Trim().ToUpperInvariant())
                return statusCode;
            return processingStatusDict[status];
        }

        #endregion

        #region виды и типы выработок

        private static readonly Dictionary<BorehollKind, string> borehollKindDict = new Dictionary<BorehollKind, string>
        {
            { BorehollKind.BoreHollWell, "Скважина" },
            { BorehollKind.СтатическоеЗондирование, "ТСЗ" },
            { BorehollKind.ДинамическоеЗондирование, "ТДЗ" },
            { BorehollKind.ШтампИспытание, "Штамповые испытания" },
            { BorehollKind.ГидрогеологИспытание, "Гидрогеологические испытания" },
            { BorehollKind.PressiometrTests, "Прессиометрические испытания" }
        };

        /// <summary>
        /// Keys 3 to 6 are casts because BorehollType declares no members for them.
        /// </summary>
        private static readonly Dictionary<BorehollType, string> borehollTypeDict = new Dictionary<BorehollType, string>
        {
            { BorehollType.ПластСкважины, "простая" },
            { BorehollType.КернСкважины, "геотехническая" },
            { (BorehollType)3, "налив" },
            { (BorehollType)4, "экспресс-налив" },
            { (BorehollType)5, "откачка" },
            { (BorehollType)6, "экспресс-откачка" }
        };

        /// <summary>Виды выработок (значения 1..Count) с наименованиями.</summary>
        public static Dictionary<BorehollKind, string> BorehollKindDict
        {
            get { return borehollKindDict; }
        }

        /// <summary>Типы выработок (BH_TYPE) с наименованиями.</summary>
        public static Dictionary<BorehollType, string> BorehollTypeDict
        {
            get { return borehollTypeDict; }
        }

        /// <summary>Наименование вида выработки; для неизвестного значения - его номер.</summary>
        public static string GetBorehollKindName(BorehollKind kind)
        {
            string name;
            // An unknown kind gives its number, so (BorehollKind)9 gives "9".
            return borehollKindDict.TryGetValue(kind, out name) ? name : ((int)kind).ToString();
        }

        #endregion
    }

    /// <summary>
    /// Delegates to Consts.GetProcessingStatus(int), so results match it, including the empty
    /// string for unknown numbers.
    /// </summary>
    public static class ConstsExtensions
    {
        /// <summary>Код статуса (одна буква) для значения ProcessingStatus: ((int)status).GetProcessingStatus().</summary>
        public static string GetProcessingStatus(this int status)
        {
            return Consts.GetProcessingStatus(status);
        }
    }

    /// <summary>Объект описания грунта: слой скважины или ИГЭ (TYPE_ID процедуры uspGetSoilDescById).</summary>
    public enum SoilDescriptionObjectType
    {
        FIELD = 1,
        INGEO = 2
    }

    /// <summary>Типы уведомлений (ORDER_TYPE).</summary>
    public enum NotifTypes
    {
        SGO = 1
    }

    /// <summary>Тип примечания заявки для декодирования классификаторов ФГИС.</summary>
    public enum NoteOrderType
    {
        Common = 1
    }

    /// <summary>Типы заявок на топопланы (ORDER_TYPE).</summary>
    public enum TopoOrderTypes
    {
        /// <summary>
        /// Value 2 equals the literal key 2 used in CommonUtils.GetOrderTypes.
        /// </summary>
        НеСрочный = 2,
        Срочный = 3
    }
}
