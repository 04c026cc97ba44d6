using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A drop-down list, usually of an enum's values: SelectedValue is the enum value and the list
	/// shows its name with the words apart. A value bound from a record's number column is read as
	/// the enum value of that number and written back as the number.
	/// </summary>
	public class BaseCombo : ComboBox
	{
		private Type enumType;
		private BindingList<EnumItem> enumItems;
		private bool readOnly;
		private bool enabled = true;

		/// <summary>
		/// One value of the enum in the list.
		/// </summary>
		public class EnumItem
		{
			private readonly string description;
			private readonly object value;

			public EnumItem(string description, object value)
			{
				this.description = description;
				this.value = value;
			}

			public string Description
			{
				get
				{
					return this.description;
				}
			}

			public object Value
			{
				get
				{
					return this.value;
				}
			}
		}

		public BaseCombo()
		{
			this.DataBindings.CollectionChanged += new CollectionChangeEventHandler(this.DataBindings_CollectionChanged);
		}

		/// <summary>
		/// Fills the list with the enum's values, in their order (a value with a second name once,
		/// under its first), and selects the default one (an enum value or its number).
		/// </summary>
		public void InitialiseComboUsingEnum(Type enumType, object defaultValue)
		{
			this.enumType = enumType;
			this.enumItems = new BindingList<EnumItem>();
			List<object> values = new List<object>();
			foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				object value = field.GetValue(null);
				if (!values.Contains(value))
				{
					values.Add(value);
					this.enumItems.Add(new EnumItem(HelperString.ExplodePascalCaseString(field.Name), value));
				}
			}
			this.DataSource = null;
			this.DisplayMember = "Description";
			this.ValueMember = "Value";
			this.DataSource = this.enumItems;
			// a default given as the value's number selects that enum value
			this.SelectedValue = defaultValue != null && defaultValue.GetType().IsPrimitive ? Enum.ToObject(enumType, defaultValue) : defaultValue;
		}

		/// <summary>
		/// Takes the enum value of that number out of the list.
		/// </summary>
		public void RemoveItem(int value)
		{
			if (this.enumItems == null)
			{
				return;
			}
			// Mono's list loses the value chosen when an item leaves it; .NET's keeps it.
			object selected = this.SelectedValue;
			for (int i = this.enumItems.Count - 1; i >= 0; i--)
			{
				if (Convert.ToInt32(this.enumItems[i].Value) == value)
				{
					this.enumItems.RemoveAt(i);
				}
			}
			if (selected != null && Convert.ToInt32(selected) != value)
			{
				this.SelectedValue = selected;
			}
		}

		/// <summary>
		/// A read-only list can't be changed, whatever Enabled says.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return this.readOnly;
			}
			set
			{
				this.readOnly = value;
				base.Enabled = this.enabled && !value;
			}
		}

		public new bool Enabled
		{
			get
			{
				return this.enabled;
			}
			set
			{
				this.enabled = value;
				base.Enabled = value && !this.readOnly;
			}
		}

		private void DataBindings_CollectionChanged(object sender, CollectionChangeEventArgs e)
		{
			Binding binding = e.Element as Binding;
			if (e.Action == CollectionChangeAction.Add && binding != null && binding.PropertyName == "SelectedValue")
			{
				// A choice made (or set by code) is written at once: Mono's EndEdit does not pull
				// the bound controls' values as .NET's does.
				binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
				binding.Format += new ConvertEventHandler(this.Binding_Format);
				binding.Parse += new ConvertEventHandler(this.Binding_Parse);
				if (binding.IsBinding)
				{
					// The binding may have shown its value before it reached this list.
					binding.ReadValue();
				}
			}
		}

		private void Binding_Format(object sender, ConvertEventArgs e)
		{
			if (this.enumType != null && e.Value != null && e.Value.GetType().IsPrimitive)
			{
				e.Value = Enum.ToObject(this.enumType, e.Value);
			}
			else if (this.enumType != null && e.Value == DBNull.Value && this.enumItems.Count > 0)
			{
				// a record that holds no value yet shows the list's first value
				e.Value = this.enumItems[0].Value;
			}
		}

		private void Binding_Parse(object sender, ConvertEventArgs e)
		{
			if (e.Value is Enum && e.DesiredType != null && !e.DesiredType.IsEnum && e.DesiredType != typeof(object))
			{
				e.Value = Convert.ChangeType(e.Value, e.DesiredType);
			}
		}
	}
}
