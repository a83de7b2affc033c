// Stand-in for the handheld's property-setting library: sets a control's property by name.
using System.ComponentModel;
using System.Reflection;

namespace Door
{
	public class Object
	{
		object control;

		public Object(bool unused)
		{
		}

		public void FromControl(object control)
		{
			this.control = control;
		}

		/// <summary>Sets the property, the string turned into the property's type.</summary>
		public void SetProperty(string name, string value)
		{
			PropertyInfo property = control.GetType().GetProperty(name);
			property.SetValue(control, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(value), null);
		}
	}
}
