/*
 * The validator is built once, when the attribute is constructed, by QValueValidatorFactory from
 * the assembly name, resource path and validator name.
 */
namespace RalnoTo.Questor.Core
{
	public class QValueSharedValidatorAttribute : QValueValidatorAttribute
	{
		public override IQValueValidator Validator { get; }

		public QValueSharedValidatorAttribute(string assemblyName, string resourcePath, string validatorName)
		{
			Validator = QValueValidatorFactory.Create(assemblyName, resourcePath, validatorName);
		}
	}
}
