/*
 * Validates a whole row at once by gathering the IDataErrorInfo.Error text of each item in the
 * binding group and failing with those messages joined by commas. Items without that interface, or
 * with an empty Error, add nothing.
 */
using System.Linq;
using System.Text;
namespace LorneLor.Classes.Validation
{    
    public class RowDataInfoValidationRule : System.Windows.Controls.ValidationRule
    {
        // Validates the given value.
        public override System.Windows.Controls.ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            // The rule must be attached to a BindingGroup; any other value makes this cast throw.
            System.Windows.Data.BindingGroup bindingGroup = (System.Windows.Data.BindingGroup)value;

            // Stays null until the first error is found, so null after the loop means the row is
            // valid.
            StringBuilder error = null;
            System.ComponentModel.IDataErrorInfo info;

            foreach (object item in bindingGroup.Items)
            {
                info = item as System.ComponentModel.IDataErrorInfo;

                //get errors 
                if (info != null && !string.IsNullOrEmpty(info.Error))
                {
                    //initialize errorBuilder
                    if (error == null)
                        error = new StringBuilder();

                    //append error
                    error.Append((error.Length != 0 ? ", " : "") + info.Error);
                }
            }
            if (error != null)
                return new System.Windows.Controls.ValidationResult(false,error.ToString());
            
            return System.Windows.Controls.ValidationResult.ValidResult;
        }
    }
}
