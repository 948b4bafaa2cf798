using System;

namespace RalnoTo.Questor.Domain.Component.Calculation
{
    /// <summary>
    /// Defines a QValue calculation method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class QValueCalculationAttribute : Attribute
    {
        /// <summary>
        /// Constructs a new QValueCalculationAttribute.
        /// </summary>
        /// <param name="propertyName">Name of the QValue this calculation outputs.</param>
        public QValueCalculationAttribute(string propertyName)
            : this(propertyName, new string[] { })
        {
        }

        /// <summary>
        /// Constructs a new QValueCalculationAttribute.
        /// </summary>
        /// <param name="propertyName">Name of the QValue this calculation outputs.</param>
        /// <param name="localInputs">Names of the QValues that are required for this calculation.</param>
        public QValueCalculationAttribute(string propertyName, params string[] localInputs)
            : this(propertyName, QValueCalculationDatabase.None, localInputs)
        {
        }

        /// <summary>
        /// Constructs a new QValueCalculationAttribute.
        /// </summary>
        /// <param name="propertyName">Name of the QValue this calculation outputs.</param>
        /// <param name="databases">Databases required for this calculation.</param>
        /// <param name="localInputs">Names of the QValues that are required for this calculation.</param>
        public QValueCalculationAttribute(string propertyName, QValueCalculationDatabase databases, params string[] localInputs)
        {
            // MethodName is not set here; the manager fills it in from reflection when it scans
            // the type.
            PropertyName = propertyName;
            LocalInputs = localInputs;
            Databases = databases;
        }

        /// <summary>
        /// Name of the QValue this calculation outputs.
        /// </summary>
        public string PropertyName { get; }

        /// <summary>
        /// Names of the QValues that this calculation uses.
        /// </summary>
        public string[] LocalInputs { get; }

        /// <summary>
        /// Databases to be used in this calculation.
        /// </summary>
        public QValueCalculationDatabase Databases { get; }

        /// <summary>
        /// Name of the class method that performs this calculation.
        /// </summary>
        public string MethodName { get; internal set; }

        /// <inheritdoc />
        public override string ToString()
        {
            return PropertyName;
        }
    }
}
