namespace NorvoVik.WSGiftCard {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://giftcard.example/IPosFJ", ConfigurationName="WSGiftCard.IPosFJSoap")]
    public interface IPosFJSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://giftcard.example/IPosFJ/InterrogaGift", ReplyAction="*")]
        // CODEGEN: Generating message contract since the wrapper name (InterrogaGiftRequest) of message Request does not match the default value (InterrogaGift)
        InterrogaGiftResponse InterrogaGift(InterrogaGiftRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://giftcard.example/IPosFJ/DecrementaSaldo", ReplyAction="*")]
        // CODEGEN: Generating message contract since the wrapper name (DecrementaSaldoRequest) of message Request does not match the default value (DecrementaSaldo)
        DecrementaSaldoResponse DecrementaSaldo(DecrementaSaldoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://giftcard.example/IPosFJ/AttivazioneGift", ReplyAction="*")]
        // CODEGEN: Generating message contract since the wrapper name (AttivazioneGiftRequest) of message Request does not match the default value (AttivazioneGift)
        AttivazioneGiftResponse AttivazioneGift(AttivazioneGiftRequest request);
    }
}
