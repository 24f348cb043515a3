// Stand-ins for the maker's control libraries: a command button, a sorting list view, a date
// picker that can be blank, and text boxes for digits and amounts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CommonVariables;

namespace GenericCommandLink
{
    public class CommandLink : Button
    {
        public enum VerticalAlign
        {
            Top,
            Middle,
            Bottom
        }

        private string headerText = "";
        private string descriptionText = "";
        private VerticalAlign imageVerticalAlign = VerticalAlign.Middle;

        public CommandLink()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            TextImageRelation = TextImageRelation.ImageBeforeText;
            ImageAlign = ContentAlignment.MiddleLeft;
        }

        public string HeaderText
        {
            get { return headerText; }
            set { headerText = value; ShowText(); }
        }

        public string DescriptionText
        {
            get { return descriptionText; }
            set { descriptionText = value; ShowText(); }
        }

        public VerticalAlign ImageVerticalAlign
        {
            get { return imageVerticalAlign; }
            set
            {
                imageVerticalAlign = value;
                ImageAlign = value == VerticalAlign.Top ? ContentAlignment.TopLeft
                    : value == VerticalAlign.Bottom ? ContentAlignment.BottomLeft : ContentAlignment.MiddleLeft;
            }
        }

        /// <summary>
        /// Whether the button stands for the function that is shown.
        /// </summary>
        public bool Active { get; private set; }

        public void setActive(bool active)
        {
            Active = active;
            FlatAppearance.BorderSize = active ? 1 : 0;
            Font = new Font(Font, active ? FontStyle.Bold : FontStyle.Regular);
        }

        private void ShowText()
        {
            Text = descriptionText == "" ? headerText : headerText + Environment.NewLine + descriptionText;
        }
    }
}

namespace ListViewSorter
{
    public enum HeaderStyles
    {
        String,
        StringNotCared,
        StringCaseSensitive,
        Int,
        MonthYear
    }

    /// <summary>
    /// Sorts on a column click, and on ReSort() by the last clicked column (the first until one is
    /// clicked), comparing as the column's style says.
    /// </summary>
    public class ExListViewSorter : ListView
    {
        private readonly Dictionary<int, HeaderStyles> styles = new Dictionary<int, HeaderStyles>();
        private readonly Dictionary<int, CultureInfo> dateCultures = new Dictionary<int, CultureInfo>();
        private int sortColumn = 0;

        public ExListViewSorter()
        {
            ListViewItemSorter = new ItemComparer(this);
        }

        public void setColumnStyle(int column, HeaderStyles style)
        {
            styles[column] = style;
            dateCultures.Remove(column);
        }

        public void setDateColumnStyle(int column, CultureInfo culture)
        {
            dateCultures[column] = culture;
        }

        public void ReSort()
        {
            Sort();
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            if (e.Column == sortColumn)
                Sorting = Sorting == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            else
            {
                sortColumn = e.Column;
                Sorting = SortOrder.Ascending;
            }
            Sort();
            base.OnColumnClick(e);
        }

        private int Compare(string x, string y)
        {
            CultureInfo culture;
            if (dateCultures.TryGetValue(sortColumn, out culture))
                return CompareKeys(DateKey(x, culture), DateKey(y, culture), x, y);

            HeaderStyles style;
            styles.TryGetValue(sortColumn, out style);
            switch (style)
            {
                case HeaderStyles.Int:
                    return CompareKeys(IntKey(x), IntKey(y), x, y);
                case HeaderStyles.MonthYear:
                    return CompareKeys(MonthYearKey(x), MonthYearKey(y), x, y);
                case HeaderStyles.StringNotCared:
                    return string.Compare(x, y, StringComparison.CurrentCultureIgnoreCase);
                case HeaderStyles.StringCaseSensitive:
                    return string.Compare(x, y, StringComparison.Ordinal);
                default:
                    return string.Compare(x, y, StringComparison.CurrentCulture);
            }
        }

        /// <summary>
        /// Values that read as the style asks come first, in order; the rest follow as text.
        /// </summary>
        private static int CompareKeys(long? a, long? b, string x, string y)
        {
            if (a.HasValue && b.HasValue)
                return a.Value.CompareTo(b.Value);
            if (a.HasValue != b.HasValue)
                return a.HasValue ? -1 : 1;
            return string.CompareOrdinal(x, y);
        }

        private static long? IntKey(string text)
        {
            long value;
            return long.TryParse(text.Trim(), out value) ? value : (long?)null;
        }

        /// <summary>
        /// "03-2012" gives 2012 * 12 + 3.
        /// </summary>
        private static long? MonthYearKey(string text)
        {
            string[] parts = text.Split('-');
            long month, year;
            if (parts.Length == 2 && long.TryParse(parts[0].Trim(), out month) && long.TryParse(parts[1].Trim(), out year))
                return year * 12 + month;
            return null;
        }

        private static long? DateKey(string text, CultureInfo culture)
        {
            DateTime value;
            return DateTime.TryParse(text, culture, DateTimeStyles.None, out value) ? value.Ticks : (long?)null;
        }

        private class ItemComparer : IComparer
        {
            private readonly ExListViewSorter owner;

            public ItemComparer(ExListViewSorter owner)
            {
                this.owner = owner;
            }

            public int Compare(object a, object b)
            {
                int result = owner.Compare(Cell((ListViewItem)a), Cell((ListViewItem)b));
                return owner.Sorting == SortOrder.Descending ? -result : result;
            }

            private string Cell(ListViewItem item)
            {
                return owner.sortColumn < item.SubItems.Count ? item.SubItems[owner.sortColumn].Text : "";
            }
        }
    }
}

namespace ExControls
{
    /// <summary>
    /// A date picker whose Value may be null, which shows blank.
    /// </summary>
    public class ExDateTimePicker : DateTimePicker
    {
        private bool empty = false;

        public ExDateTimePicker()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = EnvironmentVars.getDateFormat();
        }

        /// <summary>
        /// WinForms' DateTimePicker.Value is a plain DateTime that is never blank, and this stub
        /// hides it with a nullable one. Only code that holds the control as an ExDateTimePicker
        /// sees null. Code that holds it as a DateTimePicker reads base.Value, which setting null
        /// leaves at the last date, so it gets that date even while the picker shows blank.
        /// </summary>
        public new DateTime? Value
        {
            get { return empty ? (DateTime?)null : base.Value; }
            set
            {
                empty = !value.HasValue;
                if (value.HasValue)
                    base.Value = value.Value;
                CustomFormat = empty ? " " : EnvironmentVars.getDateFormat();
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            // A date the user picks fills a blank picker.
            empty = false;
            CustomFormat = EnvironmentVars.getDateFormat();
            base.OnValueChanged(e);
        }
    }
}

namespace WindowsControlLibrary1
{
    /// <summary>
    /// A text box that takes digits only.
    /// </summary>
    public class ControlNumberEdit : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}

namespace TextBoxEditorControl
{
    /// <summary>
    /// A text box for an amount: digits, its separators and a sign.
    /// </summary>
    public class TextBoxEditor : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && ".,-".IndexOf(e.KeyChar) < 0)
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
