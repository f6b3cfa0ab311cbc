/*
 * WCF message and data contracts for the InterrogaGift, AttivazioneGift and DecrementaSaldo
 * operations. Each message contract is unwrapped, and its one body member is written as an element
 * named after the operation, in the service namespace. Each body is a data contract whose members
 * are written in their Order sequence.
 */
namespace NorvoVik.WSGiftCard {
    using System.Runtime.Serialization;
    using System.ServiceModel;

    // The request and response messages of IPosFJSoap's operations: each body holds the caller's
    // credentials and the card's code (codiceGift), with the amount (importo) and the store
    // (negozio) for an activation or a payment; each response its Esito* result.

    [DataContract(Namespace="http://posvendor.example/IPosFJ")]
    public class InterrogaGiftRequestBody {
        /// <summary>
        /// With EmitDefaultValue false, null credentials or a null code are left out of the XML
        /// instead of being sent as nil.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public UserCredentials credenziali;
        [DataMember(EmitDefaultValue=false, Order=1)] public string codiceGift;
    }

    /// <summary>
    /// Unwrapped: no extra wrapper element, so the body's element is named by the MessageBodyMember
    /// Name below.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class InterrogaGiftResponse {
        [MessageBodyMember(Name="InterrogaGiftResponse", Namespace="http://posvendor.example/IPosFJ", Order=0)]
        public InterrogaGiftResponseBody Body;
    }

    [DataContract(Namespace="http://posvendor.example/IPosFJ")]
    public class InterrogaGiftResponseBody {
        /// <summary>
        /// If the reply has no result element, this field stays null, so callers should check it
        /// before use.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public EsitoInterrogazioneGift InterrogaGiftResult;
    }

    [MessageContract(IsWrapped=false)]
    public class AttivazioneGiftRequest {
        [MessageBodyMember(Name="AttivazioneGift", Namespace="http://posvendor.example/IPosFJ", Order=0)]
        public AttivazioneGiftRequestBody Body;
    }

    [DataContract(Namespace="http://posvendor.example/IPosFJ")]
    public class AttivazioneGiftRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public UserCredentials credenziali;
        [DataMember(EmitDefaultValue=false, Order=1)] public string codiceGift;
        /// <summary>
        /// IsRequired makes importo always written, even when it is 0, and reading a body without
        /// it fails.
        /// </summary>
        [DataMember(IsRequired=true, Order=2)] public decimal importo;
        /// <summary>
        /// Order fixes the element sequence as credenziali, codiceGift, importo, negozio. Changing
        /// any Order value changes the XML the service receives.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=3)] public string negozio;
    }

    [MessageContract(IsWrapped=false)]
    public class AttivazioneGiftResponse {
        [MessageBodyMember(Name="AttivazioneGiftResponse", Namespace="http://posvendor.example/IPosFJ", Order=0)]
        public AttivazioneGiftResponseBody Body;
    }

    [DataContract(Namespace="http://posvendor.example/IPosFJ")]
    public class AttivazioneGiftResponseBody {
        /// <summary>
        /// Null when the reply carries no AttivazioneGiftResult element.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public EsitoAttivazioneGift AttivazioneGiftResult;
    }

    [MessageContract(IsWrapped=false)]
    public class DecrementaSaldoRequest {
        [MessageBodyMember(Name="DecrementaSaldo", Namespace="http://posvendor.example/IPosFJ", Order=0)]
        public DecrementaSaldoRequestBody Body;
    }

    [DataContract(Namespace="http://posvendor.example/IPosFJ")]
    public class DecrementaSaldoRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public UserCredentials credenziali;
        [DataMember(EmitDefaultValue=false, Order=1)] public string codiceGift;
        /// <summary>
        /// As with activation, a zero importo is still sent.
        /// </summary>
        [DataMember(IsRequired=true, Order=2)] public decimal importo;
        [DataMember(EmitDefaultValue=false, Order=3)] public string negozio;
    }

    [MessageContract(IsWrapped=false)]
    public class DecrementaSaldoResponse {
        [MessageBodyMember(Name="DecrementaSaldoResponse", Namespace="http://posvendor.example/IPosFJ", Order=0)]
        public DecrementaSaldoResponseBody Body;
    }

    [DataContract(Namespace="http://posvendor.example/IPosFJ")]
    public class DecrementaSaldoResponseBody {
        /// <summary>
        /// Null when the reply carries no DecrementaSaldoResult element.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public EsitoDecrementaSaldo DecrementaSaldoResult;
    }
}
