using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using TELTATRA.Announcer.WPF.Resources;

namespace TELTATRA.Announcer.WPF.ValidationRules
{
    /// <summary>
    /// Lets the field name be written as XAML element content. It derives from DependencyObject so
    /// the name can come from a binding, which a plain rule property cannot take.
    /// </summary>
    [ContentProperty("FieldName")]
    public class ItemNotFoundValidationRule : ValidationRule
    {
        /// <summary> Value </summary>
        public FieldNameValue FieldName { get; set; }

        /// <summary> Validate </summary>
        /// <param name="value">   The value. </param>
        /// <param name="cultureInfo"> Information describing the culture. </param>
        /// <returns> A ValidationResult. </returns>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Only null fails; an empty string or any other object passes. With no FieldName, the
            // message is formatted with a null argument.
            return value != null
                       ? new ValidationResult(true, null)
                       : new ValidationResult(false, string.Format(Strings.Message_CouldNotBeFound, FieldName?.Value));
        }
    }

    /// <summary> The name of the field. </summary>
    public class FieldNameValue : DependencyObject
    {
        /// <summary> Identifies the <see cref="Value"/> dependency property. </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof (string), typeof (FieldNameValue), new PropertyMetadata(string.Empty));

        /// <summary> Value </summary>
        public string Value
        {
            // Default is an empty string, so the cast yields null only when null is set
            // explicitly.
            get { return (string) GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
    }
}
