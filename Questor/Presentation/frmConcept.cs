using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Concept;
using RalnoTo.Questor.Domain.Project;


namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Base of the offshore and onshore concept selection forms: holds the project's field
	/// development profile and the concept the user chose.
	/// </summary>
	internal class frmConcept : frmQuestorDialog
	{
		/// <summary>
		/// The field development profile the concept is chosen for.
		/// </summary>
		protected ProductionProfile _profile;

		/// <summary>
		/// The profile's properties.
		/// </summary>
		protected QProperties _qPropProfile;

		/// <summary>
		/// True when the main product is oil, false for gas.
		/// </summary>
		protected bool _oil;

		/// <summary>
		/// True when no concept has been chosen for the profile yet, so there is no last
		/// selected concept to show.
		/// </summary>
		protected bool _newConcept;

		/// <summary>
		/// The concept chosen when the form was closed with OK.
		/// </summary>
		protected ConceptDetails _selectedConcept;


		/// <summary>
		/// Designer constructor, not used.
		/// </summary>
		protected frmConcept() 
		{
		}


		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="Project">Project whose field development profile the concept is chosen for.</param>
		protected frmConcept( QFieldDevProject Project ) 
		{
			_profile = Project.FieldDevProfile;
			_qPropProfile = _profile.Properties;
			_oil = _qPropProfile[ "MainProduct" ].ToBoolean();
			_newConcept = _qPropProfile[ "ConceptName" ].IsNull;
		}


		/// <summary>
		/// The concept chosen by the user.
		/// </summary>
		public ConceptDetails Concept
		{
			get { return _selectedConcept; }
		}


		#region Utils

		/// <summary>
		/// Show a control as one the user can change.
		/// </summary>
		protected void ShowAsEnabled( Control control ) 
		{
			control.Enabled = true;
			control.BackColor = SystemColors.Window;
			control.TabStop = true;
		}

		/// <summary>
		/// Show a control as read only: its text stays readable but it can't be changed.
		/// </summary>
		protected void ShowAsDisabled( Control control ) 
		{
			TextBoxBase textBox = control as TextBoxBase;
			if ( textBox != null ) 
			{
				textBox.ReadOnly = true;
			}
			else 
			{
				control.Enabled = false;
			}
			control.BackColor = SystemColors.Control;
			control.TabStop = false;
		}

		/// <summary>
		/// Show a control and its caption as read only.
		/// </summary>
		protected void ShowAsDisabled( Control control, Label caption ) 
		{
			ShowAsDisabled( control );
			caption.Enabled = false;
		}

		/// <summary>
		/// Every control on the form, at any depth.
		/// </summary>
		protected IEnumerable<Control> ControlsAll() 
		{
			Stack<Control> pending = new Stack<Control>();
			pending.Push( this );
			while ( pending.Count > 0 ) 
			{
				foreach ( Control child in pending.Pop().Controls ) 
				{
					yield return child;
					pending.Push( child );
				}
			}
		}

		#endregion Utils
	}
}
