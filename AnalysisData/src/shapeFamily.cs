/*
 * Lists steel profile families by short code. The values are numbered implicitly from 0 in
 * declaration order, so inserting a member renumbers every member after it.
 */
namespace AnalysisData
{
    public enum shapeFamily
    {
        C,
        CE,
        HEA,
        HEB,
        HEM,
        HKS,
        IKS,
        IKSH,
        IN,
        IPE,
        IPBP,
        IPBS,
        LN,
        LR,
        PO,
        RK,
        RP,
        RO,
        RS,
        T,
        CPZ,
        KKAP,
        KKOR,
        KL,
        ZP,
        W_Rec,
        W_Circle
    }
}
