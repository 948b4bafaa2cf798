/*
 * Drives the new-project wizard and returns the created QFieldDevProject, or null when the user
 * cancels or backs out. Execute shows the project properties dialog first; unless the user chose
 * to skip detailed configuration, it then loops through field-level defaults, production profile
 * and concept selection, moving forward on OK and back on Cancel through GetNextDialog and
 * GetPreviousDialog. ShowFieldLevelDialog clones the shared profile before each step and keeps or
 * undoes the clone depending on the dialog result. Reaching End creates the project from the
 * chosen or default concept.
 */
using System;
using System.Windows.Forms;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Concept;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Presentation
{
  /// <summary>
  /// Summary description for ProjectCreationController.
  /// </summary>
  public class ProjectCreationController
  {
    private DomainManager _domainManager = null;
    private ProductionProfile _profile = null;
    private Form _parent = null;
    private ConceptDetails _selectedConcept = null;
    /// <summary>
    /// Both constructors leave this true unless the caller passes false; it is handed to
    /// frmProjectProperties.
    /// </summary>
    private bool _offshoreCase = true;

    /// <summary>
    /// Steps of the wizard in the order they are visited; Start and End show no dialog and mark
    /// backing out past the first step or finishing after the last.
    /// </summary>
    private enum DialogSequence
    {
      Start = 0,
      FieldLevel = 1,
      ProductionProfile = 2,
      ConceptSelector = 3,
      End = 4
    }

    public ProjectCreationController(DomainManager domainManager, Form parent, bool offshoreCase)
    {
      _domainManager = domainManager;
      _parent = parent;
      _offshoreCase = offshoreCase;
    }

    public ProjectCreationController(DomainManager domainManager, Form parent)
    {
      _domainManager = domainManager;
      _parent = parent;
      _offshoreCase = true;
    }

    public QFieldDevProject Execute()
    {
      // The wait cursor covers only the construction of the properties dialog and is reset before
      // the dialog is shown.
      Cursor.Current = Cursors.WaitCursor;
      // Show Project Creation
      frmProjectProperties dialog = new frmProjectProperties(_domainManager, _offshoreCase);
      Cursor.Current = Cursors.Default;
      if (dialog.ShowDialog(_parent) == DialogResult.OK)
      {
        // Cache user defaults and production profile data before
        // starting all the other dectionns
        bool skipDetailedConfiguration = dialog.SkipDetailedConfiguration;
        _profile = dialog.Profile;

        ConceptDetails conceptDetails;

        // Read once here; it is used only when picking the default concept.
        bool bMainProduct = _profile.Properties["MainProduct"].ToBoolean();

        // Starting at End means that when detailed configuration is skipped, the code falls
        // straight through to project creation.
        DialogSequence currentDialog = DialogSequence.End;

        // A scratch project passed to every wizard dialog; only its Notes are carried over to the
        // project that is finally created.
        QFieldDevProject projectDuringCreation = new QFieldDevProject();
        projectDuringCreation.FieldDevProfile = _profile;

        // If the user didn't select the "Default Configuration"
        // option, present the other dialogs
        if (!skipDetailedConfiguration)
        {
          currentDialog = DialogSequence.FieldLevel;
          bool finishedDialogs = false;

          while (!finishedDialogs)
          {
            // Recalculation errors are ignored on each pass so that a dialog can still be shown;
            // the final recalculation before creation is not guarded.
            try
            {
              _profile.Recalculate();
            }
            catch (Exception)
            {
            }

            // Show Field Level Defaults
            DialogResult result = ShowFieldLevelDialog(currentDialog, projectDuringCreation);

            // Any other result leaves currentDialog unchanged, so the same dialog is shown again.
            switch (result)
            {
              case DialogResult.OK:
                currentDialog = GetNextDialog(currentDialog);
                break;

              case DialogResult.Cancel:
                currentDialog = GetPreviousDialog(currentDialog);
                break;

              // None comes back for Start and End, where no dialog is shown, so the loop ends
              // there; for example, Cancel on the field-level step moves to Start, and Execute
              // then returns null.
              case DialogResult.None:
                finishedDialogs = true;
                break;
            }
          }


        } // if (!skipDetailedConfiguration)

        Cursor.Current = Cursors.WaitCursor;
        if (currentDialog == DialogSequence.End)
        {
          // Finally, trigger Production Profile calculations
          _profile.Recalculate();

          if (skipDetailedConfiguration)
          {
            conceptDetails = ConceptDetails.GetDefaultConcept(_profile, bMainProduct);
          }
          else
          {
            // End is reached only through OK on the concept selector, so this holds the concept
            // taken from that dialog.
            conceptDetails = _selectedConcept;
          }

          QFieldDevProject newProject = _domainManager.CreateProjectFromConcept(conceptDetails, _profile);
          _profile.Properties.Items("ConceptCreated").Parse(true);
          newProject.Notes = projectDuringCreation.Notes;
          return newProject;
        }

        return null;
      }
      else
      {
        // Cancel
        return null;
      }
    }

    /// <summary>
    /// Shows all dialogs that alter the user defaults or production profile
    /// </summary>
    /// <returns>The result of the dialog shown, or None when no dialog was shown</returns>
    private DialogResult ShowFieldLevelDialog(DialogSequence currentDialog, QFieldDevProject ProjectDuringCreation)
    {
      DialogResult result = DialogResult.None;
      Form dialog = null;

      // Before each real step the profile is cloned so that Cancel can roll back the changes that
      // dialog made.
      switch (currentDialog)
      {
        case DialogSequence.Start:
        case DialogSequence.End:
          // Nothing to disard, as no possible changes have been made.
          break;
        default:
          // Clone the current profile
          _domainManager.CloneProfile(_profile);
          break;
      }

      switch (currentDialog)
      {
        case DialogSequence.FieldLevel:
          {
            // The OffOn property chooses between the offshore and onshore versions of the form.
            if (_profile.Properties["OffOn"].ToBoolean())
            {
              // Run Field Level screen
              dialog = new frmProjectDefaults(ProjectDuringCreation);
            }
            else
            {
              // Run Field Level screen
              dialog = new frmProjectDefaultsOnshore(ProjectDuringCreation);
            }
            result = dialog.ShowDialog(_parent);
            break;
          }

        case DialogSequence.ProductionProfile:
          {
            // Run Flowrate Profile screen
            dialog = new frmProfile(_domainManager, ProjectDuringCreation);
            result = dialog.ShowDialog(_parent);
            break;
          }

        case DialogSequence.ConceptSelector:
          {
            if (_profile.Properties["OffOn"].ToBoolean())
            {
              // Run Concept Selection screen
              dialog = new frmConceptOffshore(ProjectDuringCreation);
            }
            else
            {
              // Run Concept Selection screen
              dialog = new frmConceptOnshore(_domainManager, ProjectDuringCreation);
            }

            result = dialog.ShowDialog(_parent);

            // Only one of them will contain the concept details as a property
            _selectedConcept = ((frmConcept)dialog).Concept;
            break;
          }

        default:
          break;
      }

      // If we got OK then keep the clone, if we Cancelled
      // then discard it
      if (result == DialogResult.OK)
      {
        _domainManager.ResetLastClone();
      }
      else if (result == DialogResult.Cancel)
      {
        _domainManager.UndoProfileClone(_profile);
      }

      return result;
    }


    /// <summary>
    /// Moves one step forward; End stays at End.
    /// </summary>
    private DialogSequence GetNextDialog(DialogSequence currentDialog)
    {
      DialogSequence returnValue = DialogSequence.Start;
      switch (currentDialog)
      {
        case DialogSequence.Start:
          returnValue = DialogSequence.FieldLevel;
          break;

        case DialogSequence.FieldLevel:
          returnValue = DialogSequence.ProductionProfile;
          break;

        case DialogSequence.ProductionProfile:
          returnValue = DialogSequence.ConceptSelector;
          break;

        case DialogSequence.ConceptSelector:
          returnValue = DialogSequence.End;
          break;

        case DialogSequence.End:
          returnValue = DialogSequence.End;
          break;

        default:
          break;
      }

      return returnValue;
    }


    /// <summary>
    /// Moves one step back; Start stays at Start, so Cancel on the first step ends the wizard.
    /// </summary>
    private DialogSequence GetPreviousDialog(DialogSequence currentDialog)
    {
      DialogSequence returnValue = DialogSequence.Start;
      switch (currentDialog)
      {
        case DialogSequence.Start:
          returnValue = DialogSequence.Start;
          break;

        case DialogSequence.FieldLevel:
          returnValue = DialogSequence.Start;
          break;

        case DialogSequence.ProductionProfile:
          returnValue = DialogSequence.FieldLevel;
          break;

        case DialogSequence.ConceptSelector:
          returnValue = DialogSequence.ProductionProfile;
          break;

        case DialogSequence.End:
          returnValue = DialogSequence.ConceptSelector;
          break;

        default:
          break;
      }

      return returnValue;
    }
  }
}
