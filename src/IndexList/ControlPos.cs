namespace IndexList
{
    /// <summary>
    /// Место пары «подпись — поле ввода» на форме: координаты подписи, координаты поля и
    /// порядок обхода (TabIndex).
    /// </summary>
    public class ControlPos
    {
        public ControlPos(int labelLeft, int labelTop, int editLeft, int editTop, int tabIndex)
        {
            LabelLeft = labelLeft;
            LabelTop = labelTop;
            EditLeft = editLeft;
            EditTop = editTop;
            TabIndex = tabIndex;
        }

        public int LabelLeft { get; private set; }
        public int LabelTop { get; private set; }
        public int EditLeft { get; private set; }
        public int EditTop { get; private set; }
        public int TabIndex { get; private set; }
    }
}
