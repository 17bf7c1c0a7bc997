/*
 * Adds a second read-finished subscription on top of CRG's. CRG's handler still decodes the grip
 * and LED replies, while this one logs every finished read, of any index, as unhandled.
 */
namespace IOLMaster
{
    public class CRG200 : CRG
    {
        private IViewCRG200 view;

        public CRG200(Master master, IViewCRG200 view) : base(master, view)
        {
            this.view = view;
            master.IOLParamReadFinishedEvent += new System.EventHandler(IOLParamReadFinishedEvent_Handler);
            Reset();
        }

        ~CRG200() { }

        private void IOLParamReadFinishedEvent_Handler(object sender, System.EventArgs e)
        {
            IOLParamReadFinishedEventArgs args = (IOLParamReadFinishedEventArgs)e;
            this.view.Log("ParamReadFinishedEvent CRG200 {0:X4} / {1:X2}", args.Index, args.SubIndex);
            this.view.Log("CRG 200 unhandled index");
        }
    }
}
