/*
 * Wraps one database slot of the open project, technical or procurement and onshore or offshore,
 * as cached display values plus a Replace operation. Subclass constructors fix _Type and
 * _Location. SetProperties copies the slot's name, enabled state, changed flag and import filter
 * from the QProject. Replace checks a candidate file's version, lets a WarningEvent handler
 * cancel, and runs the subclass Validate hook. It then hands the file to the project and refreshes
 * the cached values. The procurement classes read the strategy slot instead, and they require a
 * replacement with the same currency as the current strategy database.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;

using RalnoTo.Questor.UserTools.DatabaseEditor;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.UserTools.QProjectEditor
{
	public class QDatabase
	{
		/// <summary>
		/// Raised when a replacement file is newer than the project; a handler sets Cancel on the
		/// parameters to stop the replacement.
		/// </summary>
		public event QProjEditor.WarningDelegate WarningEvent;

		protected QProject _ActiveProject;
		protected string _Name;
		protected bool _Enabled;
		protected bool _HasChanged;
		private string _Filter;
		/// <summary>
		/// _Type and _Location are set only by subclass constructors, and together they pick which
		/// project database this object stands for.
		/// </summary>
		protected QDBType _Type;
		protected QDBLocation _Location;

		public QProject ActiveProject
		{
			// Setting the project does not refresh the cached values; call SetProperties
			// afterwards.
			set { _ActiveProject = value; }
			get { return _ActiveProject; }				
		}

		public string Name
		{
			get{return _Name;}				
			set	{_Name = value;}
		}

		public bool Enabled
		{
			get{return _Enabled;}				
			set	{_Enabled = value;}
		}

		public bool HasChanged
		{
			get{return _HasChanged;}				
			set	{_HasChanged = value;}
		}

		public string Filter
		{
			get{return _Filter;}				
			set	{_Filter = value;}
		}

		public QDatabase()
		{
		}

		/// <summary>
		/// Refreshes every cached value from the project; with no project, all of them reset to
		/// empty or false.
		/// </summary>
		public virtual void SetProperties()
		{
			if (_ActiveProject == null)
			{
				_Name = string.Empty;
				_Enabled = false;
				_HasChanged = false;
				_Filter = string.Empty;
				return;
			}

			_Name = _ActiveProject.GetDBNameFromDetails(_Type, _Location);
			// Enabled is true only while the project holds a file for this type and location.
			_Enabled = (_ActiveProject.GetDBFromDetails(_Type, _Location) != null);
			_HasChanged =_ActiveProject.HasProjectFileChanged(_Type, _Location);
			_Filter = QDBFileDetails.DefaultFileFilterForImport(_Location, _Type);
		}

		/// <summary>
		/// Throws ApplicationException when the file is missing, fails validation or cannot be
		/// read; returns quietly if the warning is cancelled.
		/// </summary>
		public void Replace(string replacementDatabase)
		{
			if (File.Exists(replacementDatabase))
			{
				try
				{
					// Check version number
					double RepVersion = QDBFile.VersionNumber(replacementDatabase);
					// Example: a replacement at version 10.5 in a project saved at 10.0 raises the
					// warning, while an equal or older version passes without it.
					if (RepVersion > _ActiveProject.ProjectVersionNumber)
					{
						StringBuilder sb = new StringBuilder();
						sb.Append("WARNING: The database being added to this project is version (");
						sb.Append(RepVersion.ToString(CultureInfo.InvariantCulture));
						sb.Append("),");
						sb.Append(Environment.NewLine);
						sb.Append("this is newer than the version of QUE$TOR used to save this project (");
						sb.Append(_ActiveProject.ProjectVersionNumber.ToString(CultureInfo.InvariantCulture));
						sb.Append("). ");
						sb.Append(Environment.NewLine);
						sb.Append("You may be unable to open this project in QUE$TOR ");
						sb.Append(_ActiveProject.ProjectVersionNumber.ToString(CultureInfo.InvariantCulture));
						sb.Append(" if this database is added. ");
						sb.Append(Environment.NewLine);
						sb.Append("Are you sure you want to add the database?");

						// With no subscriber, or one that leaves Cancel false, the replacement
						// goes ahead; a cancel returns with nothing changed.
						if(RaiseWarning(sb.ToString())) return;
					}

					// Validate runs before Update so that a rejected file never reaches the
					// project.
					Validate(replacementDatabase);
					Update(replacementDatabase);
				}
				catch (ApplicationException)
				{
					// Validation messages pass out unchanged instead of being wrapped a second
					// time by the general handler below.
					throw;
				}
				catch (Exception e)
				{
					// Any other failure, including a null _ActiveProject, becomes a single
					// ApplicationException that carries the original message.
					throw new ApplicationException("Unable to open replacement database : " + e.Message);
				}
			}
			else
			{
				throw new ApplicationException("Replacement database does not exist : " + replacementDatabase);
			}
		}

		/// <summary>
		/// Hook for subclasses: throwing an exception here rejects the replacement before the
		/// project is touched.
		/// </summary>
		protected virtual void Validate(string replacementDatabase)
		{
		}

		private void Update(string replacementDatabase)
		{
			_ActiveProject.UpdateFile(replacementDatabase, _Type, _Location);
			// Re-reads the cached values so that the object reflects the newly stored file.
			SetProperties();
		}

		private bool RaiseWarning(string message)
		{
			bool cancel = false;
			if (WarningEvent != null)
			{
				QProjEditor.WarningParameters p = new QProjEditor.WarningParameters(message);
				WarningEvent(this, p);
				cancel = p.Cancel;
			}
			return cancel;
		}
	}

	public class QTechnicalDatabase : QDatabase
	{
		bool _IsTemplate;

		public bool IsTemplate
		{
			set{_IsTemplate = value;}				
			get{return _IsTemplate;}
		}

		public QTechnicalDatabase() : base()
		{
			_Type = QDBType.Technical;
		}

		public override void SetProperties()
		{
			base.SetProperties();
			if (_ActiveProject == null)
			{
				_IsTemplate = false;
				return;
			}

			// Runs only when a project is set; without one, the flag resets to false.
			_IsTemplate = _ActiveProject.GetDBIsTemplateFromDetails(_Type, _Location);
		}
	}

	public abstract class QProcurementDatabase : QDatabase
	{
		public QProcurementDatabase() : base()
		{
			_Type = QDBType.Procurement;
		}

		public override void SetProperties()
		{
			// The base call fills Filter from the Procurement type. The lines below then replace
			// Name, Enabled and HasChanged with the strategy slot's values, so Filter is the only
			// value kept from that call.
			base.SetProperties();

			if (_ActiveProject != null)
			{
				_Name = _ActiveProject.GetDBNameFromDetails(QDBType.ProcurementStrategy, _Location);
				_Enabled = (_ActiveProject.GetDBFromDetails(QDBType.ProcurementStrategy, _Location) != null);
				_HasChanged = _ActiveProject.HasProjectFileChanged(QDBType.ProcurementStrategy, _Location);
			}

		}

		public abstract ContractingStrategyInfo GetProcurementStrategyDetails(string fileSpec);

		protected override void Validate(string replacementDatabase)
		{
			try
			{
				// The current strategy file supplies the currency that any replacement must match.
				QFileInfo dbFileInfo = _ActiveProject.GetDBFromDetails(QDBType.ProcurementStrategy, _Location);
				ValidateCurrency(replacementDatabase, dbFileInfo.CurrencyName, dbFileInfo.CurrencySymbol);
			}
			catch(ApplicationException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new ApplicationException("Unable to open database : " + e.Message);
			}
		}

		/// <summary>
		/// Subclasses fill both values from the file; if they are not overridden, both stay empty.
		/// </summary>
		protected virtual void RetrieveCurrency(string replacementDatabase, ref string currencyName, ref string currencySymbol)
		{}

		private void ValidateCurrency(string replacementDatabase, string oldCurrencyName, string oldCurrencySymbol)
		{
			string newCurrencyName = string.Empty;
			string newCurrencySymbol = string.Empty;

			RetrieveCurrency(replacementDatabase, ref newCurrencyName, ref newCurrencySymbol);

			// Both values must match. For example, a current "Dollar"/"$" against a replacement
			// "Dollar"/"USD" is rejected.
			if (oldCurrencyName != newCurrencyName || oldCurrencySymbol != newCurrencySymbol)
			{
				throw new ApplicationException("You can not add this procurement strategy to this project.  This project requires a procurement strategy with currency : " + oldCurrencyName + ".");
			}
		}
	}

	public class QOnshoreTechnicalDatabase : QTechnicalDatabase
	{
		public QOnshoreTechnicalDatabase() : base()
		{
			_Location = QDBLocation.Onshore;
		}
	}

	public class QOffshoreTechnicalDatabase : QTechnicalDatabase
	{
		public QOffshoreTechnicalDatabase() : base()
		{
			_Location = QDBLocation.Offshore;
		}
	}

	public class QOffshoreProcurementDatabase : QProcurementDatabase
	{
		public QOffshoreProcurementDatabase() : base()
		{
			_Location = QDBLocation.Offshore;
		}

		public override ContractingStrategyInfo GetProcurementStrategyDetails(string fileSpec)
		{ 
			// Opens the file as an offshore procurement-strategy database and returns its
			// contracting-strategy details.
			JetDBReader reader = new JetDBReader(fileSpec, DatabaseType.ProcurementStrategyOffshore);
			return reader.CSInfo;
		}

		protected override void RetrieveCurrency(string replacementDatabase, ref string currencyName, ref string currencySymbol)
		{
			// Reads the replacement as an offshore strategy database so that ValidateCurrency can
			// compare its currency.
			JetDBReader reader = new JetDBReader(replacementDatabase, DatabaseType.ProcurementStrategyOffshore);
			currencyName = reader.GetCurrencyName();
			currencySymbol = reader.GetCurrencySymbol();
		}
	}

	public class QOnshoreProcurementDatabase : QProcurementDatabase
	{
		public QOnshoreProcurementDatabase() : base()
		{
			_Location = QDBLocation.Onshore;
		}

		public override ContractingStrategyInfo GetProcurementStrategyDetails(string fileSpec)
		{ 
			// Same as the offshore version, but the file is read as an onshore
			// procurement-strategy database.
			JetDBReader reader = new JetDBReader(fileSpec, DatabaseType.ProcurementStrategyOnshore);
			return reader.CSInfo;
		}

		protected override void RetrieveCurrency(string replacementDatabase, ref string currencyName, ref string currencySymbol)
		{
			JetDBReader reader = new JetDBReader(replacementDatabase, DatabaseType.ProcurementStrategyOnshore);
			currencyName = reader.GetCurrencyName();
			currencySymbol = reader.GetCurrencySymbol();
		}
	}
}
