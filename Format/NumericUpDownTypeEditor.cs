/*
 * Edits numeric properties carrying MinMaxAttribute through a drop-down NumericUpDown whose
 * limits, step and decimal places come from that attribute; the chosen decimal is converted back
 * to the property's own type.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Format
{
	public class NumericUpDownTypeEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if (context != null)
			{
				if (context.Instance != null)
				{
					// Read-only properties get no drop-down button.
					if (!context.PropertyDescriptor.IsReadOnly)
						return UITypeEditorEditStyle.DropDown;
					else
						return UITypeEditorEditStyle.None;
				}
			}

			return base.GetEditStyle(context);
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService editorService = null;
			MinMaxAttribute minMax = null;
			object newValue = null;

			// Any failure, such as a conversion error, returns the original value unchanged.
			try
			{
				if (context != null && context.Instance != null && provider != null)
				{
                    editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

					if (editorService != null)
					{
						minMax = context.PropertyDescriptor.Attributes[typeof(MinMaxAttribute)] as MinMaxAttribute;

						// Without MinMaxAttribute the value is returned untouched and no editor is
						// shown.
						if (minMax == null)
							return value;

						NumericUpDown nud = new NumericUpDown()
						{
							Size = new global::System.Drawing.Size(60, 120),
							Minimum = minMax.Min,
							Maximum = minMax.Max,
							Increment = minMax.Increment,
							DecimalPlaces = minMax.DecimalPlaces,
							Value = minMax.PutInRange(value)
						};

						// Blocks until the drop-down closes, so nud.Value then holds the user's
						// choice.
						editorService.DropDownControl(nud);

						// Converts the decimal back, e.g. 5m becomes int 5 for an int property.
						if (context.Instance != null)
							newValue = Convert.ChangeType(nud.Value, context.PropertyDescriptor.PropertyType);
						else
							newValue = value;

						// Raised whether or not the value actually changed.
						context.OnComponentChanged();
					}
					else
						newValue = value;
				}
				else
					newValue = value;
			}

			catch (Exception) { return value; }

			return newValue;
		}
	}
}
