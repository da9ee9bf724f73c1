// Stand-in for DevComponents DotNetBar, which can't be had: the input editors and combo items,
// written only from how this project's code calls them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    public enum eHorizontalAlignment { Left, Center, Right }

    /// <summary>An entry of a ComboBoxEx; shown by its Text.</summary>
    public class ComboItem
    {
        public string Text { get; set; }

        public override string ToString()
        {
            return Text ?? "";
        }
    }

    public class InputButtonSettings
    {
        public eShortcut Shortcut { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>An input for a double value, with up/down buttons.</summary>
    public class DoubleInput : NumericUpDown
    {
        public DoubleInput()
        {
            DecimalPlaces = 2;
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
        }

        public new double Value
        {
            get { return (double)base.Value; }
            set { base.Value = (decimal)value; }
        }

        public new double Increment
        {
            get { return (double)base.Increment; }
            set { base.Increment = (decimal)value; }
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public eHorizontalAlignment InputHorizontalAlignment { get; set; }
        /// <summary>
        /// Only stored: the NumericUpDown base always shows its up/down buttons, while DotNetBar's
        /// DoubleInput shows them only when this is true.
        /// </summary>
        public bool ShowUpDown { get; set; }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    /// <summary>A date and time input.</summary>
    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings();
        public MonthCalendarItem MonthCalendar { get; } = new MonthCalendarItem();
        /// <summary>
        /// Only stored, so the picker stays editable, unlike DotNetBar's DateTimeInput, which
        /// blocks typed input when this is true.
        /// </summary>
        public bool IsInputReadOnly { get; set; }
        public bool IsPopupCalendarOpen { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class MonthCalendarItem
    {
        public DateTime[] AnnuallyMarkedDates { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public Size CalendarDimensions { get; set; }
        public bool ClearButtonVisible { get; set; }
        public ElementStyle CommandsBackgroundStyle { get; } = new ElementStyle();
        public DateTime DisplayMonth { get; set; }
        public DateTime[] MarkedDates { get; set; }
        public DateTime[] MonthlyMarkedDates { get; set; }
        public ElementStyle NavigationBackgroundStyle { get; } = new ElementStyle();
        public bool TodayButtonVisible { get; set; }
        public DayOfWeek[] WeeklyMarkedDays { get; set; }
    }
}
