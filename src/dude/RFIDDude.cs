/*
 * Embedded COM interop enums, matched to their type library by TypeIdentifier, that choose a
 * device transport protocol and a script type.
 */
namespace dude {
    using System.Runtime.InteropServices;
    
    
    [Guid("5C2F0F23-17FE-468B-9A51-66CA0DA1C2AB")]
    [TypeIdentifier("dd2d4a60-d3fe-491b-b297-d8dc2429730e", "dude.TTransportProtocol")]
    public enum TTransportProtocol {
        
        /// <summary>
        /// These values must match the type library's; no transport uses zero.
        /// </summary>
        ctc_RS232 = 1,
        
        ctc_TCPIP = 2,
    }
    
    [Guid("17129BF1-6D68-4737-8B81-833793FA1AC1")]
    [TypeIdentifier("dd2d4a60-d3fe-491b-b297-d8dc2429730e", "dude.TScriptType")]
    public enum TScriptType {
        
        /// <summary>
        /// DS, at zero, is the default script type.
        /// </summary>
        DS = 0,
        
        FPrint = 1,
    }
}
