/*
 * Decides whether an operations camp is used and how many men it holds, storing the results in the
 * _qPropTE property set. Calculate installs a default adapter when none was given and then runs
 * the flag step, which always finishes with the personnel step. Recalculate runs one of those
 * steps for a single edited value. The flag is forced off whenever the adapter reports a
 * construction camp; otherwise it comes from the TechnicalOnshore data. The men figure is 12% of
 * the adapter's MenPF, MenTF and MenRTF counts, rounded by Maths.RoundUp.
 */
namespace RalnoTo.Questor.Domain.Component
{
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.DataAccess;
    using RalnoTo.Questor.Onshore;

    public class InfrastructureOperationsCamp : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        #region Constants and fields

        /// <summary>
        /// Property list shared by all instances; the static constructor fills it once.
        /// </summary>
        private static QProperties _PropertyListForType;
        /// <summary>
        /// Supplies the construction-camp flag and the men counts. The public constructor leaves it
        /// null until Calculate installs the default adapter, so with that constructor Calculate
        /// has to run before Recalculate.
        /// </summary>
        private IInfrastructureOperationsCampAdapter _Adapter;

        #endregion
        
        #region Public static class PropertyName

        public static class PropertyName
        {
            public const string OperationsCampSelected = "OperationsCampSelected";
            public const string MenTotal = "MenTotal";
            public const string MenDefault = "MenDefault";
        }
        #endregion

        #region Constructors

        static InfrastructureOperationsCamp()
        {
            // Builds the type-wide property list from the named embedded resource, passing the
            // PropertyName constants.
            _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource(
                "RalnoTo.Questor.Domain.Component.SubComponents.OperationsCamp.QProperties.xml",
                typeof(PropertyName));
        }

        private void InitPropertiesInstance()
        {
            this.RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// Public constructor.
        /// </summary>
        public InfrastructureOperationsCamp(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal InfrastructureOperationsCamp(string DisplayName
            , IInfrastructureOperationsCampAdapter Adapter)
            : base(DisplayName, Adapter)
        {
            // Once the adapter is stored here, LoadDefaults keeps it and does not replace it with
            // the default.
            _Adapter = Adapter;
            Init();
        }

        private void Init()
        {
            InitPropertiesInstance();
            // The property list is applied through RefreshUnitCategoriesForProperties first. The
            // flag then starts false and MenTotal starts at 0 until the first calculation.
            ResetProperties();
        }

        #endregion

        #region Private calculation methods

        private void LoadDefaults()
        {
            if (_Adapter == null)
            {
                _Adapter = new DefaultInfrastructureOperationsCampAdapter();
            }

            // The list this returns is null and is discarded; Calculate reports nothing.
            this.CalculateOperationsCamp();
        }

        private void ResetProperties()
        {
            this._qPropTE.Items("OperationsCampSelected").Parse(false);
            this._qPropTE.Items("MenTotal").Parse(0);
        }

        private QValueList CalculateOperationsCamp()
        {
            this.CalculateOperationsCampSelected();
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
            // Names other than these two leave the result null. An edit to MenTotal rebuilds both
            // MenDefault and MenTotal from the adapter counts and the stored flag.
            switch (ValueToRecalculate.Name)
            {
                case "OperationsCampSelected":
                    recalculations = this.CalculateOperationsCampSelected();
                    break;

                case "MenTotal":
                    recalculations = this.CalculateOperationsCampPersonnel();
                    break;
            }
            return recalculations;
        }
        #endregion

        #region Private calculateXXX methods

        private QValueList CalculateOperationsCampSelected()
        {
            QValue OperationsCampSelected = this._qPropTE.Items("OperationsCampSelected");

            bool operationsCampPresent;
            // A construction camp takes precedence: the operations camp is set off without reading
            // the database.
            if (_Adapter.ConstructionCampPresent)
            {
                operationsCampPresent = false;
            }
            else
            {
                operationsCampPresent = JetDBReader.TechnicalOnshore.GetItemAsBool(DataItem.OperationsCampPresent);
            }  
            OperationsCampSelected.Parse(operationsCampPresent);

            // Personnel depends on the flag just stored, so it is recomputed here. Its list,
            // holding only MenTotal, becomes the result.
            return this.CalculateOperationsCampPersonnel();

        }

        private QValueList CalculateOperationsCampPersonnel()
        {
            bool constructionCampPresent = this._Adapter.ConstructionCampPresent;
            bool operationsCampSelected = this._qPropTE.Items("OperationsCampSelected").ToBoolean();
            int PlatformMen = this._Adapter.MenPF;
            int TerminalMen = this._Adapter.MenTF;
            int RuralTerminalMen = this._Adapter.MenRTF;

            // For example, 70 + 20 + 5 = 95 men give 95 × 0.12 = 11.4 before Maths.RoundUp is
            // applied.
            double defaultValue = (double)(PlatformMen + TerminalMen + RuralTerminalMen);
            defaultValue *= 0.12;
            defaultValue = Maths.RoundUp(defaultValue);
            this._qPropTE.Items("MenDefault").Parse(defaultValue, QUnitID.Dimensionless_Dimensionless);

            // MenDefault is stored in every case. MenTotal copies it only when the camp is
            // selected and is null otherwise.
            if (operationsCampSelected)
            {
                this._qPropTE.Items("MenTotal").Parse(defaultValue, QUnitID.Dimensionless_Dimensionless);
            }
            else
            {
                this._qPropTE.Items("MenTotal").ResetToNull();
            }

            return new QValueList(new QValue[] {  this._qPropTE.Items("MenTotal") });
        }

        #endregion
    }
}
