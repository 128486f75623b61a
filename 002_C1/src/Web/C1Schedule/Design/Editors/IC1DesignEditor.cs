/*
 * Declares the calls a design-time editor receives: the inspected component, apply, cancel, exit
 * and tab changes.
 */
namespace C1.Web.C1Schedule.Design.Editors
{
    internal interface IC1DesignEditor
    {
        void setInspectedComponent(object aComponent);

        void doActionApply();

        void doActionCancel();

        void doActionExit();

        void doCurrentTabSelected();

        void doOtherTabSelected();
    }
}
