using System;
using System.Data;
using DRARARO_Domain.GeoEntities;
using DRARARO_Utils;

namespace DRARARO_Domain.DataAccess
{
    /// <summary>
    /// Хранение профилей в БД: построение профиля записывается в BOREHOLL_CHAIN.BC_XML его цепочки.
    /// </summary>
    public static class ProfileExec
    {
        /// <summary>
        /// Обработчик Profile.SaveProfile: sender — сохраняемый профиль.
        /// </summary>
        public static void Save(object sender, EventArgs e)
        {
            var profile = sender as Profile;
            if (profile == null)
                return;
            if (string.IsNullOrEmpty(profile.BcXml))
                profile.BcXml = profile.BuildXml();

            DBEngine.ExecCommand(CommandType.Text,
                "UPDATE Main.BOREHOLL_CHAIN SET BC_XML = @BC_XML WHERE BC_ID = @BC_ID",
                new[] { "BC_XML", "BC_ID" },
                new object[] { profile.BcXml, profile.Id });
        }
    }
}
