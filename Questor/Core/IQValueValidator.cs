/*
 * Declares a single validation call that receives a QValueValidatorOptions argument.
 */
namespace RalnoTo.Questor.Core
{
    public interface IQValueValidator
    {
        void Validate(QValueValidatorOptions e);

    }
}
