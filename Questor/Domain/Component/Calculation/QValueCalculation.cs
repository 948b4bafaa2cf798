/*
 * Binds one method marked with QValueCalculationAttribute to one component. The constructor looks
 * up the output QValue and the named local inputs in the component's Properties, opens the
 * database readers whose flags the attribute sets, and builds a QValueCalculationMethod delegate
 * from the method name. The non-generic base holds a shared map from each database flag to a
 * reader factory, so a reader is fetched only when a calculation asks for its flag. The
 * constructor leaves AffectedValues unset; QValueCalculationManager fills it in afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component.Calculation
{
    internal abstract class QValueCalculation
    {
        /// <summary>
        /// Factories rather than readers are stored, so each JetDBReader member is read only when a
        /// calculation that sets its flag is constructed.
        /// </summary>
        protected static readonly IReadOnlyDictionary<QValueCalculationDatabase, Func<DBReader>> _databases =
            new Dictionary<QValueCalculationDatabase, Func<DBReader>>
            {
                { QValueCalculationDatabase.GlobalTech, () => JetDBReader.TechnicalGlobal },
                { QValueCalculationDatabase.OffshoreTech, () => JetDBReader.Technical },
                { QValueCalculationDatabase.OffshoreCost, () => JetDBReader.Cost },
                { QValueCalculationDatabase.OnshoreTech, () => JetDBReader.TechnicalOnshore },
                { QValueCalculationDatabase.OnshoreCost, () => JetDBReader.CostOnshore }
            };
    }

    internal class QValueCalculation<TAdapter> : QValueCalculation where TAdapter : ICompAdapter
    {
        #region ctor

        public QValueCalculation(QValueCalculationAttribute attribute, QFieldDevComponent instance, Func<TAdapter> adapter, Type typeWithCalculations)
        {
            // Attribute must be assigned first, because AddDatabase, called in the loop below,
            // reads Attribute.Databases.
            Attribute = attribute;
            // A null input list becomes an empty array, so the Count() and foreach below never
            // throw on it.
            LocalInputNames = Attribute.LocalInputs ?? Array.Empty<string>();

            var databaseList = new Dictionary<QValueCalculationDatabase, DBReader>();
            // With None, no reader is opened. Otherwise AddDatabase tests each of the five flags;
            // for example, OffshoreTech | OffshoreCost yields exactly two readers.
            if (Attribute.Databases != QValueCalculationDatabase.None)
            {
                foreach (var db in _databases)
                {
                    AddDatabase(databaseList, db.Key, db.Value);
                }
            }
            Databases = databaseList;

            Adapter = adapter;

            // Only components implementing IQTechnicalEngine are supported; any other component
            // throws ArgumentException.
            switch (instance)
            {
                case IQTechnicalEngine engine:
                    QValue = engine.Properties[Attribute.PropertyName];
                    // Each local input is exposed through IReadOnlyQValue. A name listed twice in
                    // the attribute makes Add throw ArgumentException.
                    var localInputs = new Dictionary<string, IReadOnlyQValue>(LocalInputNames.Count());
                    foreach (var localInputName in LocalInputNames)
                    {
                        localInputs.Add(localInputName, (IReadOnlyQValue)engine.Properties[localInputName]);
                    }
                    LocalInputs = localInputs;
                    break;
                default:
                    throw new ArgumentException("Component must implement IQTechnicalEngine for calculation framework support.", nameof(instance));
            }

            var delegateType = typeof(QValueCalculationMethod<TAdapter>);
            // A type that is both abstract and sealed is a static class, so the delegate binds to
            // a static method on it; otherwise it binds to an instance method on the component.
            // With throwOnBindFailure set to false, a missing or mismatched method yields null,
            // which falls to the default case below.
            Delegate del = typeWithCalculations.IsAbstract && typeWithCalculations.IsSealed
                ? Delegate.CreateDelegate(delegateType, typeWithCalculations, Attribute.MethodName, false, false)
                : Delegate.CreateDelegate(delegateType, instance, Attribute.MethodName, false, false);
            switch (del)
            {
                case QValueCalculationMethod<TAdapter> method:
                    Calculation = method;
                    break;
                default:
                    throw new InvalidOperationException($"Calculation '{Attribute.MethodName}' method signature does not match {delegateType.Name}<{delegateType.GenericTypeArguments[0].Name}>.");
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Calls the factory once, and only for a flag set on the attribute, storing the reader
        /// under that flag.
        /// </summary>
        private void AddDatabase(Dictionary<QValueCalculationDatabase, DBReader> databaseList, QValueCalculationDatabase databaseType, Func<DBReader> database)
        {
            if (Attribute.Databases.HasFlag(databaseType))
            {
                databaseList.Add(databaseType, database());
            }
        }

        public override string ToString()
        {
            return $"QValue = {PropertyName}; Method = {Calculation.Method.DeclaringType}.{Calculation.Method.Name}";
        }

        #endregion

        #region properties

        private QValueCalculationAttribute Attribute { get; }

        public string PropertyName => Attribute.PropertyName;

        public IEnumerable<string> LocalInputNames { get; }

        public IReadOnlyDictionary<string, IReadOnlyQValue> LocalInputs { get; }

        public IReadOnlyDictionary<QValueCalculationDatabase, DBReader> Databases { get; }

        public Func<TAdapter> Adapter { get; private set; }

        public QValue QValue { get; private set; }

        public QValueCalculationMethod<TAdapter> Calculation { get; private set; }

        /// <summary>
        /// Holds this calculation's own QValue followed by its successors in calculation order;
        /// QValueCalculationManager assigns it after construction.
        /// </summary>
        public QValueList AffectedValues { get; internal set; }

        #endregion
    }
}
