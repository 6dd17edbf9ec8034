/*
 * Gives callers a typed proxy for the RRWsdlPortType SOAP contract by deriving from WCF's
 * ClientBase, so each remote operation looks like an ordinary method. A constructor chooses the
 * endpoint, either from the application configuration or from a binding and address built in code.
 * The first operation call opens the channel through base.Channel, and later calls reuse that same
 * channel. Each operation comes as a blocking method and a Task-returning twin. Both pass their
 * arguments through unchanged and return whatever the channel deserializes from the reply.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Diagnostics;

namespace RRSOAP.RR {
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these one-line forwarders, so stepping into
    /// a call lands back in the caller. ClientBase supplies Open, Close, Abort and the State
    /// property, which tells whether the proxy can still be used.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RRWsdlPortTypeClient : global::System.ServiceModel.ClientBase<RRWsdlPortType>, RRWsdlPortType {
        
        /// <summary>
        /// Uses the single endpoint in the application configuration whose contract is
        /// RRWsdlPortType. ClientBase throws if the configuration has no such endpoint, or has
        /// several and no name is given to choose between them.
        /// </summary>
        public RRWsdlPortTypeClient() {
        }
        
        /// <summary>
        /// Picks the endpoint element by its name attribute and takes the binding, address and
        /// behaviors from it. An unknown name fails here, at construction, not at the first call.
        /// </summary>
        public RRWsdlPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Uses the same named endpoint, but the string replaces the configured address, so one
        /// configuration can point at different hosts. The string must parse as an absolute URI.
        /// </summary>
        public RRWsdlPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Same as the string overload, but the address arrives already parsed, so any identity or
        /// headers carried by the EndpointAddress travel with it.
        /// </summary>
        public RRWsdlPortTypeClient(string endpointConfigurationName, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Needs no configuration file at all: the caller builds the binding in code. The binding
        /// must match what the service at that address expects.
        /// </summary>
        public RRWsdlPortTypeClient(global::System.ServiceModel.Channels.Binding binding, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Blocks the calling thread for the full round trip, and the four integers and authInfo
        /// are sent with no checking here. A SOAP fault arrives as a FaultException. Transport
        /// failures and timeouts throw CommunicationException or TimeoutException and can leave the
        /// proxy Faulted; a Faulted proxy must be aborted and replaced rather than reused.
        /// </summary>
        public Talkgroup[] getTrsTalkgroups(int sid, int tgCid, int tgTag, int tgDec, authInfo authInfo) {
            return base.Channel.getTrsTalkgroups(sid, tgCid, tgTag, tgDec, authInfo);
        }
        
        /// <summary>
        /// Returns once the request has started. The Task completes with the deserialized array,
        /// and a fault or transport error surfaces when the Task is awaited.
        /// </summary>
        public global::System.Threading.Tasks.Task<Talkgroup[]> getTrsTalkgroupsAsync(int sid, int tgCid, int tgTag, int tgDec, authInfo authInfo) {
            return base.Channel.getTrsTalkgroupsAsync(sid, tgCid, tgTag, tgDec, authInfo);
        }
        
        /// <summary>
        /// Nothing here substitutes a default, so a null or empty result reaches the caller exactly
        /// as the reply deserializes. This holds for every array-returning operation in the class.
        /// </summary>
        public TalkgroupCat[] getTrsTalkgroupCats(int sid, authInfo authInfo) {
            return base.Channel.getTrsTalkgroupCats(sid, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<TalkgroupCat[]> getTrsTalkgroupCatsAsync(int sid, authInfo authInfo) {
            return base.Channel.getTrsTalkgroupCatsAsync(sid, authInfo);
        }
        
        public Trs getTrsDetails(int sid, authInfo authInfo) {
            return base.Channel.getTrsDetails(sid, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<Trs> getTrsDetailsAsync(int sid, authInfo authInfo) {
            return base.Channel.getTrsDetailsAsync(sid, authInfo);
        }
        
        /// <summary>
        /// The system id here is a string, unlike the integer sid taken by the other Trs
        /// operations, and it is passed through as given.
        /// </summary>
        public TrsListDef[] getTrsBySysid(string sysid, authInfo authInfo) {
            return base.Channel.getTrsBySysid(sysid, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<TrsListDef[]> getTrsBySysidAsync(string sysid, authInfo authInfo) {
            return base.Channel.getTrsBySysidAsync(sysid, authInfo);
        }
        
        public TrsSite[] getTrsSites(int sid, authInfo authInfo) {
            return base.Channel.getTrsSites(sid, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<TrsSite[]> getTrsSitesAsync(int sid, authInfo authInfo) {
            return base.Channel.getTrsSitesAsync(sid, authInfo);
        }
        
        /// <summary>
        /// Sends the whole array of stid items in one request, so a batch lookup costs one round
        /// trip instead of one getStateInfo call per id.
        /// </summary>
        public State[] getStatesByList(stid[] request, authInfo authInfo) {
            return base.Channel.getStatesByList(request, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<State[]> getStatesByListAsync(stid[] request, authInfo authInfo) {
            return base.Channel.getStatesByListAsync(request, authInfo);
        }
        
        /// <summary>
        /// Batches county lookups the same way, with an array of ctid items in one call.
        /// </summary>
        public County[] getCountiesByList(ctid[] request, authInfo authInfo) {
            return base.Channel.getCountiesByList(request, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<County[]> getCountiesByListAsync(ctid[] request, authInfo authInfo) {
            return base.Channel.getCountiesByListAsync(request, authInfo);
        }
        
        public tag[] getTag(int id, authInfo authInfo) {
            return base.Channel.getTag(id, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<tag[]> getTagAsync(int id, authInfo authInfo) {
            return base.Channel.getTagAsync(id, authInfo);
        }
        
        /// <summary>
        /// The int parameter shares its name with the mode return type. Inside the body, mode
        /// refers to the parameter, which is forwarded as the requested id.
        /// </summary>
        public mode[] getMode(int mode, authInfo authInfo) {
            return base.Channel.getMode(mode, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<mode[]> getModeAsync(int mode, authInfo authInfo) {
            return base.Channel.getModeAsync(mode, authInfo);
        }
        
        public trsTypeDef[] getTrsType(int id, authInfo authInfo) {
            return base.Channel.getTrsType(id, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<trsTypeDef[]> getTrsTypeAsync(int id, authInfo authInfo) {
            return base.Channel.getTrsTypeAsync(id, authInfo);
        }
        
        public trsFlavorDef[] getTrsFlavor(int id, authInfo authInfo) {
            return base.Channel.getTrsFlavor(id, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<trsFlavorDef[]> getTrsFlavorAsync(int id, authInfo authInfo) {
            return base.Channel.getTrsFlavorAsync(id, authInfo);
        }
        
        public trsVoiceDef[] getTrsVoice(int id, authInfo authInfo) {
            return base.Channel.getTrsVoice(id, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<trsVoiceDef[]> getTrsVoiceAsync(int id, authInfo authInfo) {
            return base.Channel.getTrsVoiceAsync(id, authInfo);
        }
        
        /// <summary>
        /// This is the only operation here that sends no authInfo argument, in both its blocking
        /// and Task forms.
        /// </summary>
        public Country[] getCountryList() {
            return base.Channel.getCountryList();
        }
        
        public global::System.Threading.Tasks.Task<Country[]> getCountryListAsync() {
            return base.Channel.getCountryListAsync();
        }
        
        public CountryInfo getCountryInfo(int coid, authInfo authInfo) {
            return base.Channel.getCountryInfo(coid, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<CountryInfo> getCountryInfoAsync(int coid, authInfo authInfo) {
            return base.Channel.getCountryInfoAsync(coid, authInfo);
        }
        
        public StateInfo getStateInfo(int stid, authInfo authInfo) {
            return base.Channel.getStateInfo(stid, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<StateInfo> getStateInfoAsync(int stid, authInfo authInfo) {
            return base.Channel.getStateInfoAsync(stid, authInfo);
        }
        
        public CountyInfo getCountyInfo(int ctid, authInfo authInfo) {
            return base.Channel.getCountyInfo(ctid, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<CountyInfo> getCountyInfoAsync(int ctid, authInfo authInfo) {
            return base.Channel.getCountyInfoAsync(ctid, authInfo);
        }
        
        public AgencyInfo getAgencyInfo(int aid, authInfo authInfo) {
            return base.Channel.getAgencyInfo(aid, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<AgencyInfo> getAgencyInfoAsync(int aid, authInfo authInfo) {
            return base.Channel.getAgencyInfoAsync(aid, authInfo);
        }
        
        public freq[] getSubcatFreqs(int scid, authInfo authInfo) {
            return base.Channel.getSubcatFreqs(scid, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<freq[]> getSubcatFreqsAsync(int scid, authInfo authInfo) {
            return base.Channel.getSubcatFreqsAsync(scid, authInfo);
        }
        
        /// <summary>
        /// freq travels as a decimal, so a value such as 154.430 keeps its exact digits instead of
        /// picking up binary floating-point error. The tone string goes out unchanged.
        /// </summary>
        public searchFreqResult[] searchCountyFreq(int ctid, decimal freq, string tone, authInfo authInfo) {
            return base.Channel.searchCountyFreq(ctid, freq, tone, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<searchFreqResult[]> searchCountyFreqAsync(int ctid, decimal freq, string tone, authInfo authInfo) {
            return base.Channel.searchCountyFreqAsync(ctid, freq, tone, authInfo);
        }
        
        public searchFreqResult[] searchStateFreq(int stid, decimal freq, string tone, authInfo authInfo) {
            return base.Channel.searchStateFreq(stid, freq, tone, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<searchFreqResult[]> searchStateFreqAsync(int stid, decimal freq, string tone, authInfo authInfo) {
            return base.Channel.searchStateFreqAsync(stid, freq, tone, authInfo);
        }
        
        public searchFreqResult[] searchMetroFreq(int mid, decimal freq, string tone, authInfo authInfo) {
            return base.Channel.searchMetroFreq(mid, freq, tone, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<searchFreqResult[]> searchMetroFreqAsync(int mid, decimal freq, string tone, authInfo authInfo) {
            return base.Channel.searchMetroFreqAsync(mid, freq, tone, authInfo);
        }
        
        public freq[] getCountyFreqsByTag(int ctid, int tag, authInfo authInfo) {
            return base.Channel.getCountyFreqsByTag(ctid, tag, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<freq[]> getCountyFreqsByTagAsync(int ctid, int tag, authInfo authInfo) {
            return base.Channel.getCountyFreqsByTagAsync(ctid, tag, authInfo);
        }
        
        public freq[] getAgencyFreqsByTag(int aid, int tag, authInfo authInfo) {
            return base.Channel.getAgencyFreqsByTag(aid, tag, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<freq[]> getAgencyFreqsByTagAsync(int aid, int tag, authInfo authInfo) {
            return base.Channel.getAgencyFreqsByTagAsync(aid, tag, authInfo);
        }
        
        public Metro[] getMetroArea(int mid, authInfo authInfo) {
            return base.Channel.getMetroArea(mid, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<Metro[]> getMetroAreaAsync(int mid, authInfo authInfo) {
            return base.Channel.getMetroAreaAsync(mid, authInfo);
        }
        
        public County[] getMetroAreaInfo(int mid, authInfo authInfo) {
            return base.Channel.getMetroAreaInfo(mid, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<County[]> getMetroAreaInfoAsync(int mid, authInfo authInfo) {
            return base.Channel.getMetroAreaInfoAsync(mid, authInfo);
        }
        
        public ZipInfo getZipcodeInfo(int zipcode, authInfo authInfo) {
            return base.Channel.getZipcodeInfo(zipcode, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<ZipInfo> getZipcodeInfoAsync(int zipcode, authInfo authInfo) {
            return base.Channel.getZipcodeInfoAsync(zipcode, authInfo);
        }
        
        public fccCallsignDetails fccGetCallsign(string callsign, authInfo authInfo) {
            return base.Channel.fccGetCallsign(callsign, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<fccCallsignDetails> fccGetCallsignAsync(string callsign, authInfo authInfo) {
            return base.Channel.fccGetCallsignAsync(callsign, authInfo);
        }
        
        public fccRadioServiceCode[] fccGetRadioServiceCode(string code, authInfo authInfo) {
            return base.Channel.fccGetRadioServiceCode(code, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<fccRadioServiceCode[]> fccGetRadioServiceCodeAsync(string code, authInfo authInfo) {
            return base.Channel.fccGetRadioServiceCodeAsync(code, authInfo);
        }
        
        /// <summary>
        /// Latitude, longitude and range are decimals, sent without validation or unit conversion.
        /// The unit string is passed as given and is interpreted only by the service.
        /// </summary>
        public proxCallsignResult[] fccGetProxCallsigns(decimal lat, decimal lon, decimal range, string unit, authInfo authInfo) {
            return base.Channel.fccGetProxCallsigns(lat, lon, range, unit, authInfo);
        }
        
        public global::System.Threading.Tasks.Task<proxCallsignResult[]> fccGetProxCallsignsAsync(decimal lat, decimal lon, decimal range, string unit, authInfo authInfo) {
            return base.Channel.fccGetProxCallsignsAsync(lat, lon, range, unit, authInfo);
        }
        
        public UserInfo getUserData(authInfo authInfo) {
            return base.Channel.getUserData(authInfo);
        }
        
        public global::System.Threading.Tasks.Task<UserInfo> getUserDataAsync(authInfo authInfo) {
            return base.Channel.getUserDataAsync(authInfo);
        }
        
        /// <summary>
        /// Like getUserData, this operation takes no id, only authInfo. Which user's data comes
        /// back is therefore determined by the credentials inside authInfo.
        /// </summary>
        public userFeedBroadcast[] getUserFeedBroadcasts(authInfo authInfo) {
            return base.Channel.getUserFeedBroadcasts(authInfo);
        }
        
        public global::System.Threading.Tasks.Task<userFeedBroadcast[]> getUserFeedBroadcastsAsync(authInfo authInfo) {
            return base.Channel.getUserFeedBroadcastsAsync(authInfo);
        }
    }
}
