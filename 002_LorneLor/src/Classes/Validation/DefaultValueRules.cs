/*
 * Two WPF ValidationRule types, configured through string properties, that reject a bound value
 * equal to a forbidden value or lying outside string-given bounds. Validate starts from a passing
 * result and replaces it on each failed check. In MinMaxValueValidationRule the minimum checks run
 * after the maximum checks, so the later failure decides the message. Each message has "{0}"
 * replaced with the raw configured string.
 */
namespace LorneLor.Classes.Validation
{
    using System;
    using System.Globalization;
    using System.Windows.Controls;

    /// <summary>
    /// Rejects one forbidden value. Only DataType int is compared; with any other or no DataType,
    /// every non-null value passes.
    /// </summary>
    public class ExceptionValueValidationRule : ValidationRule
    {
        public Type DataType { get; set; }

        public string ErrorMessage { get; set; }

        public string ExceptionValue { get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            ValidationResult result = new ValidationResult(true, null);
            // A null value is marked invalid here, and the int check below is left for other
            // values.
            if (value == null)
            {
                result = new ValidationResult(false, this.ErrorMessage);
            }
            else if ((this.DataType != null) && (this.DataType == typeof(int)))
            {
                // ExceptionValue must parse as an integer or int.Parse throws, and value must be a
                // boxed int or the cast throws.
                int num = int.Parse(this.ExceptionValue);
                if (((int) value) == num)
                {
                    // For example, ExceptionValue "0" and value 0 give ErrorMessage with "{0}"
                    // replaced by "0".
                    result = new ValidationResult(false, this.ErrorMessage.Replace("{0}", this.ExceptionValue));
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Rejects values above Maximum or below Minimum, compared as double or int according to
    /// DataType; other types are never range-checked.
    /// </summary>
    public class MinMaxValueValidationRule : ValidationRule
    {
        public Type DataType { get; set; }

        public string Maximum { get; set; }

        public string MaximumErrorMessage { get; set; }

        public string Minimum { get; set; }

        public string MinimumErrorMessage { get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string maksimum;
            string minimum;
            ValidationResult result = new ValidationResult(true, null);
            // Null fails only when a Minimum is set; the bounds below are compared only with a
            // value.
            if ((value == null) && !string.IsNullOrEmpty(this.Minimum))
            {
                result = new ValidationResult(false, this.MinimumErrorMessage);
            }
            if ((this.DataType != null) && (value != null))
            {
                // Bounds must be written with '.' as the decimal mark regardless of culture; a
                // comma after the first character throws instead of failing validation. Either
                // bound may be left unset.
                if (((this.Maximum ?? "").IndexOf(',') > 0) || ((this.Minimum ?? "").IndexOf(',') > 0))
                {
                    throw new Exception("Maksimum ve minimum içinde ',' karakteri yerine '.' karakteri kullanılmalı");
                }
                maksimum = Genel.Localization.ValidateDecimalCharacter(this.Maximum ?? "", '.', cultureInfo);
                minimum = Genel.Localization.ValidateDecimalCharacter(this.Minimum ?? "", '.', cultureInfo);
                if (!string.IsNullOrEmpty(this.Maximum))
                {
                    if (this.DataType == typeof(double))
                    {
                        // The value must be a boxed double here; a boxed int with DataType double
                        // throws InvalidCastException.
                        if (((double) value) > double.Parse(maksimum, cultureInfo.NumberFormat))
                        {
                            result = new ValidationResult(false, this.MaximumErrorMessage.Replace("{0}", this.Maximum));
                        }
                    }
                    // Example: Maximum "100", value 150 gives 150 > 100, so MaximumErrorMessage
                    // with "{0}" replaced by "100".
                    if ((this.DataType == typeof(int)) && (((int) value) > int.Parse(maksimum, cultureInfo.NumberFormat)))
                    {
                        result = new ValidationResult(false, this.MaximumErrorMessage.Replace("{0}", this.Maximum));
                    }
                }
                if (!string.IsNullOrEmpty(this.Minimum))
                {
                    if (this.DataType == typeof(double))
                    {
                        if (((double) value) < double.Parse(minimum, cultureInfo.NumberFormat))
                        {
                            result = new ValidationResult(false, this.MinimumErrorMessage.Replace("{0}", this.Minimum));
                        }
                    }
                    if ((this.DataType == typeof(int)) && (((int) value) < int.Parse(minimum, cultureInfo.NumberFormat)))
                    {
                        result = new ValidationResult(false, this.MinimumErrorMessage.Replace("{0}", this.Minimum));
                    }
                }
            }
            return result;
        }
    }
}
