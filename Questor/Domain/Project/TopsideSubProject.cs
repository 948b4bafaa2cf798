/*
 * Names a sub-project through the base constructor and adds components by deferring entirely to
 * the base class.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Project
{

    public class TopsideSubProject : QFieldDevSubProject
    {

        public TopsideSubProject(string name)
            : base(name)
        {
        }

        public override void AddComponent(QFieldDevComponent newComponent)
        {
            base.AddComponent(newComponent);
        }

    }

}
