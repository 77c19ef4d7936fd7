namespace CYVETO.EDS.Base.EDSWebForm {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="EDSWebForm.IcProjektSingle_Wcf")]
    public interface IcProjektSingle_Wcf {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IcProjektSingle_Wcf/EDSTestSpojeni", ReplyAction="http://tempuri.org/IcProjektSingle_Wcf/EDSTestSpojeniResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CYVETO.CYVETOFramework.WebServiceFault))]
        string EDSTestSpojeni();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IcProjektSingle_Wcf/EDSDejStav", ReplyAction="http://tempuri.org/IcProjektSingle_Wcf/EDSDejStavResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CYVETO.CYVETOFramework.WebServiceFault))]
        string EDSDejStav(string ID, bool vratitPlnyText);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IcProjektSingle_Wcf/EDSUlozDataZWebu", ReplyAction="http://tempuri.org/IcProjektSingle_Wcf/EDSUlozDataZWebuResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CYVETO.CYVETOFramework.WebServiceFault))]
        CYVETO.EDS.Akce.NH_Projekt EDSUlozDataZWebu(bool projektEDS, CYVETO.CYVETOFramework.DBGuid eProjekt_ID, CYVETO.EDS.Akce.cProjekt projekt, CYVETO.EDS.Akce.cProjektUcastnik ucastnik, System.Data.DataTable investTable, System.Data.DataTable neinvestTable, int ai_minRokI, int ai_maxRokI, int ai_minRokN, int ai_maxRokN, System.Data.DataTable harmonogramTable, System.Data.DataTable parametryTable, System.Data.DataTable cileTable, System.Data.DataTable indikatoryTable, System.Data.DataTable poznamkyTable);
    }
}
