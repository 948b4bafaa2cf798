/*
 * Works out the lengths of power transmission lines and their total, in kilometres, inside the
 * _qPropTE property set. A default adapter that needs no power stands in when none is supplied.
 * The selection flag is copied from the adapter's PowerRequired. Each line length is taken from
 * the adapter only while that flag is set; otherwise the lengths and the total are cleared to
 * null. Each line method ends by recomputing the total from the stored lengths, so a result list
 * holds the changed length followed by the total.
 */
namespace RalnoTo.Questor.Domain.Component
{
    using System;
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.DataAccess;
    using RalnoTo.Questor.Onshore;

    /// <summary>
    /// Because PowerRequired is false, every line and total method takes its null branch, so the
    /// null lengths here are never converted.
    /// </summary>
    internal class DefaultInfrastructurePowerTransmissionAdapter : IInfrastructurePowerTransmissionAdapter, ICompAdapter
    {
        #region Constructors
        public DefaultInfrastructurePowerTransmissionAdapter()
        { }
        #endregion
        
        #region Implementation of IInfrastructurePowerTransmissionAdapter
        public bool PowerRequired { get { return (false); } }
        public QValue LinesPF { get { return (null); } }
        public QValue LinesTF { get { return (null); } }
        public QValue PowerLinesRTF { get { return (null); } }
        public QValue DistancePFToTF { get { return (null); } }
        #endregion
    }

    public class InfrastructurePowerTransmission : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        #region Constants and fields

        /// <summary>
        /// Type-wide property list, loaded once by the static constructor.
        /// </summary>
        private static QProperties _PropertyListForType;
        /// <summary>
        /// Supplies PowerRequired and the raw line lengths. It is null after the public constructor
        /// until Calculate installs the default, so Recalculate needs Calculate to have run first
        /// in that case.
        /// </summary>
        private IInfrastructurePowerTransmissionAdapter _Adapter;

        #endregion
        
        #region Public static class PropertyName

        public static class PropertyName
        {
            public const string PowerTransmissionSelected = "PowerTransmissionSelected";
            public const string LinesPF = "LinesPF";
            public const string LinesTF = "LinesTF";
            public const string LinesRTF = "LinesRTF";
            public const string Total = "Total";
        }
        #endregion

        #region Constructors

        static InfrastructurePowerTransmission()
        {
            // Builds the property list from the named embedded resource, together with the
            // PropertyName constants.
            _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource(
                "RalnoTo.Questor.Domain.Component.SubComponents.PowerTransmission.QProperties.xml",
                typeof(PropertyName));
        }

        private void InitPropertiesInstance()
        {
            this.RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// Public constructor.
        /// </summary>
        public InfrastructurePowerTransmission(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal InfrastructurePowerTransmission(string DisplayName
            , IInfrastructurePowerTransmissionAdapter Adapter)
            : base(DisplayName, Adapter)
        {
            // A supplied adapter is kept, and LoadDefaults will not replace it.
            _Adapter = Adapter;
            Init();
        }

        private void Init()
        {
            InitPropertiesInstance();
            // Starts with power off and the PF, TF and total lengths at 0.0 until the first
            // calculation.
            ResetProperties();
        }

        #endregion

        #region Private calculation methods

        private void LoadDefaults()
        {
            if (_Adapter == null)
            {
                // The default adapter answers PowerRequired with false, so the first calculation
                // clears every length to null.
                _Adapter = new DefaultInfrastructurePowerTransmissionAdapter();
            }

            this.CalculatePowerTransmission();
        }
        
        private void ResetProperties()
        {
            this._qPropTE.Items(PropertyName.PowerTransmissionSelected).Parse(false);
            this._qPropTE.Items(PropertyName.LinesPF).Parse(0.0);
            this._qPropTE.Items(PropertyName.LinesTF).Parse(0.0);
            this._qPropTE.Items(PropertyName.Total).Parse(0.0);
        }

        private QValueList CalculatePowerTransmission()
        {
            // The flag is set first because every later step tests it. The total runs last so that
            // it sums the lengths just stored. The flag step itself already runs the three line
            // steps, each followed by the total.
            this.CalculatePowerTransmissionSelected();
            this.CalculatePowerTransmissionLinesPF();
            this.CalculatePowerTransmissionLinesTF();
            this.CalculatePowerTransmissionLinesRTF();
            this.CalculatePowerTransmissionTotal();

            // Calculate discards the result, so null is returned.
            return null;
        }
        #endregion

        #region IQTechnicalEngine Explicit Implementation

        void IQTechnicalEngine.Calculate()
        {
            this.LoadDefaults();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get
            {
                return this._qPropTE;
            }
            set
            {
                this._qPropTE = value;
            }
        }
        #endregion

        #region IRecalculatable Members

        /// <summary>
        /// Performs a recalculation based on the value that needs to be recalculated.
        /// It will check for dependencies and if none found it recalculates. 
        /// </summary>
        /// <param name="ValueToRecalculate">The value of which derived values need to be calculated.</param>
        /// <returns>A list of all values that have been recalculated. If the list is empty, no recalculation has taken place.</returns>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            QValueList recalculations = null;           // Return value.

            // Total and any unknown name match no case and give null. An edited line length is
            // recomputed from the adapter, which replaces the edited value whenever power is
            // selected.
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.PowerTransmissionSelected:
                    {
                        recalculations = this.CalculatePowerTransmissionSelected();
                        break;
                    }
                case PropertyName.LinesPF:
                    {
                        recalculations = this.CalculatePowerTransmissionLinesPF();
                        break;
                    }
                case PropertyName.LinesTF:
                    {
                        recalculations = this.CalculatePowerTransmissionLinesTF();
                        break;
                    }
                case PropertyName.LinesRTF:
                    {
                        recalculations = this.CalculatePowerTransmissionLinesRTF();
                        break;
                    }
            }
            return recalculations;
        }
        #endregion

