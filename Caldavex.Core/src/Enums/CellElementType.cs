namespace Caldavex.Core.Enums
{
    /// <summary>
    /// Values are single bits from 1 &lt;&lt; 0 to 1 &lt;&lt; 9, with Default as zero, so each
    /// element type has a distinct bit and the values can be tested with bitwise masks; a new
    /// member needs the next free bit (1 &lt;&lt; 10) so that it does not collide.
    /// </summary>
    public enum CellElementType
    {
        /// <summary>
        /// Стандартное отображение
        /// </summary>
        Default = 0,

        /// <summary>
        /// Одна строка текста, для элементов списка
        /// </summary>
        SingleLine = 1 << 0,

        /// <summary>
        /// Одна строка текста, для элементов списка, по центру элемента
        /// </summary>
        SingleCenterLine = 1 << 1,

        /// <summary>
        /// Две строки текста, для элементов списка
        /// </summary>
        TwoLine = 1 << 2,

        /// <summary>
        /// Переключатель, в качестве основного элемента для отображения
        /// </summary>
        Switch = 1 << 3,

        /// <summary>
        /// Редактирование переменной
        /// </summary>
        Editing = 1 << 4,

        /// <summary>
        /// Только текст, в случае пустого текста, будет использоавть строку веры
        /// </summary>
        OnlyText = 1 << 5,

        /// <summary>
        /// Неизвестный элемент
        /// </summary>
        Uknown = 1 << 6,

        /// <summary>
        /// Header has no description and keeps the bit 1 &lt;&lt; 7; the members after it depend on
        /// that order of bits.
        /// </summary>
        Header = 1 << 7,

        /// <summary>
        /// Переключать-картинка, как основной элемент, одна строка текста
        /// </summary>
        SwitchImageSingleLine = 1 << 8,

        /// <summary>
        /// Переключать-картинка, как основной элемент, несколько строк текста
        /// </summary>
        SwitchImageMultileLine = 1 << 9,
        TwoLines = TwoLine,
        Editable = Editing,
        Categories = 1 << 10,
        Checked = 1 << 11,
        Detail = 1 << 12,
        DetailImage = 1 << 13,
        Elements = 1 << 14,
        GoTo = 1 << 15,
        Image = 1 << 16,
        IsReadyOnlyCheck = 1 << 17,
        Iteration = 1 << 18,
        Left = 1 << 19,
        Profile = 1 << 20,
        RightArrow = 1 << 21,
        OnlySubtitle = 1 << 22,
        Qr = 1 << 23,
        TitleSubTitleImageA = 1 << 24,
        TitleSubTitleWithHeader = 1 << 25,
        TitleSubTitleWithSwitcher = 1 << 26,
        TitleSubTitleWithSwitcherAndImageOneLine = 1 << 27,
        TitleSubTitleWithSwitcherAndImageTwoLine = 1 << 28,
    }
}
