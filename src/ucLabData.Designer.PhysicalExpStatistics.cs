namespace GarveVel
{
    partial class ucLabData
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucLabData));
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
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition61 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition62 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition63 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition64 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition65 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition66 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition67 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition68 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition69 = new DevExpress.XtraGrid.StyleFormatCondition();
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
            styleFormatCondition5.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(222)))), ((int)(((byte)(193)))));
            styleFormatCondition5.Appearance.Options.UseBackColor = true;
            styleFormatCondition5.ApplyToRow = true;
            styleFormatCondition5.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition5.Value1 = 0.001F;
            styleFormatCondition5.Value2 = 0.07F;
            styleFormatCondition6.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(240)))), ((int)(((byte)(193)))));
            styleFormatCondition6.Appearance.Options.UseBackColor = true;
            styleFormatCondition6.ApplyToRow = true;
            styleFormatCondition6.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition6.Value1 = 0.0699F;
            styleFormatCondition6.Value2 = 0.1199M;
            styleFormatCondition7.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(240)))), ((int)(((byte)(145)))));
            styleFormatCondition7.Appearance.Options.UseBackColor = true;
            styleFormatCondition7.ApplyToRow = true;
            styleFormatCondition7.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition7.Value1 = 0.1199M;
            styleFormatCondition7.Value2 = 0.1699M;
            styleFormatCondition8.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(240)))), ((int)(((byte)(227)))));
            styleFormatCondition8.Appearance.Options.UseBackColor = true;
            styleFormatCondition8.ApplyToRow = true;
            styleFormatCondition8.Condition = DevExpress.XtraGrid.FormatConditionEnum.Between;
            styleFormatCondition8.Value1 = 0.1699M;
            styleFormatCondition8.Value2 = 0.2699M;
            styleFormatCondition9.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(242)))), ((int)(((byte)(213)))));
            styleFormatCondition9.Appearance.Options.UseBackColor = true;
            styleFormatCondition9.ApplyToRow = true;
            styleFormatCondition9.Condition = DevExpress.XtraGrid.FormatConditionEnum.Greater;
            styleFormatCondition9.Value1 = 0.2699M;
            styleFormatCondition10.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition10.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition10.Appearance.Options.UseFont = true;
            styleFormatCondition10.Appearance.Options.UseForeColor = true;
            styleFormatCondition10.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition10.Value1 = 0M;
            styleFormatCondition10.Value2 = 0M;
            styleFormatCondition11.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition11.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition11.Appearance.Options.UseFont = true;
            styleFormatCondition11.Appearance.Options.UseForeColor = true;
            styleFormatCondition11.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition11.Value1 = 0M;
            styleFormatCondition11.Value2 = 0M;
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
            styleFormatCondition13.Expression = resources.GetString("styleFormatCondition81.Expression");
            styleFormatCondition14.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(236)))), ((int)(((byte)(188)))));
            styleFormatCondition14.Appearance.Options.UseBackColor = true;
            styleFormatCondition14.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition14.Expression = resources.GetString("styleFormatCondition82.Expression");
            styleFormatCondition15.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(221)))), ((int)(((byte)(177)))));
            styleFormatCondition15.Appearance.Options.UseBackColor = true;
            styleFormatCondition15.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition15.Expression = resources.GetString("styleFormatCondition83.Expression");
            styleFormatCondition16.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(209)))), ((int)(((byte)(167)))));
            styleFormatCondition16.Appearance.Options.UseBackColor = true;
            styleFormatCondition16.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition16.Expression = resources.GetString("styleFormatCondition84.Expression");
            styleFormatCondition17.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(198)))), ((int)(((byte)(158)))));
            styleFormatCondition17.Appearance.Options.UseBackColor = true;
            styleFormatCondition17.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition17.Expression = resources.GetString("styleFormatCondition85.Expression");
            styleFormatCondition18.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(188)))), ((int)(((byte)(151)))));
            styleFormatCondition18.Appearance.Options.UseBackColor = true;
            styleFormatCondition18.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition18.Expression = resources.GetString("styleFormatCondition86.Expression");
            styleFormatCondition19.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(180)))), ((int)(((byte)(144)))));
            styleFormatCondition19.Appearance.Options.UseBackColor = true;
            styleFormatCondition19.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition19.Expression = resources.GetString("styleFormatCondition87.Expression");
            styleFormatCondition20.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            styleFormatCondition20.Appearance.Options.UseBackColor = true;
            styleFormatCondition20.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition20.Expression = "(Iif(IsNull([col28]),0,[col28])<(-0.250))AND((Iif(IsNull([col22]),0,[col22]) - Ii" +
    "f(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition21.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            styleFormatCondition21.Appearance.Options.UseBackColor = true;
            styleFormatCondition21.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition21.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.250))AND(Iif(IsNull([col28]),0,[col28])<(-0.0" +
    "01))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699" +
    ")AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition22.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            styleFormatCondition22.Appearance.Options.UseBackColor = true;
            styleFormatCondition22.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition22.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.001))AND(Iif(IsNull([col28]),0,[col28])<(0.24" +
    "9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699" +
    ")AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition23.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            styleFormatCondition23.Appearance.Options.UseBackColor = true;
            styleFormatCondition23.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition23.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.249))AND(Iif(IsNull([col28]),0,[col28])<(0.499" +
    "))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)" +
    "AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition24.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(198)))), ((int)(((byte)(198)))));
            styleFormatCondition24.Appearance.Options.UseBackColor = true;
            styleFormatCondition24.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition24.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.499))AND(Iif(IsNull([col28]),0,[col28])<(0.749" +
    "))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699)" +
    "AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition25.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            styleFormatCondition25.Appearance.Options.UseBackColor = true;
            styleFormatCondition25.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition25.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.749))AND(Iif(IsNull([col28]),0,[col28])<(0.99" +
    "9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))>0.1699" +
    ")AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition26.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            styleFormatCondition26.Appearance.Options.UseBackColor = true;
            styleFormatCondition26.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition26.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Ii" +
    "f(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition27.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(210)))), ((int)(((byte)(203)))));
            styleFormatCondition27.Appearance.Options.UseBackColor = true;
            styleFormatCondition27.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition27.Expression = "(Iif(IsNull([col28]),0,[col28])<(-0.250))AND((Iif(IsNull([col22]),0,[col22]) - I" +
    "if(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition28.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(194)))), ((int)(((byte)(188)))));
            styleFormatCondition28.Appearance.Options.UseBackColor = true;
            styleFormatCondition28.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition28.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.250))AND(Iif(IsNull([col28]),0,[col28])<(-0.0" +
    "01))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699" +
    ")AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition29.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(182)))), ((int)(((byte)(177)))));
            styleFormatCondition29.Appearance.Options.UseBackColor = true;
            styleFormatCondition29.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition29.Expression = "(Iif(IsNull([col28]),0,[col28])>(-0.001))AND(Iif(IsNull([col28]),0,[col28])<(0.24" +
    "9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699" +
    ")AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition30.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(172)))), ((int)(((byte)(167)))));
            styleFormatCondition30.Appearance.Options.UseBackColor = true;
            styleFormatCondition30.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition30.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.249))AND(Iif(IsNull([col28]),0,[col28])<(0.499" +
    "))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)" +
    "AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition31.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(163)))), ((int)(((byte)(158)))));
            styleFormatCondition31.Appearance.Options.UseBackColor = true;
            styleFormatCondition31.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition31.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.499))AND(Iif(IsNull([col28]),0,[col28])<(0.749" +
    "))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)" +
    "AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition32.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(155)))), ((int)(((byte)(151)))));
            styleFormatCondition32.Appearance.Options.UseBackColor = true;
            styleFormatCondition32.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition32.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.749))AND(Iif(IsNull([col28]),0,[col28])<(0.99" +
    "9))AND((Iif(IsNull([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699" +
    ")AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition33.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(254)))), ((int)(((byte)(203)))));
            styleFormatCondition33.Appearance.Options.UseBackColor = true;
            styleFormatCondition33.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition33.Expression = resources.GetString("styleFormatCondition101.Expression");
            styleFormatCondition34.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(233)))), ((int)(((byte)(186)))));
            styleFormatCondition34.Appearance.Options.UseBackColor = true;
            styleFormatCondition34.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition34.Expression = resources.GetString("styleFormatCondition102.Expression");
            styleFormatCondition35.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(217)))), ((int)(((byte)(173)))));
            styleFormatCondition35.Appearance.Options.UseBackColor = true;
            styleFormatCondition35.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition35.Expression = resources.GetString("styleFormatCondition103.Expression");
            styleFormatCondition36.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(203)))), ((int)(((byte)(162)))));
            styleFormatCondition36.Appearance.Options.UseBackColor = true;
            styleFormatCondition36.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition36.Expression = resources.GetString("styleFormatCondition104.Expression");
            styleFormatCondition37.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(191)))), ((int)(((byte)(152)))));
            styleFormatCondition37.Appearance.Options.UseBackColor = true;
            styleFormatCondition37.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition37.Expression = resources.GetString("styleFormatCondition105.Expression");
            styleFormatCondition38.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(180)))), ((int)(((byte)(144)))));
            styleFormatCondition38.Appearance.Options.UseBackColor = true;
            styleFormatCondition38.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition38.Expression = resources.GetString("styleFormatCondition106.Expression");
            styleFormatCondition39.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            styleFormatCondition39.Appearance.Options.UseBackColor = true;
            styleFormatCondition39.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition39.Expression = "(Iif(IsNull([col171_]),0,[col171_])<(-0.001))AND((Iif(IsNull([col22]),0,[col22])" +
    " - Iif(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition40.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            styleFormatCondition40.Appearance.Options.UseBackColor = true;
            styleFormatCondition40.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition40.Expression = resources.GetString("styleFormatCondition108.Expression");
            styleFormatCondition41.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            styleFormatCondition41.Appearance.Options.UseBackColor = true;
            styleFormatCondition41.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition41.Expression = resources.GetString("styleFormatCondition109.Expression");
            styleFormatCondition42.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            styleFormatCondition42.Appearance.Options.UseBackColor = true;
            styleFormatCondition42.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition42.Expression = resources.GetString("styleFormatCondition110.Expression");
            styleFormatCondition43.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            styleFormatCondition43.Appearance.Options.UseBackColor = true;
            styleFormatCondition43.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition43.Expression = resources.GetString("styleFormatCondition111.Expression");
            styleFormatCondition44.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            styleFormatCondition44.Appearance.Options.UseBackColor = true;
            styleFormatCondition44.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition44.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.999))AND((Iif(IsNull([col22]),0,[col22])" +
    " - Iif(IsNull([col23]),0,[col23]))>0.1699)AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition45.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(210)))), ((int)(((byte)(203)))));
            styleFormatCondition45.Appearance.Options.UseBackColor = true;
            styleFormatCondition45.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition45.Expression = "(Iif(IsNull([col171_]),0,[col171_])<(-0.001))AND((Iif(IsNull([col22]),0,[col22])" +
    " - Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition46.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(167)))), ((int)(((byte)(162)))));
            styleFormatCondition46.Appearance.Options.HighPriority = true;
            styleFormatCondition46.Appearance.Options.UseBackColor = true;
            styleFormatCondition46.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition46.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(-0.001))AND([col171_]<(0.999))AND((Iif(IsNu" +
    "ll([col22]),0,[col22]) - Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] " +
    "!= \'коэфф.вариации\')";
            styleFormatCondition47.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(148)))), ((int)(((byte)(144)))));
            styleFormatCondition47.Appearance.Options.UseBackColor = true;
            styleFormatCondition47.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition47.Expression = "(Iif(IsNull([col171_]),0,[col171_])>(0.999))AND((Iif(IsNull([col22]),0,[col22])" +
    " - Iif(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition48.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(148)))), ((int)(((byte)(144)))));
            styleFormatCondition48.Appearance.Options.UseBackColor = true;
            styleFormatCondition48.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition48.Expression = "(Iif(IsNull([col28]),0,[col28])>(0.999))AND((Iif(IsNull([col22]),0,[col22]) - Ii" +
    "f(IsNull([col23]),0,[col23]))<0.0699)AND([Par_Type] != \'коэфф.вариации\')";
            styleFormatCondition49.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition49.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition49.Appearance.Options.UseFont = true;
            styleFormatCondition49.Appearance.Options.UseForeColor = true;
            styleFormatCondition49.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition49.Value1 = 0M;
            styleFormatCondition49.Value2 = 0M;
            styleFormatCondition50.Appearance.BackColor = System.Drawing.Color.White;
            styleFormatCondition50.Appearance.BackColor2 = System.Drawing.Color.White;
            styleFormatCondition50.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition50.Appearance.Options.HighPriority = true;
            styleFormatCondition50.Appearance.Options.UseBackColor = true;
            styleFormatCondition50.Appearance.Options.UseFont = true;
            styleFormatCondition50.ApplyToRow = true;
            styleFormatCondition50.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition50.Expression = "[Par_Type]=\'коэфф.вариации\'";
            styleFormatCondition51.Appearance.ForeColor = System.Drawing.Color.Red;
            styleFormatCondition51.Appearance.Options.UseForeColor = true;
            styleFormatCondition51.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition51.Expression = "([col21]>0.149)AND([Par_Type] = \'коэфф.вариации\')";
            styleFormatCondition52.Appearance.ForeColor = System.Drawing.Color.Red;
            styleFormatCondition52.Appearance.Options.UseForeColor = true;
            styleFormatCondition52.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition52.Expression = "([col22]>0.149)AND([Par_Type] = \'коэфф.вариации\')";
            styleFormatCondition53.Appearance.ForeColor = System.Drawing.Color.Red;
            styleFormatCondition53.Appearance.Options.UseForeColor = true;
            styleFormatCondition53.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition53.Expression = "([col23]>0.149)AND([Par_Type] = \'коэфф.вариации\')";
            styleFormatCondition54.Appearance.ForeColor = System.Drawing.Color.Red;
            styleFormatCondition54.Appearance.Options.UseForeColor = true;
            styleFormatCondition54.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition54.Expression = "([col24]>0.049)AND([Par_Type] = \'коэфф.вариации\')";
            styleFormatCondition55.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            styleFormatCondition55.Appearance.Options.UseFont = true;
            styleFormatCondition55.ApplyToRow = true;
            styleFormatCondition55.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition55.Expression = "[Par_Type]!=\'коэфф.вариации\'";
            styleFormatCondition56.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            styleFormatCondition56.Appearance.Options.UseFont = true;
            styleFormatCondition56.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition56.Expression = "[Par_Type]!=\'коэфф.вариации\'";
            styleFormatCondition57.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            styleFormatCondition57.Appearance.Options.UseFont = true;
            styleFormatCondition57.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition57.Expression = "[Par_Type]!=\'коэфф.вариации\'";
            styleFormatCondition58.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            styleFormatCondition58.Appearance.Options.UseFont = true;
            styleFormatCondition58.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition58.Expression = "[Par_Type]!=\'коэфф.вариации\'";
            styleFormatCondition59.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            styleFormatCondition59.Appearance.Options.UseFont = true;
            styleFormatCondition59.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition59.Expression = "[Par_Type]!=\'коэфф.вариации\'";
            styleFormatCondition61.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition61.Appearance.ForeColor = System.Drawing.Color.Blue;
            styleFormatCondition61.Appearance.Options.UseFont = true;
            styleFormatCondition61.Appearance.Options.UseForeColor = true;
            styleFormatCondition61.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotBetween;
            styleFormatCondition61.Value1 = 0M;
            styleFormatCondition61.Value2 = 0M;
            styleFormatCondition62.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(234)))), ((int)(((byte)(203)))));
            styleFormatCondition62.Appearance.Options.UseBackColor = true;
            styleFormatCondition62.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition62.Expression = "(Iif(IsNull([col43]),0,[col43])>49.9)AND([Par_Type]!=\'коэфф.вариации\')";
            styleFormatCondition62.Value1 = 49.99F;
            styleFormatCondition63.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(192)))), ((int)(((byte)(167)))));
            styleFormatCondition63.Appearance.Options.UseBackColor = true;
            styleFormatCondition63.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition63.Expression = resources.GetString("styleFormatCondition130.Expression");
            styleFormatCondition64.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(203)))), ((int)(((byte)(177)))));
            styleFormatCondition64.Appearance.Options.UseBackColor = true;
            styleFormatCondition64.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition64.Expression = resources.GetString("styleFormatCondition131.Expression");
            styleFormatCondition65.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(217)))), ((int)(((byte)(188)))));
            styleFormatCondition65.Appearance.Options.UseBackColor = true;
            styleFormatCondition65.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition65.Expression = "(Iif(IsNull([col43]),0,[col43])<49.99)AND((Iif(IsNull([col43]),0,[col43])+Iif(Is" +
    "Null([col105]),0,[col105]))>49.99)AND([Par_Type]!=\'коэфф.вариации\')";
            styleFormatCondition66.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(182)))), ((int)(((byte)(158)))));
            styleFormatCondition66.Appearance.Options.UseBackColor = true;
            styleFormatCondition66.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition66.Expression = resources.GetString("styleFormatCondition133.Expression");
            styleFormatCondition67.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(173)))), ((int)(((byte)(151)))));
            styleFormatCondition67.Appearance.Options.UseBackColor = true;
            styleFormatCondition67.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition67.Expression = resources.GetString("styleFormatCondition134.Expression");
            styleFormatCondition68.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(165)))), ((int)(((byte)(144)))));
            styleFormatCondition68.Appearance.Options.UseBackColor = true;
            styleFormatCondition68.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition68.Expression = resources.GetString("styleFormatCondition135.Expression");
            styleFormatCondition69.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            styleFormatCondition69.Appearance.Options.UseBackColor = true;
            styleFormatCondition69.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition69.Expression = "([col173_]>1.001)AND([Par_Type]!=\'коэфф.вариации\')";
            styleFormatCondition69.Value1 = 1.001F;
            this.viewPhysicalAnalyticExp.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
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
            styleFormatCondition61,
            styleFormatCondition62,
            styleFormatCondition63,
            styleFormatCondition64,
            styleFormatCondition65,
            styleFormatCondition66,
            styleFormatCondition67,
            styleFormatCondition68,
            styleFormatCondition69});
            this.viewPhysicalAnalyticExp.GridControl = this.gridPhysicalAnalyticExp;
            this.viewPhysicalAnalyticExp.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.viewPhysicalAnalyticExp.Name = "viewPhysicalAnalyticExp";
            this.viewPhysicalAnalyticExp.OptionsBehavior.Editable = false;
            this.viewPhysicalAnalyticExp.OptionsBehavior.ReadOnly = true;
            this.viewPhysicalAnalyticExp.OptionsView.ColumnAutoWidth = false;
            this.viewPhysicalAnalyticExp.OptionsView.EnableAppearanceEvenRow = true;
            this.viewPhysicalAnalyticExp.OptionsView.ShowGroupPanel = false;
            this.viewPhysicalAnalyticExp.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewPhysicalAnalyticExp_FocusedRowChanged);
            this.viewPhysicalAnalyticExp.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewPhysicalAnalyticExp_RowUpdated);
            // 
            // panelControl1Exp
            // 
            this.panelControl1Exp.Controls.Add(this.layoutControl1);
            this.panelControl1Exp.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1Exp.Location = new System.Drawing.Point(2, 2);
            this.panelControl1Exp.Name = "panelControl1Exp";
            this.panelControl1Exp.Size = new System.Drawing.Size(940, 104);
            this.panelControl1Exp.TabIndex = 14;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.lblGeoIndexExp);
            this.layoutControl1.Controls.Add(this.txtPhysSD_TEXTClassifExp);
            this.layoutControl1.Controls.Add(this.txtPhysSD_TEXTCalcExp);
            this.layoutControl1.Controls.Add(this.btnPrintPhysStatExp);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(2, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(344, 302, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup2;
            this.layoutControl1.Size = new System.Drawing.Size(936, 100);
            this.layoutControl1.TabIndex = 21;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // lblGeoIndexExp
            // 
            this.lblGeoIndexExp.Appearance.Font = new System.Drawing.Font("DRARAROGeoIndex", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblGeoIndexExp.Location = new System.Drawing.Point(177, 12);
            this.lblGeoIndexExp.Name = "lblGeoIndexExp";
            this.lblGeoIndexExp.Size = new System.Drawing.Size(49, 16);
            this.lblGeoIndexExp.StyleController = this.layoutControl1;
            this.lblGeoIndexExp.TabIndex = 21;
            // 
            // txtPhysSD_TEXTClassifExp
            // 
            this.txtPhysSD_TEXTClassifExp.Location = new System.Drawing.Point(163, 62);
        }
    }
}
