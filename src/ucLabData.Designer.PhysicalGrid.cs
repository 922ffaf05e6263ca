namespace GarveVel
{
    partial class ucLabData
    {
        private void InitializeComponentPart2()
        {
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition3 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition4 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition5 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition6 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition7 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition8 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition9 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition10 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition11 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition12 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition13 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition14 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition15 = new DevExpress.XtraGrid.StyleFormatCondition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucLabData));
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition16 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition17 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition18 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition19 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition20 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition21 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition22 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition23 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition24 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition25 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition26 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition27 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition28 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition29 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition30 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition31 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition32 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition33 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition34 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition35 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition36 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition37 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition38 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition39 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition40 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition41 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition42 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition43 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition44 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition45 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition46 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition47 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition48 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition49 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition50 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition51 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition52 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition53 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition54 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition55 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition56 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition57 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition58 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition59 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition60 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition61 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition62 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition63 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition64 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition65 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition66 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition67 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition68 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition69 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition70 = new DevExpress.XtraGrid.StyleFormatCondition();
            styleFormatCondition1.Appearance.BorderColor = System.Drawing.Color.Lime;
            styleFormatCondition1.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition1.Appearance.Options.UseBorderColor = true;
            styleFormatCondition1.Appearance.Options.UseFont = true;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition2.Appearance.BackColor = System.Drawing.Color.Red;
            styleFormatCondition2.Appearance.Options.UseBackColor = true;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition2.Value1 = 0.0099F;
            styleFormatCondition2.Value2 = 0.0699F;
            styleFormatCondition3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            styleFormatCondition3.Appearance.Options.UseBackColor = true;
            styleFormatCondition3.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition3.Value1 = 0.0699F;
            styleFormatCondition3.Value2 = 0.1699F;
            styleFormatCondition4.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            styleFormatCondition4.Appearance.Options.UseBackColor = true;
            styleFormatCondition4.Condition = DevExpress.XtraGrid.FormatConditionEnum.Greater;
            styleFormatCondition4.Value1 = 0.1699F;
            styleFormatCondition5.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(222)))), ((int)(((byte)(193)))));
            styleFormatCondition5.Appearance.Options.UseBackColor = true;
            styleFormatCondition5.ApplyToRow = true;
            styleFormatCondition5.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition5.Value1 = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            styleFormatCondition5.Value2 = new decimal(new int[] {
            699,
            0,
            0,
            262144});
            styleFormatCondition6.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(240)))), ((int)(((byte)(193)))));
            styleFormatCondition6.Appearance.Options.UseBackColor = true;
            styleFormatCondition6.ApplyToRow = true;
            styleFormatCondition6.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition6.Value1 = 0.0699F;
            styleFormatCondition6.Value2 = new decimal(new int[] {
            1199,
            0,
            0,
            262144});
            styleFormatCondition7.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(240)))), ((int)(((byte)(145)))));
            styleFormatCondition7.Appearance.Options.UseBackColor = true;
            styleFormatCondition7.ApplyToRow = true;
            styleFormatCondition7.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition7.Value1 = new decimal(new int[] {
            1199,
            0,
            0,
            262144});
            styleFormatCondition7.Value2 = new decimal(new int[] {
            1699,
            0,
            0,
            262144});
            styleFormatCondition8.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(240)))), ((int)(((byte)(227)))));
            styleFormatCondition8.Appearance.Options.UseBackColor = true;
            styleFormatCondition8.ApplyToRow = true;
            styleFormatCondition8.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition8.Value1 = new decimal(new int[] {
            1699,
            0,
            0,
            262144});
            styleFormatCondition8.Value2 = new decimal(new int[] {
            2699,
            0,
            0,
            262144});
            styleFormatCondition9.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(240)))), ((int)(((byte)(213)))));
            styleFormatCondition9.Appearance.Options.UseBackColor = true;
            styleFormatCondition9.ApplyToRow = true;
            styleFormatCondition9.Condition = DevExpress.XtraGrid.FormatConditionEnum.Greater;
            styleFormatCondition9.Value1 = new decimal(new int[] {
            2699,
            0,
            0,
            262144});
            styleFormatCondition10.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition10.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition10.Appearance.Options.UseFont = true;
            styleFormatCondition10.Appearance.Options.UseForeColor = true;
            styleFormatCondition10.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition10.Value1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            styleFormatCondition10.Value2 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            styleFormatCondition11.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition11.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition11.Appearance.Options.UseFont = true;
            styleFormatCondition11.Appearance.Options.UseForeColor = true;
            styleFormatCondition11.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition11.Value1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            styleFormatCondition11.Value2 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            styleFormatCondition12.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition12.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition12.Appearance.Options.UseFont = true;
            styleFormatCondition12.Appearance.Options.UseForeColor = true;
            styleFormatCondition12.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition12.Value1 = 0F;
            styleFormatCondition12.Value2 = 0F;
            styleFormatCondition13.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(254)))), ((int)(((byte)(203)))));
            styleFormatCondition13.Appearance.Options.UseBackColor = true;
            styleFormatCondition13.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition13.Expression = "(Iif(IsNull([col28]),0,[col28])<(-0.250))AND((Iif(IsNull([col22]),0,[col22]) - Iif" +
    "(IsNull([col23]),0,[col23]))>0.0699)AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsN" +
    "ull([col23]),0,[col23]))<0.1699)";
            styleFormatCondition14.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(236)))), ((int)(((byte)(188)))));
            styleFormatCondition14.Appearance.Options.UseBackColor = true;
            styleFormatCondition14.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition14.Expression = resources.GetString("styleFormatCondition422.Expression");
            styleFormatCondition15.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(221)))), ((int)(((byte)(177)))));
            styleFormatCondition15.Appearance.Options.UseBackColor = true;
            styleFormatCondition15.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition15.Expression = resources.GetString("styleFormatCondition423.Expression");
            styleFormatCondition16.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(209)))), ((int)(((byte)(167)))));
            styleFormatCondition16.Appearance.Options.UseBackColor = true;
            styleFormatCondition16.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition16.Expression = resources.GetString("styleFormatCondition424.Expression");
            styleFormatCondition17.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(198)))), ((int)(((byte)(158)))));
            styleFormatCondition17.Appearance.Options.UseBackColor = true;
            styleFormatCondition17.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition17.Expression = resources.GetString("styleFormatCondition425.Expression");
            styleFormatCondition18.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(188)))), ((int)(((byte)(151)))));
            styleFormatCondition18.Appearance.Options.UseBackColor = true;
            styleFormatCondition18.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition18.Expression = resources.GetString("styleFormatCondition426.Expression");
            styleFormatCondition19.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(180)))), ((int)(((byte)(144)))));
            styleFormatCondition19.Appearance.Options.UseBackColor = true;
            styleFormatCondition19.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition19.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Ii" +
    "f(IsNull([col23]),0,[col23]))>0.0699)AND((Iif(IsNull([col22]),0,[col22]) - Iif(I" +
    "sNull([col23]),0,[col23]))<0.1699)";
            styleFormatCondition20.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            styleFormatCondition20.Appearance.Options.UseBackColor = true;
            styleFormatCondition20.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition20.Expression = "(Iif(IsNull([col28]),0,[col28])<(-0.250))AND((Iif(IsNull([col22]),0,[col22]) - I" +
    "if(IsNull([col23]),0,[col23]))>0.1699)";
            styleFormatCondition21.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            styleFormatCondition21.Appearance.Options.UseBackColor = true;
            styleFormatCondition21.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition21.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.250))AND(Iif(IsNull([col28]),0,[col28])<(-0." +
    "001))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.169" +
    "9)";
            styleFormatCondition22.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            styleFormatCondition22.Appearance.Options.UseBackColor = true;
            styleFormatCondition22.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition22.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.001))AND(Iif(IsNull([col28]),0,[col28])<(0.2" +
    "49))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699" +
    ")";
            styleFormatCondition23.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            styleFormatCondition23.Appearance.Options.UseBackColor = true;
            styleFormatCondition23.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition23.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.249))AND(Iif(IsNull([col28]),0,[col28])<(0.49" +
    "9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)" +
    "";
            styleFormatCondition24.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(198)))), ((int)(((byte)(198)))));
            styleFormatCondition24.Appearance.Options.UseBackColor = true;
            styleFormatCondition24.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition24.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.499))AND(Iif(IsNull([col28]),0,[col28])<(0.74" +
    "9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)" +
    "";
            styleFormatCondition25.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            styleFormatCondition25.Appearance.Options.UseBackColor = true;
            styleFormatCondition25.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition25.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.749))AND(Iif(IsNull([col28]),0,[col28])<(0.99" +
    "9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)" +
    "";
            styleFormatCondition26.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            styleFormatCondition26.Appearance.Options.UseBackColor = true;
            styleFormatCondition26.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition26.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Ii" +
    "f(IsNull([col23]),0,[col23]))>0.1699)";
            styleFormatCondition27.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(194)))), ((int)(((byte)(188)))));
            styleFormatCondition27.Appearance.Options.UseBackColor = true;
            styleFormatCondition27.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition27.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.250))AND(Iif(IsNull([col28]),0,[col28])<(-0." +
    "001))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.069" +
    "9)";
            styleFormatCondition28.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(182)))), ((int)(((byte)(177)))));
            styleFormatCondition28.Appearance.Options.UseBackColor = true;
            styleFormatCondition28.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition28.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.001))AND(Iif(IsNull([col28]),0,[col28])<(0.2" +
    "49))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699" +
    ")";
            styleFormatCondition29.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(172)))), ((int)(((byte)(167)))));
            styleFormatCondition29.Appearance.Options.UseBackColor = true;
            styleFormatCondition29.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition29.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.249))AND(Iif(IsNull([col28]),0,[col28])<(0.49" +
    "9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)" +
    "";
            styleFormatCondition30.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(163)))), ((int)(((byte)(158)))));
            styleFormatCondition30.Appearance.Options.UseBackColor = true;
            styleFormatCondition30.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition30.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.499))AND(Iif(IsNull([col28]),0,[col28])<(0.74" +
    "9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)" +
    "";
            styleFormatCondition31.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(155)))), ((int)(((byte)(151)))));
            styleFormatCondition31.Appearance.Options.UseBackColor = true;
            styleFormatCondition31.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition31.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.749))AND(Iif(IsNull([col28]),0,[col28])<(0.99" +
    "9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)" +
    "";
            styleFormatCondition32.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(254)))), ((int)(((byte)(203)))));
            styleFormatCondition32.Appearance.Options.UseBackColor = true;
            styleFormatCondition32.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition32.Expression = "(Iif(IsNull([col171_]),0,[col171_])<(-0.001))AND((Iif(IsNull([col22]),0,[col22])" +
    " - Iif(IsNull([col23]),0,[col23]))>0.0699)AND((Iif(IsNull([col22]),0,[col22]) - I" +
    "if(IsNull([col23]),0,[col23]))<0.1699)";
            styleFormatCondition33.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(210)))), ((int)(((byte)(203)))));
            styleFormatCondition33.Appearance.Options.UseBackColor = true;
            styleFormatCondition33.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition33.Expression = "(Iif(IsNull([col28]),0,[col28])<(-0.250))AND((Iif(IsNull([col22]),0,[col22]) - I" +
    "if(IsNull([col23]),0,[col23]))<0.0699)";
            styleFormatCondition34.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(254)))), ((int)(((byte)(200)))));
            styleFormatCondition34.Appearance.Options.UseBackColor = true;
            styleFormatCondition34.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition34.Expression = resources.GetString("styleFormatCondition442.Expression");
            styleFormatCondition35.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(217)))), ((int)(((byte)(173)))));
            styleFormatCondition35.Appearance.Options.UseBackColor = true;
            styleFormatCondition35.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition35.Expression = resources.GetString("styleFormatCondition443.Expression");
            styleFormatCondition36.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(203)))), ((int)(((byte)(162)))));
            styleFormatCondition36.Appearance.Options.UseBackColor = true;
            styleFormatCondition36.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition36.Expression = resources.GetString("styleFormatCondition444.Expression");
            styleFormatCondition37.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(152)))));
            styleFormatCondition37.Appearance.Options.UseBackColor = true;
            styleFormatCondition37.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition37.Expression = resources.GetString("styleFormatCondition445.Expression");
            styleFormatCondition38.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(180)))), ((int)(((byte)(144)))));
            styleFormatCondition38.Appearance.Options.UseBackColor = true;
            styleFormatCondition38.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition38.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) " +
    "- Iif(IsNull([col23]),0,[col23]))>0.0699)AND((Iif(IsNull([col22]),0,[col22]) - I" +
    "if(IsNull([col23]),0,[col23]))<0.1699)";
            styleFormatCondition39.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            styleFormatCondition39.Appearance.Options.UseBackColor = true;
            styleFormatCondition39.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition39.Expression = "(Iif(IsNull([col171_]),0,[col171_])<(-0.001))AND((Iif(IsNull([col22]),0,[col22])" +
    " - Iif(IsNull([col23]),0,[col23]))>0.1699)";
            styleFormatCondition40.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            styleFormatCondition40.Appearance.Options.UseBackColor = true;
            styleFormatCondition40.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition40.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(-0.001))AND(Iif(IsNull([col171_]),0,[col171" +
    "_])<(0.249))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23])" +
    ")>0.1699)";
            styleFormatCondition41.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            styleFormatCondition41.Appearance.Options.UseBackColor = true;
            styleFormatCondition41.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition41.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.249))AND(Iif(IsNull([col171_]),0,[col171" +
    "_])<(0.499))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23])" +
    ")>0.1699)";
            styleFormatCondition42.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            styleFormatCondition42.Appearance.Options.UseBackColor = true;
            styleFormatCondition42.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition42.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.499))AND(Iif(IsNull([col171_]),0,[col171" +
    "_])<(0.749))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23])" +
    ")>0.1699)";
            styleFormatCondition43.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            styleFormatCondition43.Appearance.Options.UseBackColor = true;
            styleFormatCondition43.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition43.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.749))AND(Iif(IsNull([col171_]),0,[col171" +
    "_])<(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23])" +
    ")>0.1699)";
            styleFormatCondition44.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            styleFormatCondition44.Appearance.Options.UseBackColor = true;
            styleFormatCondition44.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition44.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) " +
    "- Iif(IsNull([col23]),0,[col23]))>0.1699)";
            styleFormatCondition45.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(210)))), ((int)(((byte)(203)))));
            styleFormatCondition45.Appearance.Options.UseBackColor = true;
            styleFormatCondition45.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition45.Expression = "(Iif(IsNull([col171_]),0,[col171_])<(-0.001))AND((Iif(IsNull([col22]),0,[col22])" +
    " - Iif(IsNull([col23]),0,[col23]))<0.0699)";
            styleFormatCondition46.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(167)))), ((int)(((byte)(162)))));
            styleFormatCondition46.Appearance.Options.UseBackColor = true;
            styleFormatCondition46.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition46.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(-0.001))AND([col171]<(0.999))AND((Iif(IsNull" +
    "([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)";
            styleFormatCondition47.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(148)))), ((int)(((byte)(144)))));
            styleFormatCondition47.Appearance.Options.UseBackColor = true;
            styleFormatCondition47.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition47.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) " +
    "- Iif(IsNull([col23]),0,[col23]))<0.0699)";
            styleFormatCondition48.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(148)))), ((int)(((byte)(144)))));
            styleFormatCondition48.Appearance.Options.UseBackColor = true;
            styleFormatCondition48.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition48.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - I" +
    "if(IsNull([col23]),0,[col23]))<0.0699)";
            styleFormatCondition49.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition49.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition49.Appearance.Options.UseFont = true;
            styleFormatCondition49.Appearance.Options.UseForeColor = true;
            styleFormatCondition49.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition49.Value1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            styleFormatCondition49.Value2 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            styleFormatCondition50.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            styleFormatCondition50.Appearance.Options.UseFont = true;
            styleFormatCondition50.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition50.Expression = "0=0";
            styleFormatCondition51.Appearance.Font =new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            styleFormatCondition51.Appearance.Options.UseFont = true;
            styleFormatCondition51.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition51.Expression = "0=0";
            styleFormatCondition52.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            styleFormatCondition52.Appearance.Options.HighPriority = true;
            styleFormatCondition52.Appearance.Options.UseBackColor = true;
            styleFormatCondition52.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition52.Value1 = new decimal(new int[] {
            979,
            0,
            0,
            65536});
            styleFormatCondition52.Value2 = new decimal(new int[] {
            1021,
            0,
            0,
            65536});
            styleFormatCondition53.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            styleFormatCondition53.Appearance.Options.HighPriority = true;
            styleFormatCondition53.Appearance.Options.UseBackColor = true;
            styleFormatCondition53.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition53.Value1 = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            styleFormatCondition53.Value2 = new decimal(new int[] {
            979,
            0,
            0,
            65536});
            styleFormatCondition54.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            styleFormatCondition54.Appearance.Options.HighPriority = true;
            styleFormatCondition54.Appearance.Options.UseBackColor = true;
            styleFormatCondition54.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition54.Value1 = new decimal(new int[] {
            100,
            0,
            0,
            0});
            styleFormatCondition55.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition55.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition55.Appearance.Options.UseFont = true;
            styleFormatCondition55.Appearance.Options.UseForeColor = true;
            styleFormatCondition55.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition55.Value1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            styleFormatCondition55.Value2 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            styleFormatCondition56.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(234)))), ((int)(((byte)(203)))));
            styleFormatCondition56.Appearance.Options.UseBackColor = true;
            styleFormatCondition56.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition56.Expression = "Iif(IsNull([col43]),0,[col43])>49.9";
            styleFormatCondition56.Value1 = 49.99F;
            styleFormatCondition57.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(222)))), ((int)(((byte)(193)))));
            styleFormatCondition57.Appearance.Options.UseBackColor = true;
            styleFormatCondition57.ApplyToRow = true;
            styleFormatCondition57.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition57.Expression = "(Iif(IsNullOrEmpty([col22]-[col23]),-1 ,([col22]-[col23]))>0.001)AND(Iif(IsNullO" +
    "rEmpty([col22]-[col23]),-1 ,([col22]-[col23]))<0.069)";
            styleFormatCondition58.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(240)))), ((int)(((byte)(193)))));
            styleFormatCondition58.Appearance.Options.UseBackColor = true;
            styleFormatCondition58.ApplyToRow = true;
            styleFormatCondition58.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition58.Expression = "(Iif(IsNullOrEmpty([col22]-[col23]),-1 ,([col22]-[col23]))>0.0699)AND(Iif(IsNull" +
    "OrEmpty([col22]-[col23]),-1 ,([col22]-[col23]))<0.1199)";
            styleFormatCondition59.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(240)))), ((int)(((byte)(145)))));
            styleFormatCondition59.Appearance.Options.UseBackColor = true;
            styleFormatCondition59.ApplyToRow = true;
            styleFormatCondition59.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition59.Expression = "(Iif(IsNullOrEmpty([col22]-[col23]),-1 ,([col22]-[col23]))>0.1199)AND(Iif(IsNull" +
    "OrEmpty([col22]-[col23]),-1 ,([col22]-[col23]))<0.1699)";
            styleFormatCondition60.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(240)))), ((int)(((byte)(227)))));
            styleFormatCondition60.Appearance.Options.UseBackColor = true;
            styleFormatCondition60.ApplyToRow = true;
            styleFormatCondition60.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition60.Expression = "(Iif(IsNullOrEmpty([col22]-[col23]),-1 ,([col22]-[col23]))>0.1699)AND(Iif(IsNull" +
    "OrEmpty([col22]-[col23]),-1 ,([col22]-[col23]))<0.2699)";
            styleFormatCondition61.Appearance.BackColor =System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(240)))), ((int)(((byte)(213)))));
            styleFormatCondition61.Appearance.Options.UseBackColor = true;
            styleFormatCondition61.ApplyToRow = true;
            styleFormatCondition61.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition61.Expression = "(Iif(IsNullOrEmpty([col22]-[col23]),-1 ,([col22]-[col23]))>0.2699)";
            styleFormatCondition62.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(234)))), ((int)(((byte)(203)))));
            styleFormatCondition62.Appearance.Options.UseBackColor = true;
            styleFormatCondition62.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition62.Expression = "Iif(IsNull([col43]),0,[col43])>49.9";
            styleFormatCondition63.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(217)))), ((int)(((byte)(188)))));
            styleFormatCondition63.Appearance.Options.UseBackColor = true;
            styleFormatCondition63.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition63.Expression = "(Iif(IsNull([col43]),0,[col43])<49.99)AND((Iif(IsNull([col43]),0,[col43])+Iif(Is" +
    "Null([col105]),0,[col105]))>49.99)";
            styleFormatCondition64.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(203)))), ((int)(((byte)(177)))));
            styleFormatCondition64.Appearance.Options.UseBackColor = true;
            styleFormatCondition64.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition64.Expression = "(Iif(IsNull([col43]),0,[col43])<49.99)AND((Iif(IsNull([col43]),0,[col43])+Iif(Is" +
    "Null([col105]),0,[col105]))<49.99)AND((Iif(IsNull([col43]),0,[col43])+Iif(IsNull" +
    "([col105]),0,[col105]))>24.99)";
            styleFormatCondition65.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(192)))), ((int)(((byte)(167)))));
            styleFormatCondition65.Appearance.Options.UseBackColor = true;
            styleFormatCondition65.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition65.Expression = resources.GetString("styleFormatCondition473.Expression");
            styleFormatCondition66.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(182)))), ((int)(((byte)(158)))));
            styleFormatCondition66.Appearance.Options.UseBackColor = true;
            styleFormatCondition66.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition66.Expression = resources.GetString("styleFormatCondition474.Expression");
            styleFormatCondition67.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(173)))), ((int)(((byte)(151)))));
            styleFormatCondition67.Appearance.Options.UseBackColor = true;
            styleFormatCondition67.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition67.Expression = resources.GetString("styleFormatCondition475.Expression");
            styleFormatCondition68.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(165)))), ((int)(((byte)(144)))));
            styleFormatCondition68.Appearance.Options.UseBackColor = true;
            styleFormatCondition68.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition68.Expression = resources.GetString("styleFormatCondition476.Expression");
            styleFormatCondition69.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            styleFormatCondition69.Appearance.Options.UseBackColor = true;
            styleFormatCondition69.Condition = DevExpress.XtraGrid.FormatConditionEnum.Greater;
            styleFormatCondition69.Value1 = new decimal(new int[] {
            1001,
            0,
            0,
            196608});
            styleFormatCondition70.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            styleFormatCondition70.Appearance.Options.UseBackColor = true;
            styleFormatCondition70.Condition = DevExpress.XtraGrid.FormatConditionEnum.Greater;
            styleFormatCondition70.Value1 = new decimal(new int[] {
            1021,
            0,
            0,
            65536});
            viewPhysical.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2,
            styleFormatCondition3,
            styleFormatCondition4,
            styleFormatCondition5,
            styleFormatCondition6,
            styleFormatCondition7,
            styleFormatCondition8,
            styleFormatCondition9,
            styleFormatCondition10,
            styleFormatCondition11,
            styleFormatCondition12,
            styleFormatCondition13,
            styleFormatCondition14,
            styleFormatCondition15,
            styleFormatCondition16,
            styleFormatCondition17,
            styleFormatCondition18,
            styleFormatCondition19,
            styleFormatCondition20,
            styleFormatCondition21,
            styleFormatCondition22,
            styleFormatCondition23,
            styleFormatCondition24,
            styleFormatCondition25,
            styleFormatCondition26,
            styleFormatCondition27,
            styleFormatCondition28,
            styleFormatCondition29,
            styleFormatCondition30,
            styleFormatCondition31,
            styleFormatCondition32,
            styleFormatCondition33,
            styleFormatCondition34,
            styleFormatCondition35,
            styleFormatCondition36,
            styleFormatCondition37,
            styleFormatCondition38,
            styleFormatCondition39,
            styleFormatCondition40,
            styleFormatCondition41,
            styleFormatCondition42,
            styleFormatCondition43,
            styleFormatCondition44,
            styleFormatCondition45,
            styleFormatCondition46,
            styleFormatCondition47,
            styleFormatCondition48,
            styleFormatCondition49,
            styleFormatCondition50,
            styleFormatCondition51,
            styleFormatCondition52,
            styleFormatCondition53,
            styleFormatCondition54,
            styleFormatCondition55,
            styleFormatCondition56,
            styleFormatCondition57,
            styleFormatCondition58,
            styleFormatCondition59,
            styleFormatCondition60,
            styleFormatCondition61,
            styleFormatCondition62,
            styleFormatCondition63,
            styleFormatCondition64,
            styleFormatCondition65,
            styleFormatCondition66,
            styleFormatCondition67,
            styleFormatCondition68,
            styleFormatCondition69,
            styleFormatCondition70});
            viewPhysical.GridControl = this.gridPhysical;
            viewPhysical.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            viewPhysical.Name = "viewPhysical";
            viewPhysical.OptionsBehavior.Editable = false;
            viewPhysical.OptionsSelection.MultiSelect = true;
            viewPhysical.OptionsView.ColumnAutoWidth = false;
            viewPhysical.OptionsView.ShowAutoFilterRow = true;
            viewPhysical.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.viewPhysical_CustomDrawCell);
            viewPhysical.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.viewPhysical_CustomRowCellEditForEditing);
            viewPhysical.LeftCoordChanged += new System.EventHandler(this.viewPhysical_LeftCoordChanged);
            viewPhysical.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewPhysical_InitNewRow);
            viewPhysical.ShownEditor += new System.EventHandler(this.viewPhysical_ShownEditor);
            viewPhysical.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewPhysical_FocusedRowChanged);
            viewPhysical.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.viewPhysical_FocusedColumnChanged);
            viewPhysical.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewPhysical_ValidateRow);
        }
    }
}