        #region Private calculateXXX methods

        private QValueList CalculatePowerTransmissionSelected()
        {
            // The flag is refreshed from the adapter rather than from the edited value. The result
            // lists of the three line steps, each ending with the total, are then chained into one
            // list.
            this._qPropTE.Items(PropertyName.PowerTransmissionSelected).Parse(this._Adapter.PowerRequired);
            QValueList recalculations = this.CalculatePowerTransmissionLinesPF();
            recalculations.Append(this.CalculatePowerTransmissionLinesTF());
            recalculations.Append(this.CalculatePowerTransmissionLinesRTF());
            return recalculations;
        }

        private QValueList CalculatePowerTransmissionLinesPF()
        {
            QValue TheQValue = this._qPropTE.Items(PropertyName.LinesPF);
            if (this.IsPowerTransmissionSelected())
            {
                // Requires a non-null adapter LinesPF whenever PowerRequired is true, since it is
                // converted to kilometres before it is stored.
                double linesPF = this._Adapter.LinesPF.ToDouble(QUnitID.Length_Kilometres);
                TheQValue.Parse(linesPF, QUnitID.Length_Kilometres);
            }
            else
            {
                TheQValue.ResetToNull();
            }

            QValueList recalculations = new QValueList(TheQValue);
            recalculations.Append(this.CalculatePowerTransmissionTotal());
            return recalculations;
        }

        private QValueList CalculatePowerTransmissionLinesTF()
        {
            QValue TheQValue = this._qPropTE.Items(PropertyName.LinesTF);
            if (this.IsPowerTransmissionSelected())
            {
                double linesTF = this._Adapter.LinesTF.ToDouble(QUnitID.Length_Kilometres);
                double distancePFToTF = this._Adapter.DistancePFToTF.ToDouble(QUnitID.Length_Kilometres);
                // The TF line is capped by the PF-to-TF distance. For example, 30 km of lines over
                // a 22 km distance stores 22 km; 15 km of lines over a 22 km distance stores 15
                // km.
                double result = Math.Min(linesTF, distancePFToTF);
                TheQValue.Parse(result, QUnitID.Length_Kilometres);
            }
            else
            {
                TheQValue.ResetToNull();
            }

            QValueList recalculations = new QValueList(TheQValue);
            recalculations.Append(this.CalculatePowerTransmissionTotal());
            return recalculations;
        }

        private QValueList CalculatePowerTransmissionLinesRTF()
        {
            QValue TheQValue = this._qPropTE.Items(PropertyName.LinesRTF);
            if (this.IsPowerTransmissionSelected())
            {
                // The RTF length comes from the adapter's PowerLinesRTF and is stored under the
                // LinesRTF name.
                double linesRTF = this._Adapter.PowerLinesRTF.ToDouble(QUnitID.Length_Kilometres);
                TheQValue.Parse(linesRTF, QUnitID.Length_Kilometres);
            }
            else
            {
                TheQValue.ResetToNull();
            }

            QValueList recalculations = new QValueList(TheQValue);
            recalculations.Append(this.CalculatePowerTransmissionTotal());
            return recalculations;
        }

        private QValueList CalculatePowerTransmissionTotal()
        {
            QValue TheQValue = this._qPropTE.Items(PropertyName.Total);
            if (this.IsPowerTransmissionSelected())
            {
                // Reads the stored lengths, not the adapter, so a caller must set them first. For
                // example, 10 + 22 + 5 km gives a total of 37 km.
                double linesPF = this._qPropTE.Items(PropertyName.LinesPF).ToDouble(QUnitID.Length_Kilometres);
                double linesTF = this._qPropTE.Items(PropertyName.LinesTF).ToDouble(QUnitID.Length_Kilometres);
                double linesRTF = this._qPropTE.Items(PropertyName.LinesRTF).ToDouble(QUnitID.Length_Kilometres);
                double result = linesPF + linesTF + linesRTF;
                TheQValue.Parse(result, QUnitID.Length_Kilometres);
            }
            else
            {
                TheQValue.ResetToNull();
            }
            return new QValueList(TheQValue);
        }

        /// <summary>
        /// Reads the stored flag, so results follow whatever was last parsed into
        /// PowerTransmissionSelected, including a property set installed through the Properties
        /// setter.
        /// </summary>
        private bool IsPowerTransmissionSelected()
        {
            return (this._qPropTE.Items(PropertyName.PowerTransmissionSelected).ToBoolean());
        }
        #endregion
    }
}
