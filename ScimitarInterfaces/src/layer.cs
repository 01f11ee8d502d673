/*
 * Declares the WCF contracts for passing CAD drawing payloads between a service and its clients.
 * ScimitarCadData is the serialized payload, and the two enums are plain value sets, one of which
 * tags the payload's kind. IScimitarService is a session-bound duplex contract. Its declared
 * callback, IScimitarCallback, lets the service push ScimitarCadData to a connected client through
 * OnNewMessage.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace ScimitarInterfaces
{
 /// <summary>
 /// Values are numbered from zero in declared order, so reordering them changes what stored or cast
 /// numbers mean.
 /// </summary>
 public enum layer
 {
  D, G, DG, Z, W, ZW
 }
    /// <summary>
    /// Only ScimitarCadData.dt uses this here, and it defaults to plateAS. DataContractSerializer
    /// writes enum values by member name, so renaming a member breaks peers that still use the old
    /// name.
    /// </summary>
    public enum dataType
    {
        plateAS,
        beam,
        punch,
        column,
        foot,
        izolines,
        bv,
        plateReinforcement,
        beamReinforcement
    }

    /// <summary>
    /// Only fields marked DataMember cross the wire. The serializer does not run field initializers
    /// when it deserializes, so a collection missing from an incoming message stays null rather
    /// than empty.
    /// </summary>
    [DataContract]
    public class ScimitarCadData
    {
        [DataMember]
        public dataType dt = dataType.plateAS;
        // drawing:
        [DataMember]
        public string Fi, typ, element;
        [DataMember]
        public double distance;
        [DataMember]
        public string arrangement;
        [DataMember]
        public double c, cd, cg, t;
        [DataMember]
        public bool bVert;
        [DataMember]
        public double As, Asr;
        [DataMember]
        public int L, WL, WP, H, B, B1, BK, L1, LK, C, CD, CG, D1, N1, S1, S2;
        [DataMember]
        public int D3;
        [DataMember]
        public int N3, S3, ST1, ST2, ST3;
        [DataMember]
        public int BAR1CT, BAR2CT, BAR4CT, BAR5CT, BAR6CT, BAR7CT, BAR1HL, BAR2HL, BAR4HL, BAR5HL, BAR6HL, BAR7HL, BAR1HP, BAR2HP, BAR4HP, BAR5HP, BAR6HP, BAR7HP, BAR4XL, BAR5XP, BAR6XS, BAR4L1, BAR5L1, BAR6L1;
        [DataMember]
        public bool ISBAR4, ISBAR5, ISBAR6, ISBAR7, ISBAR4W2, ISBAR5W2, ISBAR6W2, ISBAR4AX, ISBAR5AX, ISBEAML, ISBEAMP;
        [DataMember]
        public string BAR1FI, BAR2FI, BAR3FI, BAR4FI, BAR5FI, BAR6FI, BAR7FI, BAR8FI;
        [DataMember]
        public System.Collections.Generic.List<GGraphics.GeoLine> Geolines = new System.Collections.Generic.List<GGraphics.GeoLine>();
        [DataMember]
        public System.Collections.Generic.List<GGraphics.Opis> Txt = new System.Collections.Generic.List<GGraphics.Opis>();
        [DataMember]
        public System.Collections.Generic.List<GGraphics.AxeLine2D> Axis = new System.Collections.Generic.List<GGraphics.AxeLine2D>();
        [DataMember]
        public System.Collections.Generic.Dictionary<string, double> Forces = new System.Collections.Generic.Dictionary<string, double>();
        [DataMember]
        public System.Collections.Generic.Dictionary<string, AnalysisData.CForces> BeamForces = new System.Collections.Generic.Dictionary<string, AnalysisData.CForces>();      
        [DataMember]
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<AnalysisData.ColumnForces>> ColumnForces = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<AnalysisData.ColumnForces>>();        
        [DataMember]
        public GGraphics.CRectangle slab = new GGraphics.CRectangle();
        [DataMember]
        public System.Collections.Generic.List<GGraphics.CRectangle> openings=new System.Collections.Generic.List<GGraphics.CRectangle>();
        [DataMember] 
        public System.Collections.Generic.List<CADConstruction.ScimitarCADBeam> scimitarCADBeams = new System.Collections.Generic.List<CADConstruction.ScimitarCADBeam>();
        [DataMember]
        public System.Collections.Generic.List<CADConstruction.ScimitarCADPanel> scimitarCADPanels = new System.Collections.Generic.List<CADConstruction.ScimitarCADPanel>();


    }

    /// <summary>
    /// One-way: the service does not wait for the client to handle the message, and client-side
    /// exceptions are not returned to it.
    /// </summary>
    public interface IScimitarCallback
    {
        [OperationContract(IsOneWay = true)]
        void OnNewMessage(string user,ScimitarCadData msg);
    }

    /// <summary>
    /// A session is required, so the binding must support sessions. The callback contract makes
    /// this a duplex service.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(IScimitarCallback))]
    public interface IScimitarService
    {
        /// <summary>
        /// This is request-reply, so the caller blocks until the service returns.
        /// </summary>
        [OperationContract]
        void SendMessage(string user, ScimitarCadData msg);

        [OperationContract]
        bool Subscribe();

        [OperationContract]
        bool Unsubscribe();

    }

}
