namespace RRSOAP.RR {
    
    
    /// <summary>
    /// A category of a county (CountyInfo.cats). Nothing reads its fields, so it declares none.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://api.radioreference.com/soap2")]
    public class cat {
    }
}
