using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ProcedureLib
{
    /// <summary>
    /// Builds the rows of the IEC assistant panels (clause title, its inputs, then its Ref/Run
    /// buttons, all in one scrolling column) and reads the inputs back without ever throwing:
    /// fixed values are picked from non-editable combo boxes, free numbers are parsed with the
    /// invariant culture and fall back to their default or are clamped to their range.
    /// </summary>
    internal static class PanelRows
    {
        /// <summary>Output lead choices; the index is the LEAD_E value (RA..V6).</summary>
        public static readonly string[] Leads = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };

        public static StackPanel Column(UserControl owner)
        {
            StackPanel column = new StackPanel { Margin = new Thickness(4) };
            owner.Content = new ScrollViewer { VerticalScrollBarVisibility = ScrollBarVisibility.Auto, Content = column };
            return column;
        }

        /// <summary>
        /// Adds a row titled clause. A string among the inputs becomes a caption, anything else is
        /// added as it is. Returns the line the buttons go on.
        /// </summary>
        public static WrapPanel Row(StackPanel column, string clause, params object[] inputs)
        {
            WrapPanel line = new WrapPanel();
            foreach (object input in inputs)
            {
                if (input is string caption)
                    line.Children.Add(new TextBlock { Text = caption, Margin = new Thickness(6, 0, 2, 0), VerticalAlignment = VerticalAlignment.Center });
                else
                    line.Children.Add((UIElement)input);
            }
            StackPanel row = new StackPanel();
            row.Children.Add(new TextBlock { Text = clause, FontWeight = FontWeights.Bold, TextWrapping = TextWrapping.Wrap });
            row.Children.Add(line);
            column.Children.Add(new Border
            {
                Child = row,
                BorderBrush = Brushes.LightGray,
                BorderThickness = new Thickness(0, 0, 0, 1),
                Padding = new Thickness(2, 4, 2, 4),
            });
            return line;
        }

        public static void Button(Panel line, string text, Action click)
        {
            Button button = new Button { Content = text, MinWidth = 48, Margin = new Thickness(4, 2, 0, 2) };
            button.Click += (s, e) => click();
            line.Children.Add(button);
        }

        public static ComboBox Combo(int selected, params string[] items)
        {
            ComboBox combo = new ComboBox { Margin = new Thickness(0, 2, 4, 2), MinWidth = 56, IsEditable = false, ItemsSource = items };
            combo.SelectedIndex = selected;
            return combo;
        }

        public static ComboBox LeadCombo(LEAD_E lead)
        {
            return Combo((int)lead, Leads);
        }

        public static TextBox Text(string value)
        {
            return new TextBox { Text = value, Width = 56, Margin = new Thickness(0, 2, 4, 2), VerticalContentAlignment = VerticalAlignment.Center };
        }

        public static CheckBox Check(string text)
        {
            return new CheckBox { Content = text, Margin = new Thickness(6, 2, 4, 2), VerticalAlignment = VerticalAlignment.Center };
        }

        public static int Index(ComboBox combo)
        {
            return Math.Max(combo.SelectedIndex, 0);
        }

        public static LEAD_E Lead(ComboBox combo)
        {
            return (LEAD_E)Index(combo);
        }

        /// <summary>The number shown by the selected item of a combo box of numbers.</summary>
        public static double Num(ComboBox combo)
        {
            return double.Parse((string)combo.Items[Index(combo)], NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public static int Int(ComboBox combo)
        {
            return (int)Math.Round(Num(combo));
        }

        public static double Num(TextBox box, double fallback, double min, double max)
        {
            double value;
            if (!double.TryParse(box.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value) || double.IsNaN(value))
                value = fallback;
            return Math.Min(Math.Max(value, min), max);
        }

        public static int Int(TextBox box, int fallback, int min, int max)
        {
            return (int)Math.Round(Num(box, fallback, min, max));
        }

        public static void Set(TextBox box, double value)
        {
            box.Text = value.ToString(CultureInfo.InvariantCulture);
        }

        public static bool On(CheckBox check)
        {
            return check.IsChecked == true;
        }
    }
}
