/*
 * Configures color-coded format rules and the header panel for the compressive statistics grid.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

namespace GarveVel
{
    public partial class ucLabData : UserControl
    {
        /// <summary>
        /// Rules split rows by Par_Type, styling coefficient-of-variation rows separately.
        /// </summary>
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucLabData));
            StyleFormatCondition styleFormatCondition205 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition206 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition207 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition208 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition209 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition210 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition211 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition212 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition213 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition214 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition215 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition216 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition217 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition218 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition219 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition220 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition221 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition222 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition223 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition224 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition225 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition226 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition227 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition228 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition229 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition230 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition231 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition232 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition233 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition234 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition235 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition236 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition237 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition238 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition239 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition240 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition241 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition242 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition243 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition244 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition245 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition246 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition247 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition248 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition249 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition250 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition251 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition252 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition253 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition254 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition255 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition256 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition257 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition258 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition259 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition260 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition261 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition262 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition263 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition264 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition265 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition266 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition267 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition268 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition269 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition270 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition271 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition272 = new StyleFormatCondition();
            // 
            // viewCompressiveStat
            // 
            styleFormatCondition205.Appearance.BorderColor = Color.Lime;
            styleFormatCondition205.Appearance.ForeColor = Color.Blue;
            styleFormatCondition205.Appearance.Options.UseBorderColor = true;
            styleFormatCondition205.Appearance.Options.UseFont = true;
            styleFormatCondition205.Appearance.Options.UseForeColor = true;
            styleFormatCondition206.Appearance.BackColor = Color.Red;
            styleFormatCondition206.Appearance.Options.UseBackColor = true;
            styleFormatCondition206.Condition = FormatConditionEnum.Between;
            styleFormatCondition206.Value1 = 0.0099F;
            styleFormatCondition206.Value2 = 0.0699F;
            styleFormatCondition207.Appearance.BackColor = Color.FromArgb(255, 128, 128);
            styleFormatCondition207.Appearance.Options.UseBackColor = true;
            styleFormatCondition207.Condition = FormatConditionEnum.Between;
            styleFormatCondition207.Value1 = 0.0699F;
            styleFormatCondition207.Value2 = 0.1699F;
            styleFormatCondition208.Appearance.BackColor = Color.FromArgb(255, 192, 192);
            styleFormatCondition208.Appearance.Options.UseBackColor = true;
            styleFormatCondition208.Condition = FormatConditionEnum.Greater;
            styleFormatCondition208.Value1 = 0.1699F;
            styleFormatCondition209.Appearance.BackColor = Color.FromArgb(242, 222, 193);
            styleFormatCondition209.Appearance.Options.UseBackColor = true;
            styleFormatCondition209.ApplyToRow = true;
            styleFormatCondition209.Condition = FormatConditionEnum.Between;
            styleFormatCondition209.Value1 = 0.001F;
            styleFormatCondition209.Value2 = 0.07F;
            styleFormatCondition210.Appearance.BackColor = Color.FromArgb(203, 240, 193);
            styleFormatCondition210.Appearance.Options.UseBackColor = true;
            styleFormatCondition210.ApplyToRow = true;
            styleFormatCondition210.Condition = FormatConditionEnum.Between;
            styleFormatCondition210.Value1 = 0.0699F;
            styleFormatCondition210.Value2 = new decimal(new int[] { 1199, 0, 0, 262144 });
            styleFormatCondition211.Appearance.BackColor = Color.FromArgb(164, 240, 145);
            styleFormatCondition211.Appearance.Options.UseBackColor = true;
            styleFormatCondition211.ApplyToRow = true;
            styleFormatCondition211.Condition = FormatConditionEnum.Between;
            styleFormatCondition211.Value1 = new decimal(new int[] { 1199, 0, 0, 262144 });
            styleFormatCondition211.Value2 = new decimal(new int[] { 1699, 0, 0, 262144 });
            styleFormatCondition212.Appearance.BackColor = Color.FromArgb(193, 240, 227);
            styleFormatCondition212.Appearance.Options.UseBackColor = true;
            styleFormatCondition212.ApplyToRow = true;
            styleFormatCondition212.Condition = FormatConditionEnum.Between;
            styleFormatCondition212.Value1 = new decimal(new int[] { 1699, 0, 0, 262144 });
            styleFormatCondition212.Value2 = new decimal(new int[] { 2699, 0, 0, 262144 });
            styleFormatCondition213.Appearance.BackColor = Color.FromArgb(145, 242, 213);
            styleFormatCondition213.Appearance.Options.UseBackColor = true;
            styleFormatCondition213.ApplyToRow = true;
            styleFormatCondition213.Condition = FormatConditionEnum.Greater;
            styleFormatCondition213.Value1 = new decimal(new int[] { 2699, 0, 0, 262144 });
            styleFormatCondition214.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Italic);
            styleFormatCondition214.Appearance.ForeColor = Color.Blue;
            styleFormatCondition214.Appearance.Options.UseFont = true;
            styleFormatCondition214.Appearance.Options.UseForeColor = true;
            styleFormatCondition214.Condition = FormatConditionEnum.NotBetween;
            styleFormatCondition214.Value1 = new decimal(new int[] { 0, 0, 0, 0 });
            styleFormatCondition214.Value2 = new decimal(new int[] { 0, 0, 0, 0 });
            styleFormatCondition215.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Italic);
            styleFormatCondition215.Appearance.ForeColor = Color.Blue;
            styleFormatCondition215.Appearance.Options.UseFont = true;
            styleFormatCondition215.Appearance.Options.UseForeColor = true;
            styleFormatCondition215.Condition = FormatConditionEnum.NotBetween;
            styleFormatCondition215.Value1 = new decimal(new int[] { 0, 0, 0, 0 });
            styleFormatCondition215.Value2 = new decimal(new int[] { 0, 0, 0, 0 });
            styleFormatCondition216.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Italic);
            styleFormatCondition216.Appearance.ForeColor = Color.Blue;
            styleFormatCondition216.Appearance.Options.UseFont = true;
            styleFormatCondition216.Appearance.Options.UseForeColor = true;
            styleFormatCondition216.Condition = FormatConditionEnum.NotBetween;
            styleFormatCondition216.Value1 = 0F;
            styleFormatCondition216.Value2 = 0F;
            styleFormatCondition217.Appearance.BackColor = Color.FromArgb(214, 254, 203);
            styleFormatCondition217.Appearance.Options.UseBackColor = true;
            styleFormatCondition217.Condition = FormatConditionEnum.Expression;
            styleFormatCondition217.Expression = resources.GetString("styleFormatCondition217.Expression");
            styleFormatCondition218.Appearance.BackColor = Color.FromArgb(198, 236, 188);
            styleFormatCondition218.Appearance.Options.UseBackColor = true;
            styleFormatCondition218.Condition = FormatConditionEnum.Expression;
            styleFormatCondition218.Expression = resources.GetString("styleFormatCondition218.Expression");
            styleFormatCondition219.Appearance.BackColor = Color.FromArgb(186, 221, 177);
            styleFormatCondition219.Appearance.Options.UseBackColor = true;
            styleFormatCondition219.Condition = FormatConditionEnum.Expression;
            styleFormatCondition219.Expression = resources.GetString("styleFormatCondition219.Expression");
            styleFormatCondition220.Appearance.BackColor = Color.FromArgb(175, 209, 167);
            styleFormatCondition220.Appearance.Options.UseBackColor = true;
            styleFormatCondition220.Condition = FormatConditionEnum.Expression;
            styleFormatCondition220.Expression = resources.GetString("styleFormatCondition220.Expression");
            styleFormatCondition221.Appearance.BackColor = Color.FromArgb(166, 198, 158);
            styleFormatCondition221.Appearance.Options.UseBackColor = true;
            styleFormatCondition221.Condition = FormatConditionEnum.Expression;
            styleFormatCondition221.Expression = resources.GetString("styleFormatCondition221.Expression");
            styleFormatCondition222.Appearance.BackColor = Color.FromArgb(158, 188, 151);
            styleFormatCondition222.Appearance.Options.UseBackColor = true;
            styleFormatCondition222.Condition = FormatConditionEnum.Expression;
            styleFormatCondition222.Expression = resources.GetString("styleFormatCondition222.Expression");
            styleFormatCondition223.Appearance.BackColor = Color.FromArgb(151, 180, 144);
            styleFormatCondition223.Appearance.Options.UseBackColor = true;
            styleFormatCondition223.Condition = FormatConditionEnum.Expression;
            styleFormatCondition223.Expression = resources.GetString("styleFormatCondition223.Expression");
            styleFormatCondition224.Appearance.BackColor = Color.FromArgb(203, 254, 254);
            styleFormatCondition224.Appearance.Options.UseBackColor = true;
            styleFormatCondition224.Condition = FormatConditionEnum.Expression;
            styleFormatCondition224.Expression = "(Iif(IsNull([col28]),0,[col28])<(-0.250))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition225.Appearance.BackColor = Color.FromArgb(188, 236, 236);
            styleFormatCondition225.Appearance.Options.UseBackColor = true;
            styleFormatCondition225.Condition = FormatConditionEnum.Expression;
            styleFormatCondition225.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.250))AND(Iif(IsNull([col28]),0,[col28])<(-0.001))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition226.Appearance.BackColor = Color.FromArgb(177, 221, 221);
            styleFormatCondition226.Appearance.Options.UseBackColor = true;
            styleFormatCondition226.Condition = FormatConditionEnum.Expression;
            styleFormatCondition226.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.001))AND(Iif(IsNull([col28]),0,[col28])<(0.249))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition227.Appearance.BackColor = Color.FromArgb(167, 209, 209);
            styleFormatCondition227.Appearance.Options.UseBackColor = true;
            styleFormatCondition227.Condition = FormatConditionEnum.Expression;
            styleFormatCondition227.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.249))AND(Iif(IsNull([col28]),0,[col28])<(0.499))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition228.Appearance.BackColor = Color.FromArgb(158, 198, 198);
            styleFormatCondition228.Appearance.Options.UseBackColor = true;
            styleFormatCondition228.Condition = FormatConditionEnum.Expression;
            styleFormatCondition228.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.499))AND(Iif(IsNull([col28]),0,[col28])<(0.749))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition229.Appearance.BackColor = Color.FromArgb(151, 188, 188);
            styleFormatCondition229.Appearance.Options.UseBackColor = true;
            styleFormatCondition229.Condition = FormatConditionEnum.Expression;
            styleFormatCondition229.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.749))AND(Iif(IsNull([col28]),0,[col28])<(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition230.Appearance.BackColor = Color.FromArgb(144, 180, 180);
            styleFormatCondition230.Appearance.Options.UseBackColor = true;
            styleFormatCondition230.Condition = FormatConditionEnum.Expression;
            styleFormatCondition230.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition231.Appearance.BackColor = Color.FromArgb(254, 210, 203);
            styleFormatCondition231.Appearance.Options.UseBackColor = true;
            styleFormatCondition231.Condition = FormatConditionEnum.Expression;
            styleFormatCondition231.Expression = "(Iif(IsNull([col28]),0,[col28])<(-0.250))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition232.Appearance.BackColor = Color.FromArgb(236, 194, 188);
            styleFormatCondition232.Appearance.Options.UseBackColor = true;
            styleFormatCondition232.Condition = FormatConditionEnum.Expression;
            styleFormatCondition232.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.250))AND(Iif(IsNull([col28]),0,[col28])<(-0.001))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition233.Appearance.BackColor = Color.FromArgb(221, 182, 177);
            styleFormatCondition233.Appearance.Options.UseBackColor = true;
            styleFormatCondition233.Condition = FormatConditionEnum.Expression;
            styleFormatCondition233.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.001))AND(Iif(IsNull([col28]),0,[col28])<(0.249))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition234.Appearance.BackColor = Color.FromArgb(209, 172, 167);
            styleFormatCondition234.Appearance.Options.UseBackColor = true;
            styleFormatCondition234.Condition = FormatConditionEnum.Expression;
            styleFormatCondition234.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.249))AND(Iif(IsNull([col28]),0,[col28])<(0.499))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition235.Appearance.BackColor = Color.FromArgb(198, 163, 158);
            styleFormatCondition235.Appearance.Options.UseBackColor = true;
            styleFormatCondition235.Condition = FormatConditionEnum.Expression;
            styleFormatCondition235.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.499))AND(Iif(IsNull([col28]),0,[col28])<(0.749))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition236.Appearance.BackColor = Color.FromArgb(188, 155, 151);
            styleFormatCondition236.Appearance.Options.UseBackColor = true;
            styleFormatCondition236.Condition = FormatConditionEnum.Expression;
            styleFormatCondition236.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.749))AND(Iif(IsNull([col28]),0,[col28])<(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition237.Appearance.BackColor = Color.FromArgb(214, 254, 203);
            styleFormatCondition237.Appearance.Options.UseBackColor = true;
            styleFormatCondition237.Condition = FormatConditionEnum.Expression;
            styleFormatCondition237.Expression = resources.GetString("styleFormatCondition237.Expression");
            styleFormatCondition238.Appearance.BackColor = Color.FromArgb(196, 233, 186);
            styleFormatCondition238.Appearance.Options.UseBackColor = true;
            styleFormatCondition238.Condition = FormatConditionEnum.Expression;
            styleFormatCondition238.Expression = resources.GetString("styleFormatCondition238.Expression");
            styleFormatCondition239.Appearance.BackColor = Color.FromArgb(182, 217, 173);
            styleFormatCondition239.Appearance.Options.UseBackColor = true;
            styleFormatCondition239.Condition = FormatConditionEnum.Expression;
            styleFormatCondition239.Expression = resources.GetString("styleFormatCondition239.Expression");
            styleFormatCondition240.Appearance.BackColor = Color.FromArgb(170, 203, 162);
            styleFormatCondition240.Appearance.Options.UseBackColor = true;
            styleFormatCondition240.Condition = FormatConditionEnum.Expression;
            styleFormatCondition240.Expression = resources.GetString("styleFormatCondition240.Expression");
            styleFormatCondition241.Appearance.BackColor = Color.FromArgb(160, 191, 152);
            styleFormatCondition241.Appearance.Options.UseBackColor = true;
            styleFormatCondition241.Condition = FormatConditionEnum.Expression;
            styleFormatCondition241.Expression = resources.GetString("styleFormatCondition241.Expression");
            styleFormatCondition242.Appearance.BackColor = Color.FromArgb(151, 180, 144);
            styleFormatCondition242.Appearance.Options.UseBackColor = true;
            styleFormatCondition242.Condition = FormatConditionEnum.Expression;
            styleFormatCondition242.Expression = resources.GetString("styleFormatCondition242.Expression");
            styleFormatCondition243.Appearance.BackColor = Color.FromArgb(203, 254, 254);
            styleFormatCondition243.Appearance.Options.UseBackColor = true;
            styleFormatCondition243.Condition = FormatConditionEnum.Expression;
            styleFormatCondition243.Expression = "(Iif(IsNull([col171_]),0,[col171_])<(-0.001))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition244.Appearance.BackColor = Color.FromArgb(186, 233, 233);
            styleFormatCondition244.Appearance.Options.UseBackColor = true;
            styleFormatCondition244.Condition = FormatConditionEnum.Expression;
            styleFormatCondition244.Expression = resources.GetString("styleFormatCondition244.Expression");
            styleFormatCondition245.Appearance.BackColor = Color.FromArgb(173, 217, 217);
            styleFormatCondition245.Appearance.Options.UseBackColor = true;
            styleFormatCondition245.Condition = FormatConditionEnum.Expression;
            styleFormatCondition245.Expression = resources.GetString("styleFormatCondition245.Expression");
            styleFormatCondition246.Appearance.BackColor = Color.FromArgb(162, 203, 203);
            styleFormatCondition246.Appearance.Options.UseBackColor = true;
            styleFormatCondition246.Condition = FormatConditionEnum.Expression;
            styleFormatCondition246.Expression = resources.GetString("styleFormatCondition246.Expression");
            styleFormatCondition247.Appearance.BackColor = Color.FromArgb(152, 191, 191);
            styleFormatCondition247.Appearance.Options.UseBackColor = true;
            styleFormatCondition247.Condition = FormatConditionEnum.Expression;
            styleFormatCondition247.Expression = resources.GetString("styleFormatCondition247.Expression");
            styleFormatCondition248.Appearance.BackColor = Color.FromArgb(144, 180, 180);
            styleFormatCondition248.Appearance.Options.UseBackColor = true;
            styleFormatCondition248.Condition = FormatConditionEnum.Expression;
            styleFormatCondition248.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition249.Appearance.BackColor = Color.FromArgb(254, 210, 203);
            styleFormatCondition249.Appearance.Options.UseBackColor = true;
            styleFormatCondition249.Condition = FormatConditionEnum.Expression;
            styleFormatCondition249.Expression = "(Iif(IsNull([col171_]),0,[col171_])<(-0.001))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition250.Appearance.BackColor = Color.FromArgb(203, 167, 162);
            styleFormatCondition250.Appearance.Options.HighPriority = true;
            styleFormatCondition250.Appearance.Options.UseBackColor = true;
            styleFormatCondition250.Condition = FormatConditionEnum.Expression;
            styleFormatCondition250.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(-0.001))AND([col171_]<(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition251.Appearance.BackColor = Color.FromArgb(180, 148, 144);
            styleFormatCondition251.Appearance.Options.UseBackColor = true;
            styleFormatCondition251.Condition = FormatConditionEnum.Expression;
            styleFormatCondition251.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition252.Appearance.BackColor = Color.FromArgb(180, 148, 144);
            styleFormatCondition252.Appearance.Options.UseBackColor = true;
            styleFormatCondition252.Condition = FormatConditionEnum.Expression;
            styleFormatCondition252.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != 'коэфф.вариации')";
            styleFormatCondition253.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Italic);
            styleFormatCondition253.Appearance.ForeColor = Color.Blue;
            styleFormatCondition253.Appearance.Options.UseFont = true;
            styleFormatCondition253.Appearance.Options.UseForeColor = true;
            styleFormatCondition253.Condition = FormatConditionEnum.NotBetween;
            styleFormatCondition253.Value1 = new decimal(new int[] { 0, 0, 0, 0 });
            styleFormatCondition253.Value2 = new decimal(new int[] { 0, 0, 0, 0 });
            styleFormatCondition254.Appearance.BackColor = Color.White;
            styleFormatCondition254.Appearance.BackColor2 = Color.White;
            styleFormatCondition254.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Italic);
            styleFormatCondition254.Appearance.Options.HighPriority = true;
            styleFormatCondition254.Appearance.Options.UseBackColor = true;
            styleFormatCondition254.Appearance.Options.UseFont = true;
            styleFormatCondition254.ApplyToRow = true;
            styleFormatCondition254.Condition = FormatConditionEnum.Expression;
            styleFormatCondition254.Expression = "[Par_Type]='коэфф.вариации'";
            styleFormatCondition255.Appearance.ForeColor = Color.Red;
            styleFormatCondition255.Appearance.Options.UseForeColor = true;
            styleFormatCondition255.Condition = FormatConditionEnum.Expression;
            styleFormatCondition255.Expression = "([col21]>0.149)AND([Par_Type] = 'коэфф.вариации')";
            styleFormatCondition256.Appearance.ForeColor = Color.Red;
            styleFormatCondition256.Appearance.Options.UseForeColor = true;
            styleFormatCondition256.Condition = FormatConditionEnum.Expression;
            styleFormatCondition256.Expression = "([col22]>0.149)AND([Par_Type] = 'коэфф.вариации')";
            styleFormatCondition257.Appearance.ForeColor = Color.Red;
            styleFormatCondition257.Appearance.Options.UseForeColor = true;
            styleFormatCondition257.Condition = FormatConditionEnum.Expression;
            styleFormatCondition257.Expression = "([col23]>0.149)AND([Par_Type] = 'коэфф.вариации')";
            styleFormatCondition258.Appearance.ForeColor = Color.Red;
            styleFormatCondition258.Appearance.Options.UseForeColor = true;
            styleFormatCondition258.Condition = FormatConditionEnum.Expression;
            styleFormatCondition258.Expression = "([col24]>0.049)AND([Par_Type] = 'коэфф.вариации')";
            styleFormatCondition259.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            styleFormatCondition259.Appearance.Options.UseFont = true;
            styleFormatCondition259.ApplyToRow = true;
            styleFormatCondition259.Condition = FormatConditionEnum.Expression;
            styleFormatCondition259.Expression = "[Par_Type]!='коэфф.вариации'";
            styleFormatCondition260.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            styleFormatCondition260.Appearance.Options.UseFont = true;
            styleFormatCondition260.Condition = FormatConditionEnum.Expression;
            styleFormatCondition260.Expression = "[Par_Type]!='коэфф.вариации'";
            styleFormatCondition261.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            styleFormatCondition261.Appearance.Options.UseFont = true;
            styleFormatCondition261.Condition = FormatConditionEnum.Expression;
            styleFormatCondition261.Expression = "[Par_Type]!='коэфф.вариации'";
            styleFormatCondition262.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            styleFormatCondition262.Appearance.Options.UseFont = true;
            styleFormatCondition262.Condition = FormatConditionEnum.Expression;
            styleFormatCondition262.Expression = "[Par_Type]!='коэфф.вариации'";
            styleFormatCondition263.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            styleFormatCondition263.Appearance.Options.UseFont = true;
            styleFormatCondition263.Condition = FormatConditionEnum.Expression;
            styleFormatCondition263.Expression = "[Par_Type]!='коэфф.вариации'";
            styleFormatCondition264.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Italic);
            styleFormatCondition264.Appearance.ForeColor = Color.Blue;
            styleFormatCondition264.Appearance.Options.UseFont = true;
            styleFormatCondition264.Appearance.Options.UseForeColor = true;
            styleFormatCondition264.Condition = FormatConditionEnum.NotBetween;
            styleFormatCondition264.Value1 = new decimal(new int[] { 0, 0, 0, 0 });
            styleFormatCondition264.Value2 = new decimal(new int[] { 0, 0, 0, 0 });
            styleFormatCondition265.Appearance.BackColor = Color.FromArgb(254, 234, 203);
            styleFormatCondition265.Appearance.Options.UseBackColor = true;
            styleFormatCondition265.Condition = FormatConditionEnum.Expression;
            styleFormatCondition265.Expression = "(Iif(IsNull([col43]),0,[col43])>49.9)AND([Par_Type]!='коэфф.вариации')";
            styleFormatCondition265.Value1 = 49.99F;
            styleFormatCondition266.Appearance.BackColor = Color.FromArgb(209, 192, 167);
            styleFormatCondition266.Appearance.Options.UseBackColor = true;
            styleFormatCondition266.Condition = FormatConditionEnum.Expression;
            styleFormatCondition266.Expression = resources.GetString("styleFormatCondition266.Expression");
            styleFormatCondition267.Appearance.BackColor = Color.FromArgb(221, 203, 177);
            styleFormatCondition267.Appearance.Options.UseBackColor = true;
            styleFormatCondition267.Condition = FormatConditionEnum.Expression;
            styleFormatCondition267.Expression = resources.GetString("styleFormatCondition267.Expression");
            styleFormatCondition268.Appearance.BackColor = Color.FromArgb(236, 217, 188);
            styleFormatCondition268.Appearance.Options.UseBackColor = true;
            styleFormatCondition268.Condition = FormatConditionEnum.Expression;
            styleFormatCondition268.Expression = "(Iif(IsNull([col43]),0,[col43])<49.99)AND((Iif(IsNull([col43]),0,[col43])+Iif(IsNull([col105]),0,[col105]))>49.99)AND([Par_Type]!='коэфф.вариации')";
            styleFormatCondition269.Appearance.BackColor = Color.FromArgb(198, 182, 158);
            styleFormatCondition269.Appearance.Options.UseBackColor = true;
            styleFormatCondition269.Condition = FormatConditionEnum.Expression;
            styleFormatCondition269.Expression = resources.GetString("styleFormatCondition269.Expression");
            styleFormatCondition270.Appearance.BackColor = Color.FromArgb(188, 173, 151);
            styleFormatCondition270.Appearance.Options.UseBackColor = true;
            styleFormatCondition270.Condition = FormatConditionEnum.Expression;
            styleFormatCondition270.Expression = resources.GetString("styleFormatCondition270.Expression");
            styleFormatCondition271.Appearance.BackColor = Color.FromArgb(180, 165, 144);
            styleFormatCondition271.Appearance.Options.UseBackColor = true;
            styleFormatCondition271.Condition = FormatConditionEnum.Expression;
            styleFormatCondition271.Expression = resources.GetString("styleFormatCondition271.Expression");
            styleFormatCondition272.Appearance.BackColor = Color.FromArgb(255, 128, 128);
            styleFormatCondition272.Appearance.Options.UseBackColor = true;
            styleFormatCondition272.Condition = FormatConditionEnum.Expression;
            styleFormatCondition272.Expression = "([col173_]>1.001)AND([Par_Type]!='коэфф.вариации')";
            styleFormatCondition272.Value1 = 1.001F;
            this.viewCompressiveStat.FormatConditions.AddRange(new StyleFormatCondition[] {
            styleFormatCondition205,
            styleFormatCondition206,
            styleFormatCondition207,
            styleFormatCondition208,
            styleFormatCondition209,
            styleFormatCondition210,
            styleFormatCondition211,
            styleFormatCondition212,
            styleFormatCondition213,
            styleFormatCondition214,
            styleFormatCondition215,
            styleFormatCondition216,
            styleFormatCondition217,
            styleFormatCondition218,
            styleFormatCondition219,
            styleFormatCondition220,
            styleFormatCondition221,
            styleFormatCondition222,
            styleFormatCondition223,
            styleFormatCondition224,
            styleFormatCondition225,
            styleFormatCondition226,
            styleFormatCondition227,
            styleFormatCondition228,
            styleFormatCondition229,
            styleFormatCondition230,
            styleFormatCondition231,
            styleFormatCondition232,
            styleFormatCondition233,
            styleFormatCondition234,
            styleFormatCondition235,
            styleFormatCondition236,
            styleFormatCondition237,
            styleFormatCondition238,
            styleFormatCondition239,
            styleFormatCondition240,
            styleFormatCondition241,
            styleFormatCondition242,
            styleFormatCondition243,
            styleFormatCondition244,
            styleFormatCondition245,
            styleFormatCondition246,
            styleFormatCondition247,
            styleFormatCondition248,
            styleFormatCondition249,
            styleFormatCondition250,
            styleFormatCondition251,
            styleFormatCondition252,
            styleFormatCondition253,
            styleFormatCondition254,
            styleFormatCondition255,
            styleFormatCondition256,
            styleFormatCondition257,
            styleFormatCondition258,
            styleFormatCondition259,
            styleFormatCondition260,
            styleFormatCondition261,
            styleFormatCondition262,
            styleFormatCondition263,
            styleFormatCondition264,
            styleFormatCondition265,
            styleFormatCondition266,
            styleFormatCondition267,
            styleFormatCondition268,
            styleFormatCondition269,
            styleFormatCondition270,
            styleFormatCondition271,
            styleFormatCondition272});
            this.viewCompressiveStat.GridControl = this.gridCompressiveStat;
            this.viewCompressiveStat.HorzScrollVisibility = ScrollVisibility.Always;
            this.viewCompressiveStat.Name = "viewCompressiveStat";
            this.viewCompressiveStat.OptionsBehavior.Editable = false;
            this.viewCompressiveStat.OptionsBehavior.ReadOnly = true;
            this.viewCompressiveStat.OptionsView.ColumnAutoWidth = false;
            this.viewCompressiveStat.OptionsView.EnableAppearanceEvenRow = true;
            this.viewCompressiveStat.OptionsView.ShowGroupPanel = false;
            this.viewCompressiveStat.FocusedRowChanged += new FocusedRowChangedEventHandler(this.viewCompressiveStat_FocusedRowChanged);
            // 
            // panelControl10
            // 
            this.panelControl10.Controls.Add(this.lblCompressiveBS_Name);
            this.panelControl10.Controls.Add(this.label4);
            this.panelControl10.Controls.Add(this.txtCompressStat);
            this.panelControl10.Controls.Add(this.lblCompressStat);
            this.panelControl10.Controls.Add(this.btnPrintCompressStat);
            this.panelControl10.Dock = DockStyle.Top;
            this.panelControl10.Location = new Point(0, 0);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new Size(944, 45);
            this.panelControl10.TabIndex = 9;
            // 
            // lblCompressiveBS_Name
            // 
            this.lblCompressiveBS_Name.AutoSize = true;
            this.lblCompressiveBS_Name.Location = new Point(5, 5);
            this.lblCompressiveBS_Name.Name = "lblCompressiveBS_Name";
            this.lblCompressiveBS_Name.Size = new Size(55, 13);
            this.lblCompressiveBS_Name.TabIndex = 18;
            this.lblCompressiveBS_Name.Text = "Название";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(5, 23);
            this.label4.Name = "label4";
            this.label4.Size = new Size(98, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Описание грунта:";
            // 
            // txtCompressStat
            // 
            this.txtCompressStat.Location = new Point(107, 20);
            this.txtCompressStat.MenuManager = this.barManager1;
            this.txtCompressStat.Name = "txtCompressStat";
            this.txtCompressStat.Properties.ReadOnly = true;
            this.txtCompressStat.Size = new Size(720, 20);
            this.txtCompressStat.TabIndex = 17;
            // 
            // lblCompressStat
            // 
            this.lblCompressStat.Location = new Point(297, 5);
            this.lblCompressStat.Name = "lblCompressStat";
            this.lblCompressStat.Size = new Size(173, 13);
            this.lblCompressStat.TabIndex = 0;
            this.lblCompressStat.Text = "Данные статистического анализа";
            // 
            // btnPrintCompressStat
            // 
            this.btnPrintCompressStat.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPrintCompressStat.Cursor = Cursors.Hand;
        }
    }
}
