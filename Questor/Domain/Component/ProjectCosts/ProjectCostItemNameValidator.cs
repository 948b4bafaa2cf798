/*
 * Validates a proposed cost item name for one cost type, marking it critical when it is blank,
 * equals the placeholder name, or is already used by a defaults entry of that type, unless it is
 * the name being edited.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.ProjectCosts {
    public class ProjectCostItemNameValidator : IQValueValidator {
        private readonly ProjectCostType _type;
        private readonly string _curretnName;

        /// <summary>
        /// With no current name, every name that already has a defaults entry is rejected.
        /// </summary>
        public ProjectCostItemNameValidator(ProjectCostType type) : this(null,type) {
            _type = type;
        }

        public ProjectCostItemNameValidator(string currentName, ProjectCostType type) {
            _type = type;
            _curretnName = currentName;
        }

        public void Validate(QValueValidatorOptions e) {
            var name = e.QValueToValidate.ToString();

            // The checks run in order, and each failing one overwrites StatusText, so the last
            // failing check decides the message.
            if (string.IsNullOrEmpty(name.Trim())) {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = "Name could not be empty.";
            }

            if (name.Trim() == ProjectCostItem.EmptyCostItem) {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = string.Format("Name could not be \"{0}\"", ProjectCostItem.EmptyCostItem);
            }

            if (ProjectCostsDefaultsManager.Instance.GetDefaults(name, _type) != null) {
                if (string.IsNullOrEmpty(_curretnName) || _curretnName != name){
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = string.Format("Cost item with name \"{0}\" is already defined.", name);
                }
            }
        }
    }
}
