// Stand-in for the maker's filter panel: the user adds conditions on the given fields; Sql gives them as an SQL WHERE text (values as quoted literals), XmlString keeps them as XML.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace UsFilterLib
{
    public class C_FilterPanel : UserControl
    {
        private class Item
        {
            public string Key;
            public string Label;
            public Type Type;
            public override string ToString() { return Label; }
        }

        private static readonly Item[] Operators =
        {
            new Item { Key = "=", Label = "equals" },
            new Item { Key = "<>", Label = "does not equal" },
            new Item { Key = "<", Label = "less than" },
            new Item { Key = ">", Label = "greater than" },
            new Item { Key = "<=", Label = "at most" },
            new Item { Key = ">=", Label = "at least" },
            new Item { Key = "Contains", Label = "contains" },
            new Item { Key = "StartsWith", Label = "starts with" },
            new Item { Key = "EndsWith", Label = "ends with" },
            new Item { Key = "Empty", Label = "is empty" },
            new Item { Key = "NotEmpty", Label = "is not empty" },
        };

        // Columns the list screens' queries compute where the filter's WHERE can't see them, so they are not
        // offered: the page's row number (given after the filter) and the subscribed flag of a list (neither
        // the subscribers' count nor the all-lists view has it).
        private static readonly string[] Computed = { "RowNum", "Subscribed" };

        private static readonly Item[] Joins = { new Item { Key = "AND", Label = "and" }, new Item { Key = "OR", Label = "or" } };

        private readonly List<Item> _fields = new List<Item>();
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        private readonly Button _buttonPlus = new Button { Text = "+", Size = new Size(24, 24) };
        private DataGridView _dataGridView;
        private string _emptyConditionName = "";
        private FlatStyle _flatStyle = FlatStyle.Standard;
        private Image _imageMinus;
        private string _sql = "";
        private bool _told;

        public C_FilterPanel()
        {
            _buttonPlus.Click += (s, e) => AddCondition("AND", null, "=", "");
            _panel.Controls.Add(_buttonPlus);
            Controls.Add(_panel);
        }

        /// <summary>The grid whose bound columns (DataPropertyName → HeaderText) are offered as fields, but for the computed ones.</summary>
        public DataGridView DataGridView
        {
            get { return _dataGridView; }
            set
            {
                _dataGridView = value;
                if (value == null)
                    return;
                _fields.Clear();
                foreach (DataGridViewColumn column in value.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
                    if (column.Visible && !string.IsNullOrEmpty(column.DataPropertyName) && !Computed.Contains(column.DataPropertyName))
                        _fields.Add(new Item { Key = column.DataPropertyName, Label = column.HeaderText, Type = column.ValueType });
                RefreshFieldLists();
            }
        }

        /// <summary>The text of the empty field choice; a condition without a field is left out.</summary>
        public string EmptyConditionName
        {
            get { return _emptyConditionName; }
            set { _emptyConditionName = value ?? ""; RefreshFieldLists(); }
        }

        public FlatStyle FlatStyle
        {
            get { return _flatStyle; }
            set
            {
                _flatStyle = value;
                _buttonPlus.FlatStyle = value;
                foreach (Control row in Rows())
                    foreach (Control control in row.Controls)
                        SetFlatStyle(control);
            }
        }

        public Image ImagePlus
        {
            get { return _buttonPlus.Image; }
            set { _buttonPlus.Image = value; }
        }

        public Image ImageMinus
        {
            get { return _imageMinus; }
            set
            {
                _imageMinus = value;
                foreach (Control row in Rows())
                    ((Button)row.Controls[4]).Image = value;
            }
        }

        public void AddFieldItems(Dictionary<string, string> fields)
        {
            foreach (KeyValuePair<string, string> field in fields)
                _fields.Add(new Item { Key = field.Key, Label = field.Value });
            RefreshFieldLists();
        }

        public void Clear()
        {
            foreach (Control row in Rows().ToList())
            {
                _panel.Controls.Remove(row);
                row.Dispose();
            }
        }

        /// <summary>The conditions as an SQL WHERE text without the WHERE keyword; empty when there is none.</summary>
        public string Sql
        {
            get
            {
                StringBuilder sql = new StringBuilder();
                foreach (Control row in Rows())
                {
                    Item item = ((ComboBox)row.Controls[1]).SelectedItem as Item;
                    if (item == null || item.Key == null)
                        continue;
                    if (sql.Length > 0)
                        sql.Append(' ').Append(((Item)((ComboBox)row.Controls[0]).SelectedItem).Key).Append(' ');
                    try { sql.Append(Condition(item.Key, item.Type ?? BoundType(item.Key), ((Item)((ComboBox)row.Controls[2]).SelectedItem).Key, row.Controls[3].Text)); }
                    catch (FormatException e) { return Refuse(item.Label + ": " + e.Message); }
                }
                return _sql = sql.ToString();
            }
        }

        /// <summary>The conditions as XML; setting it replaces them (an unreadable text leaves the panel as it was).</summary>
        public string XmlString
        {
            get
            {
                XElement filter = new XElement("Filter");
                foreach (Control row in Rows())
                {
                    Item item = ((ComboBox)row.Controls[1]).SelectedItem as Item;
                    if (item == null || item.Key == null)
                        continue;
                    filter.Add(new XElement("Condition",
                        new XAttribute("Join", ((Item)((ComboBox)row.Controls[0]).SelectedItem).Key),
                        new XAttribute("Field", item.Key),
                        new XAttribute("Operator", ((Item)((ComboBox)row.Controls[2]).SelectedItem).Key),
                        new XAttribute("Value", row.Controls[3].Text)));
                }
                return filter.HasElements ? filter.ToString(SaveOptions.DisableFormatting) : "";
            }
            set
            {
                List<XElement> conditions = string.IsNullOrWhiteSpace(value) ? new List<XElement>() : XElement.Parse(value).Elements("Condition").ToList();
                Clear();
                foreach (XElement condition in conditions)
                {
                    string name = (string)condition.Attribute("Field");
                    if (name == null)
                        continue;
                    if (!_fields.Any(f => f.Key == name))
                    {
                        _fields.Add(new Item { Key = name, Label = name });
                        RefreshFieldLists();
                    }
                    AddCondition((string)condition.Attribute("Join"), name, (string)condition.Attribute("Operator"), (string)condition.Attribute("Value") ?? "");
                }
            }
        }

        private static string Condition(string field, Type type, string op, string value)
        {
            // A field not known to be text (a date, a number, or one given by name only) is compared as its text, as SQL Server converts it for LIKE.
            bool text = type == typeof(string);
            string asText = text ? field : "CAST(" + field + " AS nvarchar(max))";
            string empty = text || type == null ? " OR " + asText + " = N''" : "";
            string like = asText + " LIKE ";
            switch (op)
            {
                case "Contains": return like + Text("%" + value + "%");
                case "StartsWith": return like + Text(value + "%");
                case "EndsWith": return like + Text("%" + value);
                case "Empty": return "(" + field + " IS NULL" + empty + ")";
                case "NotEmpty": return "NOT (" + field + " IS NULL" + empty + ")";
                default: return field + " " + op + " " + Literal(type, value);
            }
        }

        // The type of a field in the data bound to the grid (null when unknown).
        private Type BoundType(string field)
        {
            if (_dataGridView == null || _dataGridView.DataSource == null || _dataGridView.BindingContext == null)
                return null;
            PropertyDescriptor property = _dataGridView.BindingContext[_dataGridView.DataSource, _dataGridView.DataMember].GetItemProperties().Find(field, true);
            return property == null ? null : property.PropertyType;
        }

        private static string Text(string value)
        {
            return "N'" + value.Replace("'", "''") + "'";
        }

        private static string Literal(Type type, string value)
        {
            Type t = type == null ? typeof(string) : Nullable.GetUnderlyingType(type) ?? type;
            DateTime date;
            decimal number;
            if (t == typeof(DateTime))
                return DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                    ? "'" + date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "'"
                    : throw new FormatException("\"" + value + "\" is not a date.");
            if (t == typeof(bool))
                return value.Trim() == "1" || value.Trim().Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase) ? "1" : "0";
            if (t.IsPrimitive || t == typeof(decimal))
                return decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out number) || decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number)
                    ? number.ToString(CultureInfo.InvariantCulture)
                    : throw new FormatException("\"" + value + "\" is not a number.");
            return Text(value);
        }

        // A value that can't be read is told once per action; the conditions last given stand, so the list stays as it was.
        private string Refuse(string message)
        {
            if (!_told)
            {
                _told = true;
                MessageBox.Show(message, "Filter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (IsHandleCreated) BeginInvoke(new Action(() => _told = false)); else _told = false;
            }
            return _sql;
        }

        private IEnumerable<Control> Rows()
        {
            return _panel.Controls.Cast<Control>().Where(c => c != _buttonPlus);
        }

        private void AddCondition(string join, string field, string op, string value)
        {
            Panel row = new Panel { Size = new Size(545, 28), Margin = Padding.Empty };
            ComboBox comboJoin = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 55 };
            comboJoin.Items.AddRange(Joins);
            comboJoin.SelectedItem = Joins.FirstOrDefault(j => j.Key == join) ?? Joins[0];
            ComboBox comboField = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
            ComboBox comboOperator = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 110 };
            comboOperator.Items.AddRange(Operators);
            comboOperator.SelectedItem = Operators.FirstOrDefault(o => o.Key == op) ?? Operators[0];
            TextBox textValue = new TextBox { Width = 160, Text = value };
            Button buttonMinus = new Button { Size = new Size(24, 24), Text = "\u2212", Image = _imageMinus };
            buttonMinus.Click += (s, e) => { _panel.Controls.Remove(row); row.Dispose(); ShowJoins(); };
            comboOperator.SelectedIndexChanged += (s, e) => textValue.Enabled = !((Item)comboOperator.SelectedItem).Key.EndsWith("Empty");
            row.Controls.AddRange(new Control[] { comboJoin, comboField, comboOperator, textValue, buttonMinus });
            int left = 3;
            foreach (Control control in row.Controls)
            {
                SetFlatStyle(control);
                control.Location = new Point(left, 2);
                left += control.Width + 5;
            }
            FillFieldList(comboField, field);
            textValue.Enabled = !((Item)comboOperator.SelectedItem).Key.EndsWith("Empty");
            _panel.Controls.Add(row);
            ShowJoins();
        }

        private void ShowJoins()
        {
            bool first = true;
            foreach (Control row in Rows())
            {
                row.Controls[0].Visible = !first;
                first = false;
            }
        }

        private void RefreshFieldLists()
        {
            foreach (Control row in Rows())
            {
                ComboBox comboField = (ComboBox)row.Controls[1];
                Item selected = comboField.SelectedItem as Item;
                FillFieldList(comboField, selected == null ? null : selected.Key);
            }
        }

        private void FillFieldList(ComboBox comboField, string field)
        {
            comboField.Items.Clear();
            comboField.Items.Add(new Item { Label = _emptyConditionName });
            foreach (Item item in _fields)
                comboField.Items.Add(item);
            comboField.SelectedItem = _fields.FirstOrDefault(f => f.Key == field) ?? comboField.Items[0];
        }

        private void SetFlatStyle(Control control)
        {
            if (control is ButtonBase)
                ((ButtonBase)control).FlatStyle = _flatStyle;
            else if (control is ComboBox)
                ((ComboBox)control).FlatStyle = _flatStyle;
        }
    }
}
