namespace NorvoVik.ZxsStockService
{
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "urn:sap-com:document:sap:soap:functions:mc-style", ConfigurationName = "ZxsStockService.ZXS_Stock_Visibility")]
    public interface ZXS_Stock_Visibility
    {

        // CODEGEN: Generating message contract since the wrapper namespace (urn:sap-com:document:sap:soap:functions:mc-style) of message ZxsStock does not match the default value ()
        [System.ServiceModel.OperationContractAttribute(Action = "urn:sap-com:document:sap:soap:functions:mc-style:ZXS_Stock_Visibility:ZxsStockRequest", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ZxsStockResponse1 ZxsStock(ZxsStockRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:sap-com:document:sap:soap:functions:mc-style:ZXS_Stock_Visibility:ZxsStockRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<ZxsStockResponse1> ZxsStockAsync(ZxsStockRequest request);
    }
}
