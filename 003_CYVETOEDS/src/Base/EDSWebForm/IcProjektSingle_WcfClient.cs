namespace CYVETO.EDS.Base.EDSWebForm {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class IcProjektSingle_WcfClient : System.ServiceModel.ClientBase<IcProjektSingle_Wcf>, IcProjektSingle_Wcf {
        
        public IcProjektSingle_WcfClient() {
        }
        
        public IcProjektSingle_WcfClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public IcProjektSingle_WcfClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IcProjektSingle_WcfClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IcProjektSingle_WcfClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string EDSTestSpojeni() {
            return base.Channel.EDSTestSpojeni();
        }
        
        public string EDSDejStav(string ID, bool vratitPlnyText) {
            return base.Channel.EDSDejStav(ID, vratitPlnyText);
        }
        
        public CYVETO.EDS.Akce.NH_Projekt EDSUlozDataZWebu(bool projektEDS, CYVETO.CYVETOFramework.DBGuid eProjekt_ID, CYVETO.EDS.Akce.cProjekt projekt, CYVETO.EDS.Akce.cProjektUcastnik ucastnik, System.Data.DataTable investTable, System.Data.DataTable neinvestTable, int ai_minRokI, int ai_maxRokI, int ai_minRokN, int ai_maxRokN, System.Data.DataTable harmonogramTable, System.Data.DataTable parametryTable, System.Data.DataTable cileTable, System.Data.DataTable indikatoryTable, System.Data.DataTable poznamkyTable) {
            return base.Channel.EDSUlozDataZWebu(projektEDS, eProjekt_ID, projekt, ucastnik, investTable, neinvestTable, ai_minRokI, ai_maxRokI, ai_minRokN, ai_maxRokN, harmonogramTable, parametryTable, cileTable, indikatoryTable, poznamkyTable);
        }
    }
}
